/*
 * Drives combat in level 1 through Play's helpers. The player fires by touching the fire or rocket
 * button, or through Play.Shoot, which hands the new shell to Engine.Hit on a named target. Each
 * test then checks the counters that GameControllerScript keeps as statics, clones counted by
 * name, log lines and drawn labels. Tests that need enemies or pausing to act first press Space,
 * which closes the help screen that level 1 shows on its first loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
	[Fact]
	public void FireButtonShootsEveryTwoSecondsWhileHeldUntilAmmoRunsOut()
	{
		Play.Level();
		// Holding for 4.1 s fires at 0, 2 and 4 s, so three shells and three sounds, and 25 − 3 =
		// 22 rounds are left from the 25 a fresh level has.
		Engine.Touch(1180, 560, 4.1f);
		Assert.Equal(22, GameControllerScript.cannonRocket);
		Assert.Equal(3, Play.Count("Shell(Clone)"));
		Assert.Equal(3, Play.Said("sound: cannon shot"));
		Assert.Equal(1, Play.Count("CannonFlash(Clone)"));
		Assert.True(Play.Drew("label", "22"));

		// The shell moves along the barrel and keeps speeding up.
		Rigidbody shell = Play.Find("Shell(Clone)").rigidbody;
		float speed = shell.velocity.magnitude;
		Assert.Equal((Play.Find("TurretParticlePos").transform.forward * speed).ToString(), shell.velocity.ToString());
		Engine.Frame();
		Assert.True(shell.velocity.magnitude > speed);

		// With no rounds left, another 2.1 s hold fires nothing: the count stays 0 and only the
		// three earlier shells exist.
		GameControllerScript.cannonRocket = 0;
		Engine.Touch(1180, 560, 2.1f);
		Assert.Equal(0, GameControllerScript.cannonRocket);
		Assert.Equal(3, Play.Count("Shell(Clone)"));
	}

	[Fact]
	public void SoundPlaysOnlyWhenTheSettingIsFalseOrUnset()
	{
		Play.Level();
		// The first shot, with the setting unset, is heard. The second, under "True", adds neither
		// an explosion nor a cannon-shot line. The third, under "False", is heard again.
		Play.Shoot("Terrain");
		Assert.Equal(1, Play.Said("sound: explosion"));
		PlayerPrefs.SetString("Sound Status", "True");
		Play.Shoot("Terrain");
		Assert.Equal(1, Play.Said("sound: explosion"));
		Assert.Equal(1, Play.Said("sound: cannon shot"));
		PlayerPrefs.SetString("Sound Status", "False");
		Play.Shoot("Terrain");
		Assert.Equal(2, Play.Said("sound: explosion"));
	}

	[Fact]
	public void RocketButtonFiresAPushedShell()
	{
		Play.Level();
		Engine.Touch(1105, 650);
		// One rocket uses one round, 25 − 1 = 24, and its shell starts faster than 290 units a
		// second.
		Assert.Equal(24, GameControllerScript.cannonRocket);
		Assert.True(Play.Find("Shell(Clone)").rigidbody.velocity.magnitude > 290);
		Assert.Equal(1, Play.Said("sound: rocket"));
		Engine.Frame();
		Assert.True(Play.Drew("label", "Rocket :24"));
		// The rocket's shell is gone within half a second.
		Engine.Run(0.5f);
		Assert.Null(Play.Find("Shell(Clone)"));
	}

	[Fact]
	public void ShellsDestroyTargetsWithScoreAndWrecks()
	{
		Play.Level();
		Play.Shoot("Terrain");
		// A terrain hit leaves one small explosion, removes the shell and earns no XP.
		Assert.Equal(1, Play.Count("SmallExplosion(Clone)"));
		Assert.Null(Play.Find("Shell(Clone)"));
		Assert.Equal(0, GameControllerScript.xpPoint);

		// Cannons 3 and 4 each leave a wreck with their own facing.
		Play.Find("CannonNormal3").transform.rotation = Quaternion.Euler(0, 90, 0);
		Play.Find("CannonNormal4").transform.rotation = Quaternion.Euler(0, 180, 0);
		Play.Shoot("CannonNormal3");
		Play.Shoot("CannonNormal4");
		Assert.Null(Play.Find("CannonNormal3"));
		Assert.Equal(2, GameControllerScript.cannonGunDestroyedCount);
		Assert.Equal("(0, 90, 0) (0, 180, 0)", string.Join(" ", Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>()
			.Where(t => t.gameObject.name == "CannonWreck(Clone)").Select(t => t.rotation.eulerAngles)));
		Play.Shoot("MachineGun");
		Assert.Equal(Play.Find("MachBox1").transform.position.ToString(), Play.Find("MachineGunWreck(Clone)").transform.position.ToString());
		Play.Shoot("OilTanker1");
		Assert.NotNull(Play.Find("OilTankerDestroy"));
		Play.Shoot("Enemy2");
		Assert.Null(Play.Find("Enemy2"));
		Assert.Equal((1, 1, 1), (GameControllerScript.machineGunDestroyedCount, GameControllerScript.oilTankerDestroyedCount, GameControllerScript.tankDestroyedCount));
		// 21 = cannon 5 + cannon 5 + machine gun 3 + tanker 3 + tank 5.
		Assert.Equal(5 + 5 + 3 + 3 + 5, GameControllerScript.xpPoint);
		// Hitting a tanker's wreck earns nothing, so the total stays 21.
		Play.Shoot("OilTankerDestroy");
		Assert.Equal(21, GameControllerScript.xpPoint);
	}

	[Fact]
	public void LauncherFallsOnTheThirdHitAgainAfterRestart()
	{
		Play.Level();
		// The two rounds show that Restart resets the launcher's hit count and its destroyed flag.
		// Hits one and two leave it standing, and hit three removes it with its pac_3_laun part
		// and shows RocketDestroy.
		for (int round = 0; round < 2; round++)
		{
			Play.Shoot("RocketLanucher");
			Play.Shoot("RocketLanucher");
			Assert.NotNull(Play.Find("RocketLanucher"));
			Assert.False(GameControllerScript.isRocketLanucherDestroyed);
			Play.Shoot("RocketLanucher");
			Assert.Null(Play.Find("RocketLanucher"));
			Assert.Null(Play.Find("pac_3_laun"));
			Assert.True(GameControllerScript.isRocketLanucherDestroyed);
			Assert.NotNull(Play.Find("RocketDestroy"));
			Play.Restart();
		}
	}

	[Fact]
	public void TankerTwoFallsAgainAfterRestart()
	{
		Play.Level();
		Play.Shoot("OilTanker2");
		Assert.Null(Play.Find("OilTanker2"));
		Play.Restart();
		Play.Shoot("OilTanker2");
		Assert.Null(Play.Find("OilTanker2"));
		// Restart put the tanker count back to 0, so the second kill makes it 1, not 2.
		Assert.Equal(1, GameControllerScript.oilTankerDestroyedCount);
	}

	[Fact]
	public void EnemyTanksChaseStopFireAndHoldWhilePaused()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		GameObject enemy = Play.Find("Enemy1");
		// After 10 s the tank has closed in and stopped 19 to 20 units from the player, fired 12
		// to 15 times and turned to face the player.
		Engine.Run(10);
		float distance = Vector3.Distance(enemy.transform.position, Play.Player.transform.position);
		Assert.InRange(distance, 19, 20);
		Assert.InRange(Play.Said("sound: enemy fire"), 12, 15);
		Vector3 toPlayer = Play.Player.transform.position - enemy.transform.position;
		Assert.True(Vector3.Distance(enemy.transform.forward, toPlayer * (1 / toPlayer.magnitude)) < 0.01f);

		// The player is moved so the tank would have to move again, and then the game is paused.
		// For 3 s the tank neither moves nor fires, and after Escape resumes play it moves within
		// 1 s.
		Play.Player.transform.position = new Vector3(0, 0, -20);
		Play.Pause();
		Vector3 held = enemy.transform.position;
		int shots = Play.Said("sound: enemy fire");
		Engine.Run(3);
		Assert.Equal(held.ToString(), enemy.transform.position.ToString());
		Assert.Equal(shots, Play.Said("sound: enemy fire"));
		Engine.Key(KeyCode.Escape);
		Engine.Run(1);
		Assert.NotEqual(held.ToString(), enemy.transform.position.ToString());
	}

	[Fact]
	public void EnemyShellCostsTwoHealthAndVibrates()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		GameObject shell = Play.EnemyShell();
		Engine.Hit(shell, Play.Player);
		// One enemy shell takes 100 − 2 = 98 health, logs one vibrate line and is destroyed, so
		// its bool test is false.
		Assert.Equal(98, GameControllerScript.maxHealth);
		Assert.Equal(1, Play.Said("vibrate"));
		Assert.False(shell);
	}

	[Fact]
	public void MachineGunsAimAndFireNearTheirTargetEveryFourteenthBulletHurts()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		GameObject post = Play.Find("MachineGun");
		// From its starting place the player is out of the gun's range, so no bullet comes in 1 s.
		// Placed 20 units along +z from the post, the player makes it turn to −z and fire.
		Engine.Run(1);
		Assert.Null(Play.Find("MachineGunBullet(Clone)"));
		Play.Player.transform.position = post.transform.position + new Vector3(0, 0, 20);
		Engine.Run(2);
		Assert.True(Vector3.Distance(post.transform.forward, new Vector3(0, 0, -1)) < 0.01f);
		Assert.NotNull(Play.Find("MachineGunBullet(Clone)"));
		Assert.NotEqual(0, Play.Said("sound: enemy machine gun"));

		// F forces fire whatever the distance.
		Play.Player.transform.position = Vector3.zero;
		Engine.Run(1);
		// Holding F fires even with the player back at the origin.
		Engine.Key(KeyCode.F, 0.3f);
		Assert.NotNull(Play.Find("MachineGunBullet(Clone)"));

		// Health is checked before each hit, so it stays 100 through hits 1 to 13, and only the
		// 14th hit takes 2, leaving 98.
		for (int i = 1; i <= 14; i++)
		{
			Assert.Equal(100, GameControllerScript.maxHealth);
			Engine.Key(KeyCode.F, 0.22f);
			Engine.Hit(Play.Find("MachineGunBullet(Clone)"), Play.Player);
		}
		Assert.Equal(98, GameControllerScript.maxHealth);
	}

	[Fact]
	public void DroneStrikeRemovesTheTargetAndReturnsTheView()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		// This touch switches to the drone camera and turns the main camera off. The health
		// background is then not drawn.
		Engine.Touch(1200, 400);
		Assert.True(Play.Find("Drone").activeInHierarchy);
		Assert.False(Play.Find("Main Camera").activeInHierarchy);
		Engine.Frame();
		Assert.False(Play.Drew("texture", "healthBG"));
		// The strike deactivates the launcher rather than removing it, and the view returns to the
		// main camera by 3.1 s.
		Engine.Touch(366, 503);
		Assert.Equal(1, Play.Said("hit: RocketLanucher"));
		Assert.False(Play.Find("RocketLanucher").activeInHierarchy);
		Assert.Equal(1, Play.Count("DroneExplosion(Clone)"));
		Engine.Run(3.1f);
		Assert.False(Play.Find("Drone").activeInHierarchy);
		Assert.True(Play.Find("Main Camera").activeInHierarchy);
		Assert.False(Play.Drew("texture", "drone"));

		// Leaving for the menu in the drone view: the next level has its drone button.
		Play.Restart();
		Engine.Key(KeyCode.Space);
		Engine.Touch(1200, 400);
		Engine.Touch(1200, 100);
		Engine.Touch(640, 280);
		Engine.Touch(560, 400);
		Engine.Touch(630, 550);
		Engine.Run(0.1f);
		Assert.True(Play.Drew("texture", "drone"));
	}

	[Fact]
	public void PlayerMachineGunFiresOneBulletPerPointThreeSeconds()
	{
		Play.Level();
		GameObject gun = Play.Find("Gun");
		// Two calls at once make one bullet and one flash, because of the 0.3 s gap. After 0.3 s a
		// third call adds a second bullet, and both are gone 0.5 s later.
		gun.Send("FireBullet", null);
		gun.Send("FireBullet", null);
		Engine.Frame();
		Assert.Equal(1, Play.Count("Bullet(Clone)"));
		Assert.Equal(1, Play.Count("GunFlash(Clone)"));
		Assert.True(Play.Find("Bullet(Clone)").rigidbody.velocity.magnitude > 0);
		Engine.Run(0.3f);
		gun.Send("FireBullet", null);
		Engine.Frame();
		Assert.Equal(2, Play.Count("Bullet(Clone)"));
		Engine.Run(0.5f);
		Assert.Equal(0, Play.Count("Bullet(Clone)"));
	}
}
