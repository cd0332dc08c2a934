/*
 * Pushes its rigidbody every frame along its own local z axis with force bulletspeed, so the push
 * never stops.
 */
#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class CannonBullet : MonoBehaviour
{
    public int bulletspeed;

    public Transform bullet;

    public virtual void Update()
    {
        rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0, bulletspeed)));
    }
}
