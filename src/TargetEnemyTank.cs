/*
 * Turns this object's forward axis toward target, at most speed radians per second, on each
 * physics step while no help screen, pause or player death is flagged.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class TargetEnemyTank : MonoBehaviour 
{
	public Transform target;
	public float speed;
	
	public void FixedUpdate () 
	{
		if (!(GameControllerScript.isHelpScreenEnabled) && !(GameControllerScript.isPause) && !(EnemyBulletCollision.isPlayerDestroyed))
		{
			Vector3 wantedDirection = target.position - transform.position;
			// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the turn rate does
			// not depend on frame rate.
			float step = speed * Time.deltaTime;
			Vector3 newDirection = Vector3.RotateTowards (transform.forward, wantedDirection, step, 0);
			transform.rotation = Quaternion.LookRotation (newDirection);
		}
	}
}
