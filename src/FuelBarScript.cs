#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class FuelBarScript : MonoBehaviour
{
    public Texture2D clockBG;   // GUI behind the health indicator - set in the Unity editor

    public Texture2D clockFG;   // The fill of the inficator - set in the Unity editor

    public float clockFGMaxWidth;   // The max width of progress bar

    public float currentHealth = 0; // Controls player health at runtime

    public FirstPersonControl scriptObject;

    object startTime;

    int btnHealthX;

    int btnHealthY;

    int btnHealthWidth;

    int btnHealthHeight;

    public virtual void Start()
    {
        startTime = 10f;
        clockFGMaxWidth = clockFG.width; // Store the initial width of progress bar, this is used as a a max width for scaling

        //Set the current health to full	
        currentHealth = 100;
        // Sizes come from screen width. At 960 wide the bar is 320 by 40, inset 20 from the
        // top-left corner.
        btnHealthWidth = Screen.width / 3;
        btnHealthHeight = btnHealthWidth / 8;
        btnHealthX = btnHealthHeight / 2;
        btnHealthY = btnHealthX;
    }
    public virtual void OnGUI()
    {
        float fuelHealth;
        if (!FirstPersonControl.isFuelStart)
        {
            // Fill width scales with fuel. At 50 fuel with a 320-pixel bar: 50/100*320/1.23 ≈ 130
            // pixels.
            fuelHealth = ((currentHealth / 100) * btnHealthWidth) / 1.23f;
        }
        else
        {
            // Once fuel use has started, the bar follows FirstPersonControl.maxFuel instead of the
            // local starting value of 100.
            currentHealth = FirstPersonControl.maxFuel;
            fuelHealth = ((currentHealth / 100) * btnHealthWidth) / 1.23f;
        }

        if (GameControllerScript.isHelpScreenEnabled == false)
        {
            // Both bars are hidden while the drone is active.
            if (!GunScript.isDroneActive)
            {
                GUI.DrawTexture(new Rect(btnHealthX + btnHealthX * 2.05f, btnHealthY + btnHealthY * 2 + btnHealthHeight, fuelHealth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
                GUI.DrawTexture(new Rect(btnHealthX, btnHealthY + btnHealthHeight * 1.22f, btnHealthWidth, btnHealthHeight), clockBG);
            }
        }
    }
}
