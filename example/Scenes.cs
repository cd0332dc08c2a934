// The game's scenes, built in code since the engine's scene files are not here: one builder for
// the menu (level 0) and one for levels 1 and 2, with only the objects that the scripts use, look
// up by name or tag, or are wired to in their public fields. Art is blank, sounds are names.
using com.unity3d.player;
using UnityEngine;

/// <summary>
/// Each builder runs from Engine.Load after every object not kept through loads is gone, so it
/// makes its level's whole set again from nothing.
/// </summary>
public static class Scenes
{
	/// <summary>Start-up: the builders, the ad activity and the ads object (once), then level 0.</summary>
	public static void Start()
	{
		Engine.Levels[0] = Menu;
		// Levels 1 and 2 share one builder and so one layout; Load indexes Levels directly, so a
		// level number with no builder here throws.
		Engine.Levels[1] = Engine.Levels[2] = Level;
		// The Android bridge's GetStatic reads a .NET static field by reflection, so a script that
		// asks the bridge for currentActivity gets this object.
		UnityPlayer.currentActivity = new UnityPlayerActivity();
		// Made before the first load so that Menu's GameObject.Find("ads") finds it when level 0
		// is built.
		new GameObject("ads").AddComponent<BaiduAdsScript>();
		Engine.Load(0);
	}

	/// <summary>
	/// Blank assets that carry only a name; Drawn prints a texture by its name, so these names are
	/// what the host shows.
	/// </summary>
	static Texture2D Art(string name) => new Texture2D { name = name };
	static AudioClip Sound(string name) => new AudioClip { name = name };

