using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class CoinPickup : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider colision)
    {
        if (colision.tag == "PlayerCar")
        {
            // Each pickup adds 10 to the shared score.
            CarMain1.score += 10;
            gameObject.SetActive(false);
            // Invoke is a MonoBehaviour call that does not run on an inactive object, so this
            // respawn after 15 s may not fire once the coin is disabled.
            Invoke("generate", 15);
        }
    }

    public virtual void generate()
    {
        gameObject.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
