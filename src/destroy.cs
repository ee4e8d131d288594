/*
 * When the player car enters this trigger, it destroys the one object that FindWithTag returns for
 * the boat tag. generate switches this object back on when it is called.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class destroy : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider colision)
    {
        if (colision.tag == "PlayerCar")
            Destroy(GameObject.FindWithTag("boat"));
    }

    public virtual void generate()
    {
        gameObject.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
