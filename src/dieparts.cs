using UnityEngine;
using System.Collections;

/// <summary>
/// A part of a crashing plane (dieplane). It is in the scene from the plane's start, so unlike
/// dragondieparts it neither sinks nor goes away on a timer: it waits for godie, then breaks away,
/// falls, slows on the floor and sinks as dragondieparts does.
/// </summary>
[System.Serializable]
public class dieparts : dragondieparts
{
    public override void Start()
    {
    }
}
