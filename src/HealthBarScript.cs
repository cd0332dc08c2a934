#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class HealthBarScript : MonoBehaviour
{
    public Texture2D clockBG;   // GUI behind the health indicator - set in the Unity editor

    public Texture2D clockFG;   // The fill of the inficator - set in the Unity editor

    public float clockFGMaxWidth;   // The max width of progress bar

    public float currentHealth = 0; // Controls player health at runtime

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
        // Same layout as the fuel bar. At 960 wide the bar is 320 by 40 with a 20-pixel inset.
        btnHealthWidth = Screen.width / 3;
        btnHealthHeight = btnHealthWidth / 8;
        btnHealthX = btnHealthHeight / 2;
        btnHealthY = btnHealthX;
    }
    public virtual void OnGUI()
    {
        float healthbar; 

        // Until the first machine gun hit sets isHealthFall, the bar shows the local full value of
        // 100.
        if (!GameControllerScript.isHealthFall)
            healthbar = ((currentHealth / 100) * btnHealthWidth) / 1.23f;
        else
        {
            currentHealth = GameControllerScript.maxHealth;
            // At 100 health and a 320-pixel bar the fill is 320/1.23 ≈ 260 pixels.
            healthbar = ((currentHealth / 100) * btnHealthWidth) / 1.23f;
        }
        if (GameControllerScript.isHelpScreenEnabled == false)
        {
            if (!GunScript.isDroneActive)
            {
                GUI.DrawTexture(new Rect(btnHealthX + btnHealthX * 2, btnHealthY + btnHealthY * 1.6f, healthbar, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
                GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
            }
        }
    }
}
