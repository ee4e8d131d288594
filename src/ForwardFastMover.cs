/*
 * Slides the attached object forward along its local z axis at twenty units per second,
 * independent of frame rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ForwardFastMover : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, Time.deltaTime * 20);
    }

    public virtual void Main()
    {
    }
}
