/*
 * Holds one timestamped sample of position, rotation and velocities.
 */
using System;
using UnityEngine;

[Serializable]
public struct State
{
    internal double timestamp;
    internal Vector3 pos;
    internal Vector3 velocity;
    internal Quaternion rot;
    internal Vector3 angularVelocity;
}
