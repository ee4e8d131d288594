/*
 * Moves the object forward at two units per second only during every third whole second of elapsed
 * time, and holds it still in between.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class PeriodicMover : MonoBehaviour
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
        // For example, a time of 3.4 gives seconds 3, so the object moves, while 4.2 gives 4, so
        // it stays put.
        if (seconds % 3 == 0)
            transform.Translate(0, 0, Time.deltaTime * 2);
    }

    public virtual void Main()
    {
    }
}
