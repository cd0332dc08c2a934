/*
 * Drives an enemy tank toward navTarget with a NavMeshAgent and fires shells at it. It does this
 * only while the help screen is off, the game is not paused and the player is alive. Update moves
 * the agent and queues FireBullet, and FireBullet's nextFire check sets the real rate of fire.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class EnemyScript : MonoBehaviour 
{
	public NavMeshAgent navObj;
	public GameObject navTarget;
	public Rigidbody bullet;
	public Transform enemyTurretPosition;
	public AudioClip bulletSound;
	private float fireRate;
	private float nextFire;
	private bool isStopTank;
	
	public EnemyScript()
	{
		// Two seconds between shots, enforced through nextFire.
		fireRate = 2;
	}
	
	public void Update () 
	{
		if (!GameControllerScript.isHelpScreenEnabled) 
		{
			if(!(GameControllerScript.isPause))
			{
				if (!(EnemyBulletCollision.isPlayerDestroyed))
				{
					navObj.destination = navTarget.transform.position;
					// The cast truncates, so the stop band below only holds 19: real distances
					// from 19.0 up to just under 20.
					int distance = (int)Vector3.Distance (navTarget.transform.position, transform.position);
					// A new call is queued every frame. The nextFire check in FireBullet lets only
					// one shot through per fireRate.
					Invoke("FireBullet", 2);
				
					if (distance > 18 && distance < 20) 
					{
						navObj.Stop(true);
					} 
					else 
					{
						navObj.Resume();
						isStopTank = false;
					}
				}
			}
			else
			{
				// Drops the queued shots so none fire while the game is paused.
				CancelInvoke("FireBullet");
				navObj.Stop(true);
			}
		}
	}
	
	public void FireBullet()
	{
		isStopTank = true;
		if (Time.time > nextFire) 
		{
			if (!(EnemyBulletCollision.isPlayerDestroyed))
			{
				string sFlag = PlayerPrefs.GetString ("Sound Status");
				// Sound plays when the flag is "False" or unset; any other value mutes it.
				if (sFlag == "False" || sFlag == string.Empty)
					AudioSource.PlayClipAtPoint (bulletSound, transform.position);
			
				Rigidbody bulletClone = Instantiate (bullet, enemyTurretPosition.position, enemyTurretPosition.rotation) as Rigidbody;
				
				bulletClone.transform.LookAt (navTarget.transform);
				
				// Pushes along the LookAt direction set on the shell, toward the player.
				bulletClone.rigidbody.AddForce (bulletClone.transform.forward * 25000);
				// Shells live only half a second, which limits their reach.
				Destroy (bulletClone.gameObject, 0.5f);
				nextFire = Time.time + fireRate;
			}
		}
	}
}
