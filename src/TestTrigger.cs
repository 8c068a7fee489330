/*
 * Logs a message when the object set in TesteGO enters, stays in or leaves this object's trigger
 * collider, and ignores all other colliders.
 */
using System;
using UnityEngine;

[Serializable]
public class TestTrigger : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider Col)
    {
        // Compares GameObject references, so only that exact object matches.
        if (Col.gameObject == TesteGO)
        {
            print("Entrou");
        }
    }

    public virtual void OnTriggerStay(Collider Col)
    {
        if (Col.gameObject == TesteGO)
        {
            print("Esta Dentro");
        }
    }

    public virtual void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject == TesteGO)
        {
            print("vazou");
        }
    }

    public GameObject TesteGO = default;

    public virtual void Main()
    {
    }
}
