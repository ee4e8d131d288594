/*
 * Tracks this driver's distance to its target checkpoint every frame. When the driver leaves a
 * CheckPoint trigger, it moves the target forward.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AI1Position : MonoBehaviour
{
    public GameObject Chk;
    public float AIdistance;
    /// <summary>
    /// Static: one count for all instances.
    /// </summary>
    [System.NonSerialized]
    public static int CheckpointCount = 0;
    public int CurrentLap = 0;
    public int CurrentChkPoint = 0;
    public object ChkPoint;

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
            // The static count is halved, so the target advances every second exit; three exits
            // give CP1.
            ChkPoint = "CP" + (CheckpointCount / 2);
            Chk = GameObject.Find((string)ChkPoint);
            CurrentChkPoint = CheckpointCount / 2;
        }
    }
}
