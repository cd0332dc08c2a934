/*
 * Covers level 1's flow: the help screen on early loads, pausing, mission messages, completion and
 * failure. Targets are destroyed either through Play.Shoot or by setting GameControllerScript's
 * static counters directly. Trigger zones are entered with Engine.Enter, and Touch coordinates
 * press the pause, restart, menu and next-level buttons.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void HelpScreenOnTheFirstTwoLoadsOfLevelOneOnly()
	{
		Play.Level();
		// The help screen covers the whole 1280×720 screen, and "Help Show" counts level 1 loads:
		// 1, then 2, then no screen on the third.
		Assert.Equal(new Rect(0, 0, 1280, 720), Play.Drawn("HelpScreen").rect);
		Assert.Equal(1, PlayerPrefs.GetInt("Help Show"));
		Assert.False(Play.Drew("texture", "pauseBtn 1"));
		Engine.Key(KeyCode.Space);
		Engine.Frame();
		Assert.False(Play.Drew("texture", "HelpScreen"));
		Assert.True(Play.Drew("texture", "pauseBtn 1"));

		Play.Restart();
		Assert.True(Play.Drew("texture", "HelpScreen"));
		Assert.Equal(2, PlayerPrefs.GetInt("Help Show"));
		Play.Restart();
		Assert.False(Play.Drew("texture", "HelpScreen"));
		Assert.False(GameControllerScript.isHelpScreenEnabled);

		// Even with the count back at 0, level 2 shows no help screen.
		PlayerPrefs.SetInt("Help Show", 0);
		Application.LoadLevel(2);
		Engine.Run(0.1f);
		Assert.False(Play.Drew("texture", "HelpScreen"));
		Assert.False(GameControllerScript.isHelpScreenEnabled);
	}

	[Fact]
	public void PauseShowsStatusAndAdThenRestartsOrLeaves()
	{
		Play.Level();
		Play.Shoot("Enemy1");
		Play.Pause();
		Engine.Frame();
		Assert.True(GameControllerScript.isPause);
		Assert.Equal(1, Play.Said("ad: interstitial shown"));
		Assert.True(Play.Drew("texture", "pauseMenu"));
		// The pause screen lists tanks destroyed against the 7 of level 1.
		Assert.Contains(Engine.Drawn, d => d.kind == "label" && d.text.Contains("摧毁敌人的坦克  (1 / 7)"));
		Engine.Key(KeyCode.Escape);
		Assert.False(GameControllerScript.isPause);
		// Escape reopens the pause, and within 0.6 s the interstitial is shown a second time.
		// Touching the middle of the screen resumes play.
		Engine.Key(KeyCode.Escape);
		Engine.Run(0.6f);
		Assert.Equal(2, Play.Said("ad: interstitial shown"));
		Engine.Touch(640, 360);
		Assert.False(GameControllerScript.isPause);

		Play.Pause();
		// Restart reloads level 1, giving a second load line, and resets the tank count to 0 and
		// the rounds to 25.
		Engine.Touch(640, 200);
		Engine.Frame();
		Assert.Equal(2, Play.Said("load level 1"));
		Assert.Equal(0, GameControllerScript.tankDestroyedCount);
		Assert.Equal(25, GameControllerScript.cannonRocket);
		Play.Pause();
		// This button leaves for the menu, level 0.
		Engine.Touch(640, 280);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MissionMessagesFollowTanks()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		GUIText popup = Play.Find("PopupMessage").guiText;
		Assert.Equal("破坏 7 你周围的敌人的坦克.", popup.text);
		Assert.False(Play.Find("Enemy4").activeInHierarchy);
		// Entering this zone brings Enemy4 into play.
		Engine.Enter(Play.Player, Play.Find("Tank4Collider"));
		Assert.Equal("1 更多的敌人坦克在行动。", popup.text);
		Assert.True(Play.Find("Enemy4").activeInHierarchy);
		Play.Shoot("Enemy1");
		Assert.Equal("好球。 1比较下来, 6 坦克去.", popup.text);
		Play.Shoot("Enemy2");
		Assert.Equal("做得好。现在 5 坦克离开了。带他们出去。 ", popup.text);
	}

	[Fact]
	public void LevelOneCompletesWithXpAndOpensLevelTwo()
	{
		Play.Level();
		PlayerPrefs.SetInt("XPPoint", 100);
		for (int i = 4; i <= 7; i++)
			Engine.Enter(Play.Player, Play.Find("Tank" + i + "Collider"));
		foreach (string target in new[] { "Enemy1", "Enemy2", "Enemy3", "Enemy4", "Enemy5", "Enemy6", "Enemy7", "MachineGun", "MachineGun2",
			"OilTanker1", "OilTanker2", "CannonNormal1", "CannonNormal2", "CannonNormal3", "CannonNormal4", "RocketLanucher", "RocketLanucher", "RocketLanucher" })
			Play.Shoot(target);
		Engine.Frame();
		Assert.False(Play.Drew("label", "任务完成 "));
		Engine.Enter(Play.Player, Play.Find("TunnelCollider"));
		Assert.True(Play.Drew("label", "任务完成 "));
		Assert.Equal(1, Play.Said("ad: interstitial shown"));
		// 197 = 100 + 7 tanks × 5 + 2 machine guns × 3 + 2 tankers × 3 + 4 cannons × 5 + 3
		// launcher hits × 10.
		Assert.Equal(100 + 7 * 5 + 2 * 3 + 2 * 3 + 4 * 5 + 3 * 10, PlayerPrefs.GetInt("XPPoint"));
		Engine.Run(1);
		// A second later the XP is still 197, so it was added only once.
		Assert.Equal(197, PlayerPrefs.GetInt("XPPoint"));

		// Next level stores LevelSel 2, loads level 2 and resets the counters.
		Engine.Touch(800, 580);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelSel"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, GameControllerScript.tankDestroyedCount);
	}

	[Fact]
	public void MissionCompletesOnlyOnExactCountsAndTheTunnel()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		// The counts must match exactly, so 8 tanks out of 7 does not complete the mission, and
		// the tunnel flag stays false.
		GameControllerScript.oilTankerDestroyedCount = 2;
		GameControllerScript.cannonGunDestroyedCount = 4;
		GameControllerScript.machineGunDestroyedCount = 2;
		GameControllerScript.isRocketLanucherDestroyed = true;
		GameControllerScript.tankDestroyedCount = 8;
		Engine.Enter(Play.Player, Play.Find("TunnelCollider"));
		Assert.False(GameControllerScript.isTunnelCollider);
		// Correcting the count is not enough: completion also needs the tunnel to be entered
		// again.
		GameControllerScript.tankDestroyedCount = 7;
		Engine.Frame();
		Assert.False(Play.Drew("label", "任务完成 "));
		Engine.Enter(Play.Player, Play.Find("TunnelCollider"));
		Assert.True(Play.Drew("label", "任务完成 "));
		Assert.True(Play.Drew("label", "下一级"));

		// Level 2: 12 tanks, 8 machine guns, 10 tankers; no next level.
		Engine.Touch(470, 580);
		Application.LoadLevel(2);
		Engine.Frame();
		// These are level 2's targets, and its completion screen has no next-level label.
		GameControllerScript.oilTankerDestroyedCount = 10;
		GameControllerScript.machineGunDestroyedCount = 8;
		GameControllerScript.tankDestroyedCount = 12;
		Engine.Enter(Play.Player, Play.Find("TunnelCollider"));
		Assert.True(Play.Drew("label", "任务完成 "));
		Assert.False(Play.Drew("label", "下一级"));
	}

	[Fact]
	public void NoHealthLeftFailsTheMissionAndRestartRestoresIt()
	{
		Play.Level();
		Engine.Key(KeyCode.Space);
		// With 2 health, one enemy shell (2 damage) leaves 0. The player tank is removed and the
		// failure label shows. The button at 800,580 then restarts level 1, restoring 100 health
		// and the tank.
		GameControllerScript.maxHealth = 2;
		Engine.Hit(Play.EnemyShell(), Play.Player);
		Assert.True(EnemyBulletCollision.isPlayerDestroyed);
		Assert.Null(Play.Find("Player Tank"));
		Assert.True(Play.Drew("label", "任务失败 "));
		Engine.Touch(800, 580);
		Engine.Frame();
		Assert.Equal(2, Play.Said("load level 1"));
		Assert.False(EnemyBulletCollision.isPlayerDestroyed);
		Assert.Equal(100, GameControllerScript.maxHealth);
		Assert.NotNull(Play.Find("Player Tank"));
	}
}
