/*
 * Drives a loaded level through the Engine test helpers (entering triggers, key presses, frames,
 * touches and hits) and checks the static fuel, health and ammo fields, the drawn bar widths and
 * the tank and turret transforms. Each test calls Play.Level first and then changes the shared
 * static fields it checks.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void PickupsAndTriggers()
	{
		Play.Level();
		// Fuel and health start below 100, so the asserts after the loop show that the pickups
		// raise them.
		FirstPersonControl.maxFuel = 35;
		GameControllerScript.maxHealth = 40;
		foreach (string pickup in new[] { "OilDrum", "AmmoPickup", "PowerPickup", "Tank9Collider" })
			Engine.Enter(Play.Player, Play.Find(pickup));
		Assert.Equal(100, FirstPersonControl.maxFuel);
		Assert.Equal(35, GameControllerScript.cannonRocket);
		Assert.Equal(100, GameControllerScript.maxHealth);
		Assert.Null(Play.Find("OilDrum"));
		Assert.Null(Play.Find("Tank9Collider"));
		// Entering Tank9Collider is expected to leave Enemy9 active in the hierarchy.
		Assert.True(Play.Find("Enemy9").activeInHierarchy);
	}

	[Fact]
	public void BarsFollowHealthAndFuelAndHideForHelpAndDrone()
	{
		Play.Level();
		// No health bar is drawn until Space is pressed.
		Assert.False(Play.Drew("texture", "healthFG"));
		Engine.Key(KeyCode.Space);
		Engine.Frame();
		// A full bar is 426 / 1.23 wide, about 346.34.
		Assert.Equal(426 / 1.23f, Play.Drawn("healthFG").rect.width, 2);
		Assert.Equal(426 / 1.23f, Play.Drawn("fuelFG").rect.width, 2);
		Engine.Hit(Play.EnemyShell(), Play.Player);
		FirstPersonControl.isFuelStart = true;
		FirstPersonControl.maxFuel = 50;
		Engine.Frame();
		// One enemy shell leaves health at 98%, and fuel 50 gives half width, about 173.17.
		Assert.Equal(0.98f * 426 / 1.23f, Play.Drawn("healthFG").rect.width, 2);
		Assert.Equal(0.5f * 426 / 1.23f, Play.Drawn("fuelFG").rect.width, 2);
		Engine.Touch(1200, 400);
		Engine.Frame();
		Assert.False(Play.Drew("texture", "healthFG"));
		Assert.False(Play.Drew("texture", "fuelBG"));
	}

	[Fact]
	public void MoveJoystickDrivesAndBurnsFuelUntilEmpty()
	{
		Play.Level();
		Transform tank = Play.Player.transform;
		Engine.Touch(150, 450, 2);
		Assert.InRange(tank.position.z, 6.3f, 6.5f);
		Assert.Equal(98, FirstPersonControl.maxFuel, 1);
		Assert.True(Play.Drawn("fuelFG").rect.width < 426 / 1.23f);
		Engine.Touch(250, 570, 1);
		Assert.InRange(tank.rotation.eulerAngles.y, 39, 41);
		Engine.Enter(Play.Player, Play.Find("OilDrum"));
		Assert.Equal(100, FirstPersonControl.maxFuel);

		// Fuel of 0.1 runs out within one second of driving and must end at exactly 0, not below
		// it.
		FirstPersonControl.maxFuel = 0.1f;
		Engine.Touch(150, 450, 1);
		Assert.Equal(0, FirstPersonControl.maxFuel);
		Vector3 stopped = tank.position;
		Engine.Touch(150, 450, 1);
		// Vector3.ToString rounds, so tiny float drift does not fail this check.
		Assert.Equal(stopped.ToString(), tank.position.ToString());
	}

	[Fact]
	public void TurretJoystickTurnsTheTurret()
	{
		Play.Level();
		Transform turret = Play.Find("Turret").transform;
		Vector3 before = turret.right;
		Engine.Touch(760, 570, 1);
		// The dot product of the unit right vectors, clamped to [-1, 1] to keep Acos defined,
		// gives the turn angle in degrees.
		float turned = MathF.Acos(Math.Clamp(before.x * turret.right.x + before.y * turret.right.y + before.z * turret.right.z, -1, 1)) * 180 / MathF.PI;
		// 50 * 0.8 * 1.2 gives 48 degrees for one second.
		Assert.Equal(50 * 0.8f * 1.2f, turned, 1);
		Assert.Equal(0, turret.right.y, 3);
	}
}
