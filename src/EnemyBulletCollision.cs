/*
 * Handles a bullet's collisions. A hit on a Player-tagged object lowers the shared
 * GameControllerScript health, spawns a short explosion at "Player Tank" and removes the bullet.
 * At zero health it also destroys the player and tank with a death effect. Terrain or Fench hits
 * only remove the bullet.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class EnemyBulletCollision : MonoBehaviour {

	public AudioClip explosionSound;
	public Transform dieEffectsPrefab;
	public Transform smallExplosion;
	public float timeOut = 3.0f;


	/// <summary>
	/// These static fields are shared by every bullet instance.
	/// </summary>
	static public int countBulletCollision = 0;
	static public bool isPlayerDestroyed = false;
	static public int playerPower = 100;

	void  OnCollisionEnter ( Collision other  ){
		if(other.gameObject.tag == "Player")
		{
			countBulletCollision++;
			GameControllerScript.isHealthFall = true;
			if (countBulletCollision == 1 ){
					
					Handheld.Vibrate();
					countBulletCollision = 0;
					// Each counted hit costs 2 health, so a health of 4 falls to 2, then to 0 on
					// the next hit.
					GameControllerScript.maxHealth -= 2;
					Transform exp21 = (Transform)Instantiate(smallExplosion,GameObject.Find("Player Tank").transform.position,Quaternion.Euler(0,0,0));
							Destroy (exp21.gameObject,0.9f);
							Destroy (gameObject);
			}
			else
			{
					Transform exp20 = (Transform)Instantiate(smallExplosion,GameObject.Find("Player Tank").transform.position,Quaternion.Euler(0,0,0));
					Destroy (exp20.gameObject,0.9f);
					Destroy (gameObject);
			}

			// Zero or below counts as death, so overshooting past zero still triggers it.
			if (GameControllerScript.maxHealth <= 0){
				isPlayerDestroyed = true;
				Destroy (other.gameObject);


				var val = PlayerPrefs.GetString("Sound Status");
				if(val == "False" || val == string.Empty){
				
					AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				}
				
				Transform exp = (Transform)Instantiate(dieEffectsPrefab,transform.position,transform.rotation);
				Destroy (exp.gameObject,1);
				
				Destroy (GameObject.Find("Player Tank"));
				Destroy (gameObject);


			}		
						
		}
		if(other.gameObject.tag == "Terrain")
		{
			print ("Terrain");
			Destroy (gameObject);
		}
		if(other.gameObject.tag == "Fench")
		{
			print ("Fench");
			Destroy(gameObject);
		}

	}	

}
