/*
 * Decides what a cannon bullet does when it hits something, based on the tag of the object it
 * struck. Scenery tags get a short-lived small explosion, a sound, and removal of the bullet.
 * Destructible targets (four cannons, a rocket launcher, machine guns, oil tankers and enemy
 * tanks) are removed and replaced by a wreck prefab and a larger effect. Those kills add
 * experience and kill counts through static fields on GameControllerScript. Hit counters are
 * static, so every bullet instance shares them, and hits from separate bullets add up on the same
 * target. Every audible explosion goes through PlayExplosionSound, which checks a stored sound
 * preference.
 */
using UnityEngine;
using System;
using System.Text;

/// <summary>
/// Sits on a bullet. The public fields are prefab and scene references read by OnCollisionEnter, so
/// a branch whose reference is left unassigned fails when that branch runs.
/// </summary>
[Serializable]
public class CannonBulletCollision : MonoBehaviour
{
	/// <summary>
	/// Clip that PlayExplosionSound plays at the bullet's position.
	/// </summary>
	public AudioClip explosionSound;
	/// <summary>
	/// Large effect spawned when a target is destroyed; every instance is scheduled for removal
	/// after timeOut seconds.
	/// </summary>
	public Transform dieEffectsPrefab;
	/// <summary>
	/// Effect for scenery hits, rocket launcher hits before the last, and machine-gun wrecks; each
	/// instance is removed after timeOut seconds.
	/// </summary>
	public Transform smallExplosion;
	/// <summary>
	/// Fire left burning at a destroyed rocket launcher or oil tanker; only the copies for tankers
	/// 3 to 12 are given a lifetime, largeExpTimeOut.
	/// </summary>
	public Transform fireEffect;
	/// <summary>
	/// Seconds each explosion effect instance lives before its delayed Destroy runs.
	/// </summary>
	public float timeOut = 3.0f;
	/// <summary>
	/// Seconds each fire instance lives for tankers 3 to 12.
	/// </summary>
	public float largeExpTimeOut = 7.0f;
	/// <summary>
	/// One static count shared by every bullet and by OilTanker1 and OilTanker3 to OilTanker12;
	/// each of those branches resets it to 0 when it reaches 1.
	/// </summary>
	[NonSerialized]
	private static int oilTankerDestroyCount;
	/// <summary>
	/// Used only by the OilTanker2 branch; works the same way as the shared tanker counter.
	/// </summary>
	[NonSerialized]
	private static int oilTankerDestroyCount2;
	/// <summary>
	/// Shared by all twelve Enemy tags and every bullet; reset to 0 as soon as it reaches 1.
	/// </summary>
	[NonSerialized]
	private static int tankDestroyCount;
	/// <summary>
	/// Scene cannon whose rotation orients the wreck and die effect for the matching CannonNormal
	/// tag; the object is only read through this reference.
	/// </summary>
	public GameObject normalCannon1;
	public GameObject normalCannon2;
	public GameObject normalCannon3;
	public GameObject normalCannon4;

	/// <summary>
	/// Wreck prefab spawned for whichever of the four cannons is hit.
	/// </summary>
	public GameObject cannonlDestroy;
	public GameObject oilTanker1;
	public GameObject oilTanker2;

	/// <summary>
	/// Wreck prefab for every oil tanker, always spawned with rotation Euler(-90, 90, 0).
	/// </summary>
	public GameObject oilTankerDestroyed;
	/// <summary>
	/// Read for both position and rotation when the launcher breaks, so it must be assigned before
	/// a third hit lands.
	/// </summary>
	public GameObject rocketLanucherNormal;
	public GameObject rocketLanucherDestroy;
	[NonSerialized]
	private static int rocketLanucherCollisionCount; 
	/// <summary>
	/// Wreck prefab placed at the matching MachBox position for each machine-gun kill.
	/// </summary>
	public GameObject destroyMachine;
	public GameObject normalMachineGun;

