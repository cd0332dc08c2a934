#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class GunScript : MonoBehaviour
{
    public Rigidbody bullet;            // Prefab of the bullet.

    public Transform gunPosition;              // The position where the gun is fired from.

    public AudioClip bulletSound;      // The sound played when the gun it fired.

    public Transform machineGunParticle;

    public float fireRate = 0.3f;      // The delay between each shot.

    float nextFire = 0f;    // Keeps track of when the next shot should be.

    bool isMachineFire;

    public GUIStyle gunFireTexture;

    Texture machineBulletBtn;

    Texture droneBtn;

    public GUISkin guiSkin;

    string deviceName;

    [NonSerialized]
    public static bool isDroneActive;

    [NonSerialized]
    public static bool isDroneView;

    public GameObject DroneCameraObj;

    public GameObject defaultCam;

    int droneCount;

    [NonSerialized]
    public static bool isDroneButtonActive;

    int btnDroneX;

    int btnDroneY;

    int btnDroneWidth;

    int btnDroneHeight;

    public virtual void Start()
    {
        isMachineFire = false;
        // A square one twelfth of screen width, inset a quarter of its width from the right edge.
        // At 960 wide: 80 pixels, x = 860.
        btnDroneWidth = Screen.width / 12;
        btnDroneHeight = btnDroneWidth;
        btnDroneX = Screen.width - btnDroneWidth - (btnDroneWidth / 4);
        btnDroneY = Screen.height / 2 - btnDroneHeight / 18;
    }

    public virtual void Update()
    {
        // Both button textures are reloaded every frame.
        LoadMyResources();
    }
    public virtual void OnGUI()
    {
        if (!GameControllerScript.isHelpScreenEnabled)
        {
            // droneCount only ever increases, so this component calls in the drone once.
            if (droneCount < 1)
            {
                if (!isDroneView)
                {
                    GUI.DrawTexture(new Rect(btnDroneX, btnDroneY, btnDroneWidth, btnDroneHeight), droneBtn);
                    // An empty button laid over the drawn texture catches the tap.
                    if (GUI.Button(new Rect(btnDroneX, btnDroneY, btnDroneWidth, btnDroneHeight), string.Empty, guiSkin.customStyles[0]))
                    {
                        // A tap while paused changes nothing and leaves droneCount at zero, so the
                        // drone stays available.
                        if (!GameControllerScript.isPause)
                        {
                            // isDroneActive hides the health and fuel bars, and isDroneView hides
                            // this button. The drone camera replaces the default camera.
                            isDroneActive = true;
                            droneCount++;
                            DroneCameraObj.SetActive(true);
                            isDroneView = true;
                            defaultCam.SetActive(false);
                            isDroneButtonActive = true;
                        }
                    }
                }
            }
            // The hint stays up while the drone waits for its target.
            if (isDroneActive)
                GUI.Label(new Rect(80, 100, 200, 100), "Point any where to drop bomb");
        }
    }

    public virtual void FireBullet()
    {
        // At most one shot per fireRate seconds. Calls made inside the delay are ignored.
        if (Time.time > nextFire)
        {
            Rigidbody go = (Rigidbody)Instantiate(bullet, gunPosition.position, Quaternion.identity);
            // Instantiate the bullet at the positon of the gun.

            // Give the fired shell an initial velocity - forward in the local space of the turret.
            go.rigidbody.AddForce(transform.right * -9000f);

            // The bullet is removed after 0.5 seconds whether or not it hits.
            Destroy(go.gameObject, 0.5f);

            nextFire = Time.time + fireRate;

            // Needs a scene object with exactly this name, and a parent on this transform for the
            // rotation below.
            Vector3 gunPatricleEffectPos = GameObject.Find("GunPaticlePosition").transform.position;

            Transform machineGunParticleclone = (Transform)Instantiate(machineGunParticle, gunPatricleEffectPos, transform.parent.rotation);
            Destroy(machineGunParticleclone.gameObject, 0.2f);
        }
    }
    public virtual void LoadMyResources()
    {
        machineBulletBtn = (Texture)Resources.Load("machineGunBtn", typeof(Texture));
        droneBtn = (Texture)Resources.Load("drone", typeof(Texture));

    }
} // class GunScript
