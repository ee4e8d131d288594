/*
 * Slides the attached object backward along its local z axis at one unit per second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class movement : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, -Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
