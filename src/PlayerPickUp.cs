/*
 * Reacts when this object's trigger meets another collider, matched by tag or by name. Tagged
 * pickups top fuel or health up to 100 or add ammo, and the pickup is then destroyed. Each named
 * tank collider activates its assigned enemy tank and is destroyed, so it fires only once.
 * "TunnelCollider" sets GameControllerScript.isTunnelCollider only when the destruction counts
 * match one of two exact sets. Every check is independent, so one collider can satisfy several of
 * them.
 */
#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class PlayerPickUp : MonoBehaviour
{
    public GameObject enemyTank4;

    public GameObject enemyTank5;

    public GameObject enemyTank6;

    public GameObject enemyTank7;

    public GameObject enemyTank8;

    public GameObject enemyTank9;

    public GameObject enemyTank10;

    public GameObject enemyTank11;

    public GameObject enemyTank12;

    public virtual void OnTriggerEnter(Collider other)
    {
        // The counts must equal these values exactly. For example, 8 tanks destroyed instead of 7
        // fails this set.
        if (GameControllerScript.oilTankerDestroyedCount == 2 && GameControllerScript.cannonGunDestroyedCount == 4 && GameControllerScript.machineGunDestroyedCount == 2
          && GameControllerScript.isRocketLanucherDestroyed && GameControllerScript.tankDestroyedCount == 7 && other.gameObject.name == "TunnelCollider")
        {
            GameControllerScript.isTunnelCollider = true;
        }
        // This is a second, separate set of exact counts, and either set opens the tunnel.
        if (GameControllerScript.oilTankerDestroyedCount == 10 &&
            GameControllerScript.machineGunDestroyedCount == 8 && GameControllerScript.tankDestroyedCount == 12 && other.gameObject.name == "TunnelCollider")
        {
            GameControllerScript.isTunnelCollider = true;
        }
        if (other.gameObject.tag == "OilDrum")
        {
            // Adding the gap to 100 makes fuel end at exactly 100. For example, 37 gains 63, and a
            // value above 100 drops to 100.
            float increaseFuel = 100 - FirstPersonControl.maxFuel;
            FirstPersonControl.maxFuel += increaseFuel;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "AmmoPickup")
        {
            // There is no cap here, so each pickup adds 10 to cannonRocket.
            GameControllerScript.cannonRocket += 10;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "PowerPickup")
        {
            // This uses the same top-up as fuel, so maxHealth ends at exactly 100.
            int increaseHealth = 100 - GameControllerScript.maxHealth;
            GameControllerScript.maxHealth += increaseHealth;
            Destroy(other.gameObject);
        }
        // Tanks 4 to 7 also set GameControllerScript.isTankActivate, while tanks 8 to 12 only
        // activate their object.
        if (other.gameObject.name == "Tank4Collider")
        {
            GameControllerScript.isTankActivate = true;
            enemyTank4.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank5Collider")
        {
            GameControllerScript.isTankActivate = true;
            enemyTank5.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank6Collider")
        {
            GameControllerScript.isTankActivate = true;
            enemyTank6.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank7Collider")
        {
            GameControllerScript.isTankActivate = true;
            enemyTank7.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank8Collider")
        {
            enemyTank8.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank9Collider")
        {
            enemyTank9.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank10Collider")
        {
            enemyTank10.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank11Collider")
        {
            enemyTank11.SetActive(true);
            Destroy(other.gameObject);
        }
        if (other.gameObject.name == "Tank12Collider")
        {
            enemyTank12.SetActive(true);
            Destroy(other.gameObject);
        }

    }

} // class PlayerPickUp