	static GUISkin Skin()
	{
		// Nine styles, each a fresh GUIStyle, so any index 0 to 8 gives a style and not null.
		var skin = new GUISkin { customStyles = new GUIStyle[9] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles[i] = new GUIStyle();
		return skin;
	}

	/// <summary>An object at x, y, z; tagged, with a collider box of the given size, and inactive (a prefab) on request.</summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = null, float size = 0, bool active = true)
	{
		var g = new GameObject(name);
		// With no tag given, the object keeps the tag a new GameObject starts with.
		g.tag = tag ?? g.tag;
		g.SetActive(active);
		g.transform.position = new Vector3(x, y, z);
		// Size 0 adds no collider, so hit or enter with such an object passes a null collider.
		if (size > 0)
			g.AddComponent<Collider>().size = size;
		return g;
	}

	/// <summary>An object whose name is its tag.</summary>
	static GameObject Tagged(string tag, float x, float z, float size = 4, bool active = true) => Make(tag, x, 0, z, tag, size, active);

	static GameObject Prefab(string name, string tag = null, bool moving = false)
	{
		// Moving prefabs get a 0.5 collider and a Rigidbody, which Engine.Frame moves by velocity
		// times the step while a copy is active.
		var g = Make(name, tag: tag, size: moving ? 0.5f : 0, active: false);
		if (moving)
			g.AddComponent<Rigidbody>();
		return g;
	}

	public static void Menu()
	{
		// One MusicOff object is shared by the menu and the background sound, so both see the same
		// object.
		var musicOff = new GameObject("MusicOff");
		var menu = new GameObject("MainMenuUI").AddComponent<MainMenuUI>();
		menu.mySkin = Skin();
		menu.leve1s = new Texture[] { Art("mission1"), Art("mission2"), Art("mission3"), Art("mission4"), Art("mission5") };
		menu.quitTexture = Art("quit");
		menu.musicOff = musicOff;
		new GameObject("BackgroundSound").AddComponent<BackgroundSound>().musicOff = musicOff;
		new GameObject("testuing").AddComponent<testuing>().obj1 = GameObject.Find("ads").GetComponent<BaiduAdsScript>();
	}

	public static void Level()
	{
		// One skin, shared by the controller, the cannon and the machine gun.
		GUISkin skin = Skin();
		var adsgm = new GameObject("adsgm");
		adsgm.AddComponent<testuingads>();
		var controller = new GameObject("GameControllerScript").AddComponent<GameControllerScript>();
		controller.guiSkin = skin;
		controller.adsgm = adsgm;
		new GameObject("HelpScreenText").AddComponent<GUITexture>().texture = Art("HelpScreen");
		new GameObject("PopupMessage").AddComponent<GUIText>();
		var mainCamera = Make("Main Camera", 0, 6, -10);
		mainCamera.AddComponent<Camera>();

		// Effects, wrecks, shells and bullets.
		Transform smallExplosion = Prefab("SmallExplosion").transform, dieEffect = Prefab("DieEffect").transform;
		Transform fireEffect = Prefab("FireEffect").transform;
		GameObject enemyShell = Prefab("EnemyShell", moving: true), machineGunBullet = Prefab("MachineGunBullet", moving: true);
		GameObject shell = Prefab("Shell", moving: true), bullet = Prefab("Bullet", moving: true);
		AudioClip explosion = Sound("explosion");
		var enemyHit = enemyShell.AddComponent<EnemyBulletCollision>();
		enemyHit.explosionSound = explosion;
		enemyHit.dieEffectsPrefab = dieEffect;
		enemyHit.smallExplosion = smallExplosion;
		var machineGunHit = machineGunBullet.AddComponent<MachineGunBulletCollision>();
		machineGunHit.dieEffectsPrefab = dieEffect;
		machineGunHit.sparkEffect = Prefab("Spark").transform;
		shell.AddComponent<CannonBullet>().bulletspeed = 50;
		var shellHit = shell.AddComponent<CannonBulletCollision>();
		shellHit.explosionSound = explosion;
		shellHit.dieEffectsPrefab = dieEffect;
		shellHit.smallExplosion = smallExplosion;
		shellHit.fireEffect = fireEffect;
		// Wrecks are inactive prefabs tagged for the kind of target they replace; the machine-gun
		// wreck keeps the default tag.
		shellHit.cannonlDestroy = Prefab("CannonWreck", "CannonDestroy");
		shellHit.oilTankerDestroyed = Prefab("OilTankerWreck", "OilTankerDestroy");
		shellHit.rocketLanucherDestroy = Prefab("RocketLanucherWreck", "RocketDestroy");
		shellHit.destroyMachine = Prefab("MachineGunWreck");

		// The player's tank, its turret and gun, the two joysticks.
		var player = Make("Player Tank", tag: "Player", size: 4);
		var moveStick = new GameObject("MoveJoystick").AddComponent<Joystick>();
		// Zones count from the screen's bottom left, and the host's touch y counts from the top:
		// "touch 100 600" lands at (100, 120), inside this zone, and reads as (-0.33, -0.2).
		moveStick.touchZone = new Rect(0, 0, 300, 300);
		var turretStick = new GameObject("TurretJoystick").AddComponent<Joystick>();
		// The turret stick spans x 490 to 790; a touch outside both zones moves neither.
		turretStick.touchZone = new Rect(490, 0, 300, 300);
		var drive = player.AddComponent<FirstPersonControl>();
		drive.moveJoystick = moveStick;
		var pickUp = player.AddComponent<PlayerPickUp>();
		var healthBar = player.AddComponent<HealthBarScript>();
		healthBar.clockBG = Art("healthBG");
		healthBar.clockFG = Art("healthFG");
		var fuelBar = player.AddComponent<FuelBarScript>();
		fuelBar.clockBG = Art("fuelBG");
		fuelBar.clockFG = Art("fuelFG");
		// The fuel bar reads the drive script it is given here.
		fuelBar.scriptObject = drive;

		// The turret model's z axis points up and its -x axis forward.
		var turret = Make("Turret", 0, 1.5f, 0);
		turret.transform.rotation = Quaternion.Euler(-90, 90, 0);
		turret.transform.parent = player.transform;
		turret.AddComponent<AudioSource>();
		var turretMove = turret.AddComponent<TurretMove>();
		turretMove.playerTurret = turret;
		turretMove.rotateJoystick = turretStick;
		// Both muzzles sit 3 units ahead of the turret and become its children.
		foreach (string muzzle in new[] { "TurretParticlePos", "TurrePosition" })
			Make(muzzle, 0, 1.5f, 3).transform.parent = turret.transform;
		// The cannon fires from the muzzle, whose z axis is the barrel's.
		GameObject muzzleObject = GameObject.Find("TurretParticlePos");
		muzzleObject.AddComponent<AudioSource>();
		var cannon = muzzleObject.AddComponent<TurretPosition>();
		cannon.Shot = Sound("cannon shot");
		cannon.bullet = shell.transform;
		cannon.tankCannonParticle = Prefab("CannonFlash").transform;
		cannon.guiSkin = skin;
		var rocket = turret.AddComponent<TurretScript>();
		// The shell prefab serves both the cannon and this script; it has a Rigidbody because it
		// was made as a moving prefab.
		rocket.bullet = shell.rigidbody;
		rocket.bulletSound = Sound("rocket");
		rocket.cannonBulletRotation = Quaternion.identity;
		rocket.tankCannonParticle = cannon.tankCannonParticle;
		var gun = Make("Gun", 0.5f, 2, 0);
		gun.transform.rotation = turret.transform.rotation;
		gun.transform.parent = turret.transform;
		Make("GunPaticlePosition", 0.5f, 2, 2).transform.parent = gun.transform;

		// The drone: a camera high above the field, looking down.
		var drone = Make("Drone", 0, 100, 30, active: false);
		// An x turn of 90 takes the forward axis (0, 0, 1) to (0, -1, 0), straight down.
		drone.transform.rotation = Quaternion.Euler(90, 0, 0);
		var droneMoving = drone.AddComponent<DroneMoveing>();
		droneMoving.gamePlayCamObj = drone;
		droneMoving.gamePlayCam = drone.AddComponent<Camera>();
		droneMoving.defaultCam = mainCamera;
		var strike = drone.AddComponent<Drone>();
		strike.SDroneMoving = droneMoving;
		strike.droneExplosion = Prefab("DroneExplosion");

		var machineGun = gun.AddComponent<GunScript>();
		machineGun.bullet = bullet.rigidbody;
		machineGun.gunPosition = gun.transform;
		machineGun.bulletSound = Sound("machine gun");
		machineGun.machineGunParticle = Prefab("GunFlash").transform;
		machineGun.guiSkin = skin;
		machineGun.DroneCameraObj = drone;
		machineGun.defaultCam = mainCamera;
		// The drone script and the machine gun each hold the other.
		strike.SGunScript = machineGun;

		// Enemy tanks round the player, 30 units off; 4 to 12 wait for their triggers.
		for (int i = 1; i <= 12; i++)
		{
			// Twelve tanks 30 degrees apart: i = 3 puts a tank at (30, 0) and i = 12 at (0, 30).
			float angle = i * System.MathF.PI / 6;
			var tank = Tagged("Enemy" + i, 30 * System.MathF.Sin(angle), 30 * System.MathF.Cos(angle), active: i <= 3);
			var enemy = tank.AddComponent<EnemyScript>();
			// Each tank gets a NavMeshAgent with the player as its target.
			enemy.navObj = tank.AddComponent<NavMeshAgent>();
			enemy.navTarget = player;
			enemy.bullet = enemyShell.rigidbody;
			enemy.enemyTurretPosition = tank.transform;
			enemy.bulletSound = Sound("enemy fire");
			var aim = tank.AddComponent<TargetEnemyTank>();
			aim.target = player.transform;
			aim.speed = 1;
			// PlayerPickUp must have a public field enemyTank4 to enemyTank12; GetField gives null
			// for any name it lacks.
			if (i >= 4)
				typeof(PlayerPickUp).GetField("enemyTank" + i).SetValue(pickUp, tank);
		}

		// Machine guns 40 units off, each with the marker where its wreck goes.
		for (int i = 1; i <= 8; i++)
		{
			// Eight posts 45 degrees apart, turned 0.3 radians off the tank ring: i = 1 gives
			// about (35.4, 18.7).
			float angle = i * System.MathF.PI / 4 + 0.3f, x = 40 * System.MathF.Sin(angle), z = 40 * System.MathF.Cos(angle);
			// The first post is named MachineGun and the rest MachineGun2 to MachineGun8, each
			// name doubling as its tag.
			var post = Tagged(i == 1 ? "MachineGun" : "MachineGun" + i, x, z, 2);
			post.AddComponent<AudioSource>();
			var gunner = post.AddComponent<MachineGunScript>();
			gunner.target = player.transform;
			// Both the fire position and the fire rotation come from the post itself.
			gunner.bulletPosition = gunner.bulletRotation = post.transform;
			gunner.bullet = machineGunBullet;
			gunner.machineGunSound = Sound("enemy machine gun");
			gunner.speed = 2;
			Tagged("MachBox" + i, x, z, 0);
		}

		// Cannons and the launcher get the default collider of size 4.
		shellHit.normalCannon1 = Tagged("CannonNormal1", -45, 17);
		shellHit.normalCannon2 = Tagged("CannonNormal2", -57, 17);
		shellHit.normalCannon3 = Tagged("CannonNormal3", -47, 36);
		shellHit.normalCannon4 = Tagged("CannonNormal4", -58, 40);
		shellHit.rocketLanucherNormal = Tagged("RocketLanucher", -44, 7);
		// The launcher's parts sit at its own spot and become its children.
		foreach (string part in new[] { "pac_3_lau0", "pac_3_laun", "window" })
			Make(part, -44, 0, 7).transform.parent = shellHit.rocketLanucherNormal.transform;
		// x, z pairs, one per tanker: tanker i takes entries 2i - 2 and 2i - 1, so tanker 1 stands
		// at (9, 69).
		float[] tankers = { 9, 69, 31, 69, 94, 63, 109, 63, 94, 75, 109, 75, 94, 87, 109, 87, 94, 99, 109, 99, 94, 50.5f, 109, 50.5f };
		for (int i = 1; i <= 12; i++)
			Tagged("OilTanker" + i, tankers[2 * i - 2], tankers[2 * i - 1]);
		shellHit.oilTanker1 = GameObject.Find("OilTanker1");
		shellHit.oilTanker2 = GameObject.Find("OilTanker2");

		// Obstacles below the field, triggers and pickups behind the player.
		string[] obstacles = { "Terrain", "Boundry", "WoddenHouse", "Fench", "Tower", "BrickBlock", "Help", "Container", "Box", "Camp", "Tent", "SignalStop", "Factory", "GraveYard", "WreckedBuilding" };
		// Ten units apart along x: Terrain at 0, WreckedBuilding at 140; each is tagged with its
		// own name.
		for (int i = 0; i < obstacles.Length; i++)
			Make(obstacles[i], i * 10, -50, 0, obstacles[i], 1);
		Make("TunnelCollider", 0, 0, -60, size: 4);
		// Untagged trigger boxes in a row at z -30: Tank4Collider at x -21 up to Tank12Collider at
		// x 27.
		for (int i = 4; i <= 12; i++)
			Make("Tank" + i + "Collider", i * 6 - 45, 0, -30, size: 4);
		// Each pickup's x is the length of its name: 7, 10 and 11.
		foreach (string pickup in new[] { "OilDrum", "AmmoPickup", "PowerPickup" })
			Make(pickup, pickup.Length, 0, -15, pickup, 1);
	}
}
