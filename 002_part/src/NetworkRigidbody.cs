using UnityEngine;
using System.Collections;

/// <summary>
/// Network sync of a player's rigidbody.
/// </summary>
[System.Serializable]
public class NetworkRigidbody : MonoBehaviour
{
}
