/*
 * Handles a bullet striking an object tagged "Player". Each hit sets
 * GameControllerScript.isHealthFall and raises a static hit counter that all bullets share, and
 * every fourteenth hit removes 2 from GameControllerScript.maxHealth. Every other hit only spawns
 * a brief spark. Once maxHealth is zero or below, the hit object and "Player Tank" are destroyed
 * and a death effect is spawned.
 */
#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class MachineGunBulletCollision : MonoBehaviour
{
    [NonSerialized]
    public static int countBulletCollision;

    public Transform dieEffectsPrefab;

    public Transform sparkEffect;

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            countBulletCollision++;
            GameControllerScript.isHealthFall = true;

            Transform tr;

            // Because the counter is static, hits from different bullets add up. Hits 1 to 13 cost
            // no health, and the 14th resets the count to 0 and costs 2.
            if (countBulletCollision == 14)
            {
                countBulletCollision = 0;
                GameControllerScript.maxHealth -= 2;
                UnityEngine.Object.Destroy(gameObject);
            }
            else
            {
                tr = (Transform)UnityEngine.Object.Instantiate(sparkEffect, transform.position, transform.rotation);
                UnityEngine.Object.Destroy(tr.gameObject, 0.18f);
                UnityEngine.Object.Destroy(gameObject);
            }
            // This runs after every player hit, not only the fourteenth, so any hit at zero or
            // lower health ends the player.
            if (GameControllerScript.maxHealth <= 0)
            {
                EnemyBulletCollision.isPlayerDestroyed = true;
                UnityEngine.Object.Destroy(other.gameObject);
                UnityEngine.Object.Destroy(GameObject.Find("Player Tank"));
                UnityEngine.Object.Destroy(gameObject);

                tr = (Transform)UnityEngine.Object.Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
                UnityEngine.Object.Destroy(tr.gameObject, 2f);
            }
        }
    }

} // class MachineGunBulletCollision
