/*
 * Each frame, asks the object's legacy Animation component to play the clip named winn and to stop
 * every other clip.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class playani : MonoBehaviour
{
    public AnimationClip winn = null;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        animation.Play("winn", PlayMode.StopAll);
    }

    public virtual void Main()
    {
    }
}
