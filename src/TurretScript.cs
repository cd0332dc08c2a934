/*
 * Draws a Rocket button and a label showing the shared rocket count, and a press fires at most
 * once per fireRate seconds. Each shot spends one GameControllerScript.cannonRocket, launches a
 * bullet and a muzzle particle from named scene objects, and destroys both shortly after.
 */
using UnityEngine;

[System.Serializable]
public class TurretScript : MonoBehaviour
{
	public Rigidbody bullet;

	public AudioClip bulletSound;

	public Quaternion cannonBulletRotation;

	public Transform tankCannonParticle;

	private float nextFireTime;

	public int fireRate;

	public GUIStyle rocketFont;

	public TurretScript()
	{
		fireRate = 2;
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width - 180, Screen.height / 2 + 240, 60, 60), "Rocket"))
		{
			// A stale schedule resets to one frame before now, so the loop fires once instead of
			// catching up. For example, with fireRate 2, time 10, nextFireTime 5 and 0.02s per
			// frame, it becomes 9.98.
			if (!(Time.time - fireRate <= nextFireTime))
			{
				nextFireTime = Time.time - Time.deltaTime;
			}
			while (nextFireTime < Time.time)
			{
				FireRocket();
				audio.clip = bulletSound;
				string soundStatus = PlayerPrefs.GetString("Sound Status");
				// As for the cannon, the sound plays only for a stored "False" or an empty status.
				if (soundStatus == "False" || soundStatus == string.Empty)
					audio.Play();
				// Within fireRate seconds of the last shot, nextFireTime is still ahead of
				// Time.time, so the loop fires nothing.
				nextFireTime += fireRate;
			}
		}
		GUI.Label(new Rect(Screen.width - 300, Screen.height / 11, 200, 100), "Rocket :" + GameControllerScript.cannonRocket.ToString(), rocketFont);
	}

	public virtual void FireRocket()
	{
		if (GameControllerScript.cannonRocket != 0)
		{
			GameControllerScript.cannonRocket--;
			Rigidbody bulletClone = (Rigidbody)Instantiate(bullet, GameObject.Find("TurrePosition").transform.position, cannonBulletRotation);
			bulletClone.rigidbody.AddForce(transform.right * -15000);
			Destroy(bulletClone.gameObject, 0.5f);
			Vector3 position = GameObject.Find("TurretParticlePos").transform.position;
			Quaternion rotation = GameObject.Find("TurretParticlePos").transform.rotation;
			Transform particle = (Transform)Instantiate(tankCannonParticle, position, rotation);
			Destroy(particle.gameObject, 0.2f);
		}
	}

	public new virtual void Main()
	{
	}
}
