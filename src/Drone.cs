/*
 * Lets the player pick a target with one click while drone view is on, then blasts whatever the
 * ray hits and returns to the normal camera three seconds later. A left click inside the play area
 * casts a ray from the drone camera in DroneMoveing and keeps the result in ray, hit and the
 * shared static hitPosition. In the same frame, the isDrop block spawns the explosion, hides a
 * tagged target and arms the isTime timer. Later frames check that timer, then switch the cameras
 * back and hide this drone.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class Drone : MonoBehaviour {

    public float speed = 2f;
    public DroneMoveing SDroneMoving;
    public GunScript SGunScript;
    public GameObject droneExplosion;
    public Ray ray ;
    public RaycastHit hit ;
    /// <summary>
    /// Static, so every Drone instance reads and writes the same last hit point.
    /// </summary>
    [NonSerialized] public static Vector3 hitPosition;
    public float mytime;
    private bool isTime;
    public bool isDrop;
    /// <summary>
    /// Cleared by the first drop, and this class never sets it back to true, so an instance handles
    /// at most one click.
    /// </summary>
    public bool isHiting = true;

    public void Start () {
    }

	public void Update () {
        if(isHiting)
        {
            if (GunScript.isDroneView)
            {
                // Covers the whole screen except a 100-pixel strip on the right, so clicks there
                // are ignored; e.g. at a width of 1280, x up to just under 1180 passes.
                if (new Rect(0, 0, (Screen.width - 100), Screen.height).Contains(Input.mousePosition))
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        isDrop = true;
                        // Deadline three seconds after the click, read by the isTime block below.
                        mytime = Time.time + 3;
                        ray = SDroneMoving.gamePlayCam.ScreenPointToRay(Input.mousePosition);
                        // On a miss, hit.collider is null and the drop still goes ahead, taking
                        // the else branch below.
                        if (Physics.Raycast(ray, out hit))
                        {
                            hitPosition = hit.point;
                            print("hit: " + hit.collider.gameObject.tag);
                        }
                    }
                }
            }
        }
        // Sits before the isDrop block, so it first runs in the frame after the drop. After that
        // it waits until mytime has passed.
        if(isTime)
        {
            if(Time.time <= mytime)
            {
                //do nothing
            }
            else
            {
                GunScript.isDroneView = false;
                // Deactivating this object stops further Update calls until something enables it
                // again.
                gameObject.SetActive(false);
                SDroneMoving.gamePlayCamObj.SetActive(false);
                SDroneMoving.defaultCam.SetActive(true);
                isTime = false;
            }
        }
        // Runs in the same frame as the click that set isDrop.
        if(isDrop)
        {
            isDrop = false;
            isHiting = false;
            GunScript.isDroneActive = false;
            // Only these tags count as destroyable targets; any other collider only gets the
            // explosion.
            if (hit.collider != null && (hit.collider.gameObject.tag == "CannonNormal1" || hit.collider.gameObject.tag == "CannonNormal2" || hit.collider.gameObject.tag == "CannonNormal3" || hit.collider.gameObject.tag == "CannonNormal4" || hit.collider.gameObject.tag == "RocketLanucher" || hit.collider.gameObject.tag == "MachineGun" || hit.collider.gameObject.tag == "MachineGun2" || hit.collider.gameObject.tag == "MachineGun3" || hit.collider.gameObject.tag == "MachineGun4" || hit.collider.gameObject.tag == "MachineGun5" || hit.collider.gameObject.tag == "MachineGun6" || hit.collider.gameObject.tag == "MachineGun7" || hit.collider.gameObject.tag == "MachineGun8" || hit.collider.gameObject.tag == "OilTanker1" || hit.collider.gameObject.tag == "OilTanker2" || hit.collider.gameObject.tag == "OilTanker3" || hit.collider.gameObject.tag == "OilTanker4" || hit.collider.gameObject.tag == "OilTanker5" || hit.collider.gameObject.tag == "OilTanker6" || hit.collider.gameObject.tag == "OilTanker7" || hit.collider.gameObject.tag == "OilTanker8" || hit.collider.gameObject.tag == "OilTanker9" || hit.collider.gameObject.tag == "OilTanker10" || hit.collider.gameObject.tag == "OilTanker11" || hit.collider.gameObject.tag == "OilTanker12" || hit.collider.gameObject.tag == "Enemy1" || hit.collider.gameObject.tag == "Enemy2" || hit.collider.gameObject.tag == "Enemy3" || hit.collider.gameObject.tag == "Enemy4" || hit.collider.gameObject.tag == "Enemy5" || hit.collider.gameObject.tag == "Enemy6" || hit.collider.gameObject.tag == "Enemy7" || hit.collider.gameObject.tag == "Enemy8" || hit.collider.gameObject.tag == "Enemy9" || hit.collider.gameObject.tag == "Enemy10" || hit.collider.gameObject.tag == "Enemy11" || hit.collider.gameObject.tag == "Enemy12"))
            {
                isTime = true;
                // This blast goes after 2 seconds, as the one in the miss branch does.
                GameObject g = Instantiate(droneExplosion, hitPosition, transform.rotation) as GameObject;
                Destroy(g, 2);
                // The target is deactivated, not destroyed, so it can still be re-enabled.
                hit.transform.gameObject.SetActive(false);
            }
            else
            {
                GameObject g = Instantiate(droneExplosion, hitPosition, transform.rotation) as GameObject;
                Destroy(g, 2);
                isTime = true;
            }
        }
    
	}
}
