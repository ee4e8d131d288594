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
            // A pending Invoke still fires after its object is switched off, so the coin comes
            // back after 15 s of scaled time.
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
