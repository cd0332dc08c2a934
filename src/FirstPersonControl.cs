#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class FirstPersonControl : MonoBehaviour
{
    public Joystick moveJoystick;       // The joystick that drives the tank.

    public float forwardSpeed = 4f;     // Units per second at full push.

    public float rotationSpeed = 60f;   // Degrees per second at full push sideways.

    public float fuelRate = 1f;         // Fuel burnt per second of driving.

    [NonSerialized]
    public static float maxFuel = 100;

    [NonSerialized]
    public static bool isFuelStart;

    public virtual void Update()
    {
        // No driving while paused, once the player is destroyed, or with an empty tank.
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || maxFuel <= 0 || !moveJoystick.IsFingerDown())
            return;

        Vector2 move = moveJoystick.position;
        transform.Rotate(0, move.x * rotationSpeed * Time.deltaTime, 0);
        transform.position += transform.forward * (move.y * forwardSpeed * Time.deltaTime);

        // From the first drive on, FuelBarScript follows maxFuel.
        isFuelStart = true;
        maxFuel -= fuelRate * Time.deltaTime;
        if (maxFuel < 0)
            maxFuel = 0;
    }
} // class FirstPersonControl
