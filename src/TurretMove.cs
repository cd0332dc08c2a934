/*
 * While a finger is down on the rotate joystick, each physics step turns the turret about its
 * local z axis by 1.2 degrees per unit of input. Input comes from the Horizontal axis, or from the
 * joystick when that axis reads zero.
 */
#pragma warning disable 109, 414
using System;
using UnityEngine;

[Serializable]
public class TurretMove : MonoBehaviour
{
    public GameObject playerTurret;

    public Joystick rotateJoystick;

    public GUITexture targetObject;

    public virtual void FixedUpdate()
    {
        if (rotateJoystick.IsFingerDown())
        {
            float h = Input.GetAxis("Horizontal") == 0 ? joyStickInput(rotateJoystick) : Input.GetAxis("Horizontal");

            playerTurret.transform.Rotate(0, 0, h * 1.2f);
        }
    }

    public virtual float joyStickInput(Joystick joystick)
    {
        Vector2 joystickPosition = new Vector2(Mathf.Abs(joystick.position.x), Mathf.Abs(joystick.position.y));

        int horizontalDirection = joystick.position.x <= 0 ? -1 : 1;

        int verticalDirection = joystick.position.y <= 0 ? -1 : 1;

        // Returns the component with the larger magnitude, keeping its sign. For example, (0.3,
        // -0.8) gives -0.8, and a tie gives y.
        return joystickPosition.x <= joystickPosition.y ? joystickPosition.y * verticalDirection : joystickPosition.x * horizontalDirection;
    }
} // class TurretMove
