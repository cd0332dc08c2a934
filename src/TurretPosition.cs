/*
 * Runs the cannon fire button and the ammo count. OnGUI tests each touch against rectFire. While a
 * touch is inside, it fires rockets every fireRate seconds, plays Shot depending on the "Sound
 * Status" preference, and draws the button slightly larger. FireRocket spends one
 * GameControllerScript.cannonRocket, spawns the bullet and a short muzzle effect. Start must run
 * before OnGUI because it loads the texture and sets rectFire.
 */
#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class TurretPosition : MonoBehaviour
{
    public AudioClip Shot;

    public int timer;

    public int bulletspeed;

    private float nextFireTime;

    public int fireRate;

    public GUIStyle rocketFont;

    public Transform bullet;

    public Transform tankCannonParticle;

    public GUISkin guiSkin;

    Texture texFire;

    Rect rectFire;

    float SW;

    float SH;

    bool istexFire;

    int btnpauseX;

    int btnpauseY;

    int btnpauseWidth;

    int btnpauseHeight;

    int btnFireSize;

    int btnPosition;

    public TurretPosition()
    {
        timer = 50;
        fireRate = 2;
        istexFire = true;
    }

    public virtual void Start()
    {
        // SW and SH are read once here, not in the constructor, and used for all fire button layout.
        SW = Screen.width;
        SH = Screen.height;
        LoadMyResources();
        // Touch positions start at the bottom left, so rectFire's y is SH - 0.9*SH. This covers
        // roughly the same area as the button drawn at GUI's top-left-based y of 0.7*SH.
        rectFire = new Rect(SW - (SH * 0.237f), SH - (SH * 0.9f), SH * 0.216f, SH * 0.216f);

        // For Pause Button.
        btnpauseWidth = Screen.width / 12;
        btnpauseHeight = btnpauseWidth;
        btnpauseX = Screen.width - btnpauseWidth - (btnpauseWidth / 2);
        btnpauseY = Screen.height / 2 - btnpauseHeight / 2;

        // For Cannon fire button.
        btnFireSize = (int)(Screen.height * 0.18f);
        btnPosition = Screen.width - btnFireSize;
    }

    public virtual void OnGUI()
    {
        // For Cannon fire button.
        // Ammo text scales with screen height. At 720 high it is 16.
        guiSkin.customStyles[1].fontSize = Screen.height / 45;

        for (int i = 0; i < Input.touchCount; i++)
        {
            if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0)
            {
                istexFire = false;
                // A due time more than fireRate seconds old restarts just before now. A fresh
                // press then fires once instead of catching up on every missed shot.
                if (Time.time - fireRate > nextFireTime)
                    nextFireTime = Time.time - Time.deltaTime;
                while (nextFireTime < Time.time)
                {
                    FireRocket();
                    audio.clip = Shot;

                    string soundStatus = PlayerPrefs.GetString("Sound Status");

                    // Sound plays only when "Sound Status" is "False" or has never been set.
                    if (soundStatus == "False" || soundStatus == string.Empty)
                        audio.Play();

                    nextFireTime += fireRate;
                }
            }
            else
                istexFire = true;
        }
        // The flag ends up reflecting the last touch checked, and it is reset right after use. The
        // enlarged button therefore shows only on frames where that touch lay inside rectFire.
        if (istexFire == false)
        {
            istexFire = true;
            GUI.DrawTexture(new Rect(SW - (SH * 0.237f) - 5, (SH * 0.7f) - 5, SH * 0.236f, SH * 0.236f), texFire);
        }
        else
            GUI.DrawTexture(new Rect(SW - (SH * 0.237f), SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);

        if (GameControllerScript.isHelpScreenEnabled == false)
            GUI.Label(new Rect(SW - SH * 0.1f, SH * 0.85f, SH * 0.1f, SH * 0.1f), string.Empty + GameControllerScript.cannonRocket.ToString(), guiSkin.customStyles[1]);
    }
    public virtual void FireRocket()
    {
        // With zero ammo the call does nothing, but OnGUI's fire schedule still advances.
        if (GameControllerScript.cannonRocket != 0)
        {
            GameControllerScript.cannonRocket--;


            Instantiate(bullet, transform.position, transform.rotation);


            Vector3 tankCannonParticleEffectPos = GameObject.Find("TurretParticlePos").transform.position;

            Quaternion tankCannonParticleRotation = GameObject.Find("TurretParticlePos").transform.rotation;

            Transform tankCannonParticleClone = (Transform)Instantiate(tankCannonParticle, tankCannonParticleEffectPos, tankCannonParticleRotation);
            Destroy(tankCannonParticleClone.gameObject, 0.2f);
        }
    }

    public virtual void LoadMyResources()
    {
        texFire = (Texture)Resources.Load("fireBtn", typeof(Texture));
    }
} // class TurretPosition
