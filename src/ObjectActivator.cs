/*
 * Switches on the GameObject assigned in the inspector whenever any collider enters this object's
 * trigger, with no tag check.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ObjectActivator : MonoBehaviour
{
    public GameObject @object = null;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider colision)
    {
        // The field must be assigned in the inspector.
        @object.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
