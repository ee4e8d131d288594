/*
 * Lists the roles a wheel can take: steering, driving, both, or neither.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public enum wheelType
{
    Steer = 0,

    SteerAndMotor = 1,

    Motor = 2,

    JustAWheel = 3,
}
