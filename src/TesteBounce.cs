/*
 * Makes the object bob by switching the y force of its ConstantForce between PositiveY and
 * NegativeY every Interval seconds, for as long as Bool is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

[System.Serializable]
public class TesteBounce : MonoBehaviour
{
    public float Interval = 2;
    public bool Bool;
    public float PositiveY = 20f;
    public float NegativeY = 9f;

    void Start()
    {

    }

    void Update()
    {
        if (Bool)
            StartCoroutine(myCouroutine());
    }

    IEnumerator myCouroutine()
    {
        // Clearing Bool stops Update from starting a new coroutine every frame. Setting it again
        // at the end starts the next cycle.
        Bool = false;

        Vector3 upForce = gameObject.rigidbody.constantForce.force;
        upForce.y = PositiveY;
        gameObject.rigidbody.constantForce.force = upForce;
        yield return new WaitForSeconds(Interval);

        Vector3 downForce = gameObject.rigidbody.constantForce.force;
        downForce.y = NegativeY;
        gameObject.rigidbody.constantForce.force = downForce;
        yield return new WaitForSeconds(Interval);

        Bool = true;
    }
}
