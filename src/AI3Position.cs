/*
 * Follows the same checkpoint distance tracking as the other AI drivers, and also counts laps when
 * this driver leaves a trigger tagged Lap.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AI3Position : MonoBehaviour
{
    public GameObject Chk;
    public float AIdistance;
    public int CurrentLap = 0;
    [System.NonSerialized]
    public static int CheckpointCount = 0;
    public object ChkPoint;
    public int CurrentChkPoint = 0;

    public virtual void Start()
    {
        CheckpointCount = 0;
        CurrentLap = 0;
        CurrentChkPoint = 0;
    }

    public virtual void Update()
    {
        AIdistance = Vector3.Distance(gameObject.transform.position, Chk.transform.position);
    }

    public virtual void OnTriggerExit(Collider box)
    {
        if (box.gameObject.tag == "CheckPoint")
        {
            CheckpointCount++;
            // Halving means two exits per step: a count of 4 targets CP2.
            ChkPoint = "CP" + (CheckpointCount / 2);
            Chk = GameObject.Find((string)ChkPoint);
            CurrentChkPoint = CheckpointCount / 2;
        }
        if (box.gameObject.tag == "Lap")
        {
            // Resetting the shared count restarts targeting, so the next CheckPoint exit gives
            // count 1 and target CP0.
            CurrentLap++;
            CheckpointCount = 0;
        }
    }
}
