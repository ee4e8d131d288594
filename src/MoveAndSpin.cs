/*
 * Drives the object in a circle by moving it forward at two units per second along its local z
 * axis while turning it thirty degrees per second about its local y axis.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MoveAndSpin : MonoBehaviour
{
    private float time = 0;

    private int seconds = 0;

    private bool bool1 = false;

    private bool bool2 = false;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        time += Time.deltaTime;
        seconds = (int) (time / 1);
        transform.Translate(0, 0, Time.deltaTime * 2);
        // A full turn takes twelve seconds, so the circle's radius is about 3.8 units.
        transform.Rotate(0, Time.deltaTime * 30, 0);
    }

    public virtual void Main()
    {
    }
}
