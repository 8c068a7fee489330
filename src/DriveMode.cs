/*
 * Enumerates three drive modes with explicit integer values 0, 1 and 2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public enum DriveMode
{
	Front = 0,
	Rear = 1,
	All = 2
}
