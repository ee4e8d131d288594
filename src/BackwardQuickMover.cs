/*
 * Slides the attached object backward along its local z axis at ten units per second, independent
 * of frame rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class BackwardQuickMover : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, -Time.deltaTime * 10);
    }

    public virtual void Main()
    {
    }
}
