/*
 * Deletes its own game object once the scaled frame times it has summed reach destroyAfter seconds
 * (7 by default). While the time scale is 0, the timer does not advance.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("CarPhys/Scripts/Destroy Timer Script")]
public class DestroyTimerScript : MonoBehaviour
{
    public float destroyAfter = 7;
    private float timer = 0.0f;

    void Update()
    {
        timer += Time.deltaTime;

        if (destroyAfter <= timer)
            Destroy(gameObject);
    }
}
