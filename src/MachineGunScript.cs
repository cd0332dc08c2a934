/*
 * Turns a machine gun toward target when it is within 25 units, and fires shells out of its local
 * back side at most every fireRate seconds. Holding F also fires and spins it. FireBullet sets
 * isMachineFire, and Update uses that flag to start the gun sound on the object's AudioSource. The
 * shared GameControllerScript and EnemyBulletCollision flags stop the aiming while the game is
 * paused or the player is destroyed.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class MachineGunScript : MonoBehaviour 
{
	public Transform target;
	public Transform bulletPosition;
	public Transform bulletRotation;
	public GameObject bullet;
	public AudioClip machineGunSound;
	public float nextFire;
	private float fireRate;
	private float machineGunDelay;
	private float nextTimeFire;
	public float bulletSpeed;
	public float speed;
	private float distance;
	private bool isMachineFire;
	
	public MachineGunScript()
	{
		// 0.2 seconds between shots, so at most five per second.
		fireRate = 0.2f;
		machineGunDelay = 3;
		bulletSpeed = 8;
	}
	
	public void Start ()
	{
		isMachineFire = false;
	}
	public void Update () 
	{
		if (Input.GetKey (KeyCode.F))
		{
			FireBullet ();
			// Spins 0.4 degrees about the y axis each frame while F is held.
			transform.Rotate (0.0f, 0.4f, 0.0f);
		}

		if (!(GameControllerScript.isPause))
		{
			if (isMachineFire) 
			{
				// The clip restarts only after the previous play has ended. While it plays, the
				// flag is cleared, so only a later shot can start the next play.
				if (!audio.isPlaying) 
				{
					audio.clip = machineGunSound;
					string sFlag = PlayerPrefs.GetString ("Sound Status");
					if (sFlag == "False" || sFlag == string.Empty)
					{
						audio.Play();
					}
					isMachineFire = true;
				}
				else
					isMachineFire = false;
			}


			if (!(EnemyBulletCollision.isPlayerDestroyed))
			{
				Vector3 wantedDirection = target.position - transform.position;
				distance = Vector3.Distance (target.position, transform.position);
				if ((distance < 25) && (distance > (-25))) 
				{
					float step = speed * Time.deltaTime;
					// Aims the back of the gun at the target because FireBullet launches along
					// local -z. The step is in radians, at speed radians per second.
					Vector3 newDirection = Vector3.RotateTowards (transform.forward, -wantedDirection, step, 0); 
					transform.rotation = Quaternion.LookRotation (newDirection);
					Invoke ("FireBullet", 0.0f);
				}
			}
		}
	}
	
	public void FireBullet()
	{
		if (Time.time > nextFire) 
		{
			isMachineFire = true;
			GameObject bulletClone = Instantiate (bullet, bulletPosition.position, bulletRotation.rotation) as GameObject;
			// With bulletSpeed 8, the shell moves 8 units per second along the gun's local -z
			// axis.
			bulletClone.rigidbody.velocity = transform.TransformDirection (new Vector3 (0f, 0f, -bulletSpeed));
			// Keeps the new shell from hitting the gun's own collider as it spawns.
			Physics.IgnoreCollision(bulletClone.collider, collider, true);
			Destroy (bulletClone.gameObject, 0.5f);
			nextFire = Time.time + fireRate;
		}
	}
}
