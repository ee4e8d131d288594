/*
 * Acts as a checkpoint trigger, and all instances share progress through the static counter. When
 * the player car enters, it hides the linked checkpoint and itself, adds ten points and decrements
 * CarMain1.checkpoints.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class clear9 : MonoBehaviour
{
    public GameObject checkpoint = null;

    [NonSerialized]
    public static int checkpointcount = 0;

    public virtual void start()
    {
    }

    public virtual void OnTriggerEnter(Collider colision)
    {
        if (colision.tag == "PlayerCar")
        {
            checkpoint.SetActive(false);
            clear9.checkpointcount += 1;
            // Only the 28th pass across all instances clears the level.
            if (clear9.checkpointcount == 28)
            {
                print("level cleared");
                PlayerPrefs.SetString("clear", "true");
                // The call still fires even though this object is switched off a few lines below.
                Invoke("generate", 0.5f);
            }

            CarMain1.checkpoints -= 1;
            CarMain1.score += 10;
            gameObject.SetActive(false);
        }
    }

    public virtual void generate()
    {
        // A zero time scale stops every motion that is driven by deltaTime.
        Time.timeScale = 0;
    }

    public virtual void Main()
    {
    }
}
