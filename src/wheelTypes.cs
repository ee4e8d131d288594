/*
 * Holds the same four wheel roles as wheelType, with the same values from 0 to 3.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public enum wheelTypes
{
    Steer = 0,

    SteerAndMotor = 1,

    Motor = 2,

    JustAWheel = 3,
}
