/*
 * Keeps this driver's distance to its target checkpoint current and retargets by name on leaving
 * each CheckPoint trigger.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AI2Position : MonoBehaviour
{
    public GameObject Chk;
    public float AIdistance;
    /// <summary>
    /// Static, so every AI2Position instance shares and resets this count.
    /// </summary>
    [System.NonSerialized]
    public static int CheckpointCount = 0;
    public object ChkPoint;
    public int CurrentLap = 0;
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
            // Integer halving advances the target every second exit: a count of 5 finds CP2.
            ChkPoint = "CP" + (CheckpointCount / 2);
            Chk = GameObject.Find((string)ChkPoint);
            CurrentChkPoint = CheckpointCount / 2;
        }
    }
}
