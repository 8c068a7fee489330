/*
 * A behaviour component with no logic; its Main method is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class IgnoreCollision : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