	/// <summary>
	/// Static, so it is shared by every bullet; any machine-gun kill sets it true, and nothing in
	/// this class sets it back to false.
	/// </summary>
	[NonSerialized]
	public  static bool isMachineDestroy;

/// <summary>
/// Unity calls this on the first frame of contact. Each tag is tested with its own if rather than
/// else-if, but a GameObject has exactly one tag, so at most one branch does anything per call. A
/// tag that matches no branch leaves the bullet alive.
/// </summary>
public virtual void  OnCollisionEnter( Collision other  )
{
	// Stops further contact reports between this bullet and the collider it struck. A bullet that
	// survives an unlisted tag therefore passes through that object instead of colliding again.
	Physics.IgnoreCollision(other.collider, collider);
	// Handles to the spawned effects, kept so each can be given a delayed Destroy. The casts
	// assume the prefab fields hold Transforms, which they do as declared.
	Transform exp,exp2,exp3,exp4,fire;
	// Scenery tags, from here through WreckedBuilding: each spawns a small explosion, plays the
	// sound and removes the bullet, and awards nothing.
	if (other.gameObject.tag == "Terrain")
	{
		PlayExplosionSound();
		// Uses the bullet's own position and rotation, so the effect appears where the bullet was
		// at contact.
		exp = (Transform)	Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		// Unity defers Destroy to the end of the frame. The remaining tag checks still run, but
		// none of them can match the same tag.
		Destroy(gameObject);
		
	}
	if (other.gameObject.tag == "Boundry")
	{
		PlayExplosionSound();
		exp = (Transform)	Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "WoddenHouse")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Fench")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Tower")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "BrickBlock")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	
	// Same outcome as the scenery tags above.
	if (other.gameObject.tag == "Help")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Container")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Box")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Camp")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Tent")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "SignalStop")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "Factory")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "GraveYard")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "WreckedBuilding")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	// The four CannonNormal branches each add 5 XP and one cannon kill, then remove the hit
	// object. The shared wreck prefab and die effect go to world positions written into each
	// branch. They are rotated to match the serialized cannon reference, not the object that was
	// hit.
	if (other.gameObject.tag == "CannonNormal1")
	{
		GameControllerScript.xpPoint += 5;
		// The kill is counted and XP added before any scene reference is read, so a missing
		// normalCannon1 would still leave these increments in place.
		GameControllerScript.cannonGunDestroyedCount++;
		PlayExplosionSound();
		Vector3 wreck_pos = new Vector3(-46.90132f, 0.04936005f, 17.06896f) ;
		Quaternion angle1=normalCannon1.transform.rotation;
		Destroy(other.gameObject);
		
		Instantiate(cannonlDestroy, wreck_pos, angle1);
		
		// Both positions are fixed in code, so moving this cannon in the scene leaves its wreck
		// and effect where they were.
		Vector3 exp_pos = new Vector3(-43.48731f, 0.3832154f, 16.80618f);
		exp = (Transform)	Instantiate(dieEffectsPrefab, exp_pos, angle1);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
			
		
	}
	
	if (other.gameObject.tag == "CannonNormal2")
	{
		GameControllerScript.xpPoint += 5;
		GameControllerScript.cannonGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		Vector3 wreck_pos = new Vector3(-58.16806f, 0.5442224f, 16.52584f) ;
		// The hit object is destroyed before the rotation is read here. The order is harmless
		// because the rotation comes from the serialized reference and Destroy only takes effect
		// at the end of the frame.
		Quaternion angle2 = normalCannon2.transform.rotation;
		
		
		
		Instantiate(cannonlDestroy, wreck_pos, angle2);
		
		Vector3 exp_pos = new Vector3(-51.64289f, 0.4538836f, 16.80618f);
		exp = (Transform)Instantiate(dieEffectsPrefab, exp_pos, angle2);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
		
		
	}
	
	if (other.gameObject.tag == "CannonNormal3")
	{
		GameControllerScript.xpPoint += 5;
		GameControllerScript.cannonGunDestroyedCount++;
		PlayExplosionSound();
		
		Vector3 wreck_pos = new Vector3(-47.34832f, 0.2306252f, 35.65545f);
		Quaternion angle3 = normalCannon3.transform.rotation;
		Destroy(other.gameObject);
		
		
		
		Instantiate(cannonlDestroy, wreck_pos, angle3);
		
		Vector3 exp_pos = new Vector3(-46.76529f, -0.3317585f, 36.40991f);
		exp = (Transform)Instantiate(dieEffectsPrefab, exp_pos, angle3);
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "CannonNormal4")
	{
		GameControllerScript.xpPoint += 5;
		GameControllerScript.cannonGunDestroyedCount++;
		PlayExplosionSound();
		
		// Only this cannon's wreck follows the scene, and only on z: a cannon at z = 40 puts the
		// wreck at z = 33, while x and y stay fixed.
		Vector3 wreck_pos = new Vector3(-58.42314f, 0.2361928f, normalCannon4.transform.position.z-7);
		Quaternion angle4 = normalCannon4.transform.rotation;
		Destroy(other.gameObject);
		
		
		
		Instantiate(cannonlDestroy, wreck_pos, angle4);
		
		Vector3 exp_pos = new Vector3(-57.86148f, -0.3340163f, 36.46279f);
		exp = (Transform)Instantiate(dieEffectsPrefab, exp_pos, angle4);
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	
	// Every hit on the launcher adds 10 XP, so the three hits needed to break it add 30 in all.
	// Hits from different bullets count together because the counter is static.
	if (other.gameObject.tag == "RocketLanucher")
	{
		GameControllerScript.xpPoint += 10 ;
		rocketLanucherCollisionCount++;
		// With a count of 1 or 2 the else branch runs. At 3 the count goes back to 0 and the
		// launcher breaks, so a later launcher would need three fresh hits.
		if(rocketLanucherCollisionCount==3)
		{
			rocketLanucherCollisionCount=0;
			// Static flag on GameControllerScript; nothing in this class sets it back to false.
			GameControllerScript.isRocketLanucherDestroyed=true;
			PlayExplosionSound();
		  // The wreck and die effect are offset from the launcher. For a launcher at (-40, 0, 10),
		  // both go to (-49, 0.5, 3).
		  Vector3 exp_pos =new Vector3( rocketLanucherNormal.transform.position.x-9, rocketLanucherNormal.transform.position.y+0.5f, rocketLanucherNormal.transform.position.z-7 );
			Quaternion angle=rocketLanucherNormal.transform.rotation;
			
			// These parts are found by exact object name, so renaming them in the scene stops this
			// branch from removing them.
			Destroy(GameObject.Find("pac_3_lau0"));
			Destroy(GameObject.Find("pac_3_laun"));
			Destroy(GameObject.Find("window"));
			Destroy(other.gameObject);
			
		Instantiate(rocketLanucherDestroy, exp_pos, angle);
		exp4 = (Transform)	Instantiate(dieEffectsPrefab, exp_pos, angle);
			
			
			Destroy(exp4.gameObject, timeOut);
			// The fire goes to a fixed world position and gets no lifetime, unlike the die effect
			// above.
			Instantiate(fireEffect, new Vector3(-52.79785f,0.798625f,-0.6848311f), Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
		}

		else
		{
			// Hits before the third only show a small explosion at the bullet and remove it; no
			// sound is played on this path.
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	// Machine guns 1 to 8 each add 3 XP and one machine-gun kill. The wreck and a small explosion
	// go to the position of the object tagged MachBoxN. That object must exist, because
	// FindGameObjectWithTag returns null when nothing carries the tag, and reading .transform
	// would then throw.
	if (other.gameObject.tag == "MachineGun")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		
		// If several objects share the tag, the position of whichever one FindGameObjectWithTag
		// returns is used.
		Vector3 BOX1 = GameObject.FindGameObjectWithTag("MachBox1").transform.position;
		
		// Both the wreck and the explosion spawn unrotated.
		Instantiate(destroyMachine, BOX1, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX1, Quaternion.Euler(0, 0, 0));
		
		
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun2")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		
		Vector3 BOX2 = GameObject.FindGameObjectWithTag("MachBox2").transform.position;
		
		Instantiate(destroyMachine, BOX2, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX2, Quaternion.Euler(0, 0, 0));
		
		
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun3")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		
		Vector3 BOX3 = GameObject.FindGameObjectWithTag("MachBox3").transform.position;
		
		Instantiate(destroyMachine, BOX3, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX3, Quaternion.Euler(0, 0, 0));
		
		
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun4")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		Vector3 BOX4 = GameObject.FindGameObjectWithTag("MachBox4").transform.position;
		Instantiate(destroyMachine, BOX4, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX4, Quaternion.Euler(0, 0, 0));
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun5")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		
		Vector3 BOX5 = GameObject.FindGameObjectWithTag("MachBox5").transform.position;
		
		Instantiate(destroyMachine, BOX5, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX5, Quaternion.Euler(0, 0, 0));
		
		
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun6")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		Vector3 BOX6 = GameObject.FindGameObjectWithTag("MachBox6").transform.position;
		Instantiate(destroyMachine, BOX6, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX6, Quaternion.Euler(0, 0, 0));
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun7")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		
		Vector3 BOX7 = GameObject.FindGameObjectWithTag("MachBox7").transform.position;
		
		Instantiate(destroyMachine, BOX7, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX7, Quaternion.Euler(0, 0, 0));
		
		
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		Destroy(gameObject);
	}
	
	if (other.gameObject.tag == "MachineGun8")
	{
		GameControllerScript.xpPoint += 3;
		GameControllerScript.machineGunDestroyedCount++;
		PlayExplosionSound();
		Destroy(other.gameObject);
		Vector3 BOX8 = GameObject.FindGameObjectWithTag("MachBox8").transform.position;
		Instantiate(destroyMachine, BOX8, Quaternion.Euler(0, 0, 0));
		exp = (Transform)Instantiate(smallExplosion, BOX8, Quaternion.Euler(0, 0, 0));
		Destroy(exp.gameObject, timeOut);
		isMachineDestroy=true;
		
		Destroy(gameObject);
	}
	
	// The rest of these tags get the scenery treatment: a small explosion at the bullet, the
	// sound, and removal of the bullet.
	if (other.gameObject.tag == "CannonDestroy")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
	}
	if (other.gameObject.tag == "RocketDestroy")
	{
		PlayExplosionSound();
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
		Destroy(gameObject);
	}
	
	// Each tanker hit adds 3 XP. The counter is reset as soon as it reaches 1, so the first hit
	// already destroys the tanker and adds one oil tanker kill.
	if (other.gameObject.tag == "OilTanker1")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			oilTankerDestroyCount=0;
			GameControllerScript.oilTankerDestroyedCount++;
			// Tankers 1 and 2 use fixed world positions for the die effect, the wreck and the
			// fire.
			Vector3  OT1 = new Vector3(8.932901f, -2.003779f, 66.17589f) ;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp3 = (Transform)Instantiate(dieEffectsPrefab, OT1, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp3.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(8.039846f, 0.2533888f, 69.07909f), Quaternion.Euler(-90, 90, 0));
			Instantiate(fireEffect, new Vector3(8.532406f, 0.1764011f, 68.66531f), Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
		}
		
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker2")
	{
		GameControllerScript.xpPoint += 3;
		// OilTanker2 counts with its own static field; every other tanker shares
		// oilTankerDestroyCount.
		oilTankerDestroyCount2++;
		if(oilTankerDestroyCount2==1)
		{
			oilTankerDestroyCount2=0;
			GameControllerScript.oilTankerDestroyedCount++;
			Vector3  OT2 =new Vector3(31.61447f, -2.003779f, 66.17589f) ;
			PlayExplosionSound();
			Destroy(other.gameObject);
			
			exp3 = (Transform)Instantiate(dieEffectsPrefab, OT2, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp3.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(29.96345f, 0.2533939f, 69.07908f), Quaternion.Euler(-90, 90, 0));
			Instantiate(fireEffect, new Vector3(30.31514f, -0.1426058f, 68.02973f), Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker3")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			// Tankers 3 to 12 place the die effect at the first object carrying the same tag. The
			// lookup runs before the hit object is destroyed, and that destroy is deferred to the
			// end of the frame in any case.
			Vector3 OT3 = GameObject.FindGameObjectWithTag("OilTanker3").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT3, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.26973f, 0.9029191f, 62.94265f), Quaternion.Euler(-90, 90, 0));
			// The wreck and the fire share one fixed position for each tanker. The fire is removed
			// after largeExpTimeOut seconds, 7 unless changed in the inspector.
			fire = ((Transform)(Instantiate(fireEffect, new Vector3(94.26973f, 0.9029191f, 62.94265f), Quaternion.Euler(0f, 0f, 0f))));
			Destroy(fire.gameObject, largeExpTimeOut    );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker4")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT4 = GameObject.FindGameObjectWithTag("OilTanker4").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT4, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			// As with tanker 3, the position used for the wreck is written into the code, so
			// moving the tanker in the scene moves only its die effect.
			Instantiate(oilTankerDestroyed, new Vector3(109.2486f, 0.9029191f, 62.94265f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)(Instantiate(fireEffect, new Vector3(109.2486f, 0.9029191f, 62.94265f), Quaternion.Euler(0f, 0f, 0f))));
			Destroy(fire.gameObject, largeExpTimeOut    );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker5")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT5 = GameObject.FindGameObjectWithTag("OilTanker5").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT5, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.25847f, 0.9029191f, 74.79527f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)(Instantiate(fireEffect, new Vector3(94.25847f, 0.9029191f, 74.79527f), Quaternion.Euler(0f, 0f, 0f))));
			Destroy(fire.gameObject, largeExpTimeOut    );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker6")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT6 = GameObject.FindGameObjectWithTag("OilTanker6").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT6, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.2408f, 0.9029191f, 74.79527f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)Instantiate(fireEffect, new Vector3(109.2408f, 0.9029191f, 74.79527f), Quaternion.Euler(0f, 0f, 0f)));
			Destroy(fire.gameObject, largeExpTimeOut    );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker7")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT7 = GameObject.FindGameObjectWithTag("OilTanker7").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT7, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.2663f, 0.9029191f, 86.96841f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)Instantiate(fireEffect, new Vector3(94.2663f, 0.9029191f, 86.96841f), Quaternion.Euler(0f, 0f, 0f)));
			Destroy(fire.gameObject, largeExpTimeOut   );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker8")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT8 = GameObject.FindGameObjectWithTag("OilTanker8").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT8, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.162f, 0.9029191f, 86.96841f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)Instantiate(fireEffect, new Vector3(109.162f, 0.9029191f, 86.96841f), Quaternion.Euler(0f, 0f, 0f)));
			Destroy(fire.gameObject, largeExpTimeOut   );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker9")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT9 = GameObject.FindGameObjectWithTag("OilTanker9").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT9, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.14717f, 0.9029191f, 98.97761f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)Instantiate(fireEffect, new Vector3(94.14717f, 0.9029191f, 98.97761f), Quaternion.Euler(0f, 0f, 0f)));
			Destroy(fire.gameObject, largeExpTimeOut   );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker10")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT10 = GameObject.FindGameObjectWithTag("OilTanker10").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT10, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.162f, 0.9029191f, 98.97761f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)Instantiate(fireEffect, new Vector3(109.162f, 0.9029191f, 98.97761f), Quaternion.Euler(0f, 0f, 0f)));
			Destroy(fire.gameObject, largeExpTimeOut   );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker11")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT11 = GameObject.FindGameObjectWithTag("OilTanker11").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT11, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.01842f, 0.9029191f, 50.51791f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)Instantiate(fireEffect, new Vector3(94.01842f, 0.9029191f, 50.51791f), Quaternion.Euler(0f, 0f, 0f)));
			Destroy(fire.gameObject, largeExpTimeOut   );
			Destroy(gameObject);
		}
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	if (other.gameObject.tag == "OilTanker12")
	{
		GameControllerScript.xpPoint += 3;
		oilTankerDestroyCount++;
		if(oilTankerDestroyCount==1)
		{
			GameControllerScript.oilTankerDestroyedCount++;
			oilTankerDestroyCount=0;
			Vector3 OT12= GameObject.FindGameObjectWithTag("OilTanker12").transform.position;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp2 = (Transform)Instantiate(dieEffectsPrefab, OT12, Quaternion.Euler(0, 0, 0));
			
			
			Destroy(exp2.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.1831f, 0.9029191f, 50.51791f), Quaternion.Euler(-90, 90, 0));
			fire = ((Transform)(Instantiate(fireEffect, new Vector3(109.1831f, 0.9029191f, 50.51791f), Quaternion.Euler(0f, 0f, 0f))));
			Destroy(fire.gameObject, largeExpTimeOut    );
			Destroy(gameObject);
			
		}
		
		else
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
		
	}
	
	// Scenery treatment for this tag as well.
	if (other.gameObject.tag == "OilTankerDestroy")
	{PlayExplosionSound();
		
		exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
		
		
		Destroy(exp.gameObject, timeOut);
		Destroy(gameObject);
		Destroy(gameObject);
	}
	
	// All twelve Enemy tags go through one branch and share one static counter.
	if (other.gameObject.tag == "Enemy1" || other.gameObject.tag == "Enemy2" || other.gameObject.tag == "Enemy3" || other.gameObject.tag == "Enemy4" || other.gameObject.tag == "Enemy5" || other.gameObject.tag == "Enemy6"
		|| other.gameObject.tag == "Enemy7" || other.gameObject.tag == "Enemy8" || other.gameObject.tag == "Enemy9" || other.gameObject.tag == "Enemy10" || other.gameObject.tag == "Enemy11" || other.gameObject.tag == "Enemy12")
	{
		tankDestroyCount ++ ;
		// The counter is reset at 1, so every hit destroys the tank. The kill adds 5 XP and one
		// tank kill, and the die effect spawns at the bullet's position, not the tank's.
		if (tankDestroyCount == 1)
		{
			GameControllerScript.xpPoint += 5;
			GameControllerScript.tankDestroyedCount ++ ;
			tankDestroyCount=0;
			PlayExplosionSound();
			Destroy(other.gameObject);
			exp = (Transform)Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
			
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		} else
		
		{
			exp = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			
			Destroy(exp.gameObject, timeOut);
			Destroy(gameObject);
		}
	}
	}
	
	/// <summary>
	/// Plays explosionSound at the bullet's position only when the stored "Sound Status" string is
	/// "False" or empty. PlayerPrefs.GetString returns an empty string for a key that was never
	/// saved, so sound is on until some other value is stored. AudioSource.PlayClipAtPoint makes
	/// its own temporary source, so the sound keeps playing after the bullet is destroyed.
	/// </summary>
	public virtual void  PlayExplosionSound()
	{
		string soundStatus;
		soundStatus = PlayerPrefs.GetString("Sound Status");
		if (soundStatus == "False" || soundStatus == string.Empty)
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
	}

	public virtual void Main()
	{
	}
}
