/*
 * Slides the attached object backward along its local z axis at five units per second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class movement1 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, -Time.deltaTime * 5);
    }

    public virtual void Main()
    {
    }
}
