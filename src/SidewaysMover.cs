/*
 * Slides the attached object along its local x axis at ten units per second, independent of frame
 * rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class SidewaysMover : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Translate(Time.deltaTime * 10, 0, 0);
    }

    public virtual void Main()
    {
    }
}
