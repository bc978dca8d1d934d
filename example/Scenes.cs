// The host's part: the game's scenes, built in code from the scripts of src/, as the Unity editor's scenes
// would hold them. Textures and prefabs are plain named placeholders: the art is missing.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>Registers the scenes in build order.</summary>
	public static void Register() {
		// List order is the build index: Engine.Load sets loadedLevel to the position it finds, so
		// Title is 0, Level_1 is 1, Finish 2 and Credits 3. Each build method creates its scene's
		// objects when that scene loads.
		Application.scenes.Add(("Title", Title));
		Application.scenes.Add(("Level_1", Level1));
		Application.scenes.Add(("Finish", Finish));
		Application.scenes.Add(("Credits", Credits));
	}

	/// <summary>
	/// The position is set before the parent, and the parent setter keeps the world position, so x
	/// and y are world coordinates, not offsets. A child made at (0.5, 0.2) under a player at (3,
	/// 0) would sit 2.5 to the player's left.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null, float z = 0) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// The setter runs right after AddComponent and before any frame, so Awake and Start already
	/// see the values it assigns.
	/// </summary>
	static T Add<T>(this GameObject go, Action<T> set = null) where T : Component, new() {
		var c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	static GameObject Box(this GameObject go, float width, float height, bool trigger = false) {
		go.Add<Collider2D>(c => { c.size = new Vector2(width, height); c.isTrigger = trigger; });
		return go;
	}

	static GameObject Box3D(this GameObject go, float width, float height, bool trigger = false) {
		go.Add<Collider>(c => { c.size = new Vector3(width, height, 1); c.isTrigger = trigger; });
		return go;
	}

	/// <summary>
	/// Taken out of Engine.objects together with its children, the object gets no messages and no
	/// contacts but can still be copied by Instantiate. Its children must exist before this call,
	/// as only those present are removed.
	/// </summary>
	static GameObject Prefab(GameObject go) {
		Engine.KeepOut(go);
		return go;
	}

	static Camera MainCamera(float x, float y) {
		// Ten units back on z and tagged MainCamera, the tag Unity's Camera.main looks for.
		var cam = Make("Main Camera", x, y, null, -10);
		cam.tag = "MainCamera";
		return cam.Add<Camera>();
	}

	static void Title() {
		MainCamera(0, 0);
		Make("Title").Add<StartGame>();
		Make("Music").Add<DONTDELETE>();
		Make("Start Button", 0, -2).Box(4, 1).Add<Mouse>(m => {
			m.cursorTextureStart = new Texture2D("cursorStart");
			m.cursorTexture = new Texture2D("cursorHover");
			m.cursorTextureExit = new Texture2D("cursorExit");
		});
	}

	static void Level1() {
		// Ground, platform and lift share layer 8, and 1 << 8 = 256 is the mask for that layer
		// given to CharacterControl as whatIsGround.
		const int groundLayer = 8;
		var cam = MainCamera(0, 0);
		// Both a 2D and a 3D box, so 2D bodies and the 3D crate can both rest on it. Its top at y
		// -0.5 meets the bottom of the 1-unit player and the 1-unit crate, both centred at y 0.
		var ground = Make("Ground", 30, -1).Box(80, 1).Box3D(80, 1);
		ground.layer = groundLayer;
		Make("Block", 30, -4).Box(80, 1, true).Add<Block>();
		var spawn = Make("SpawnPoint");

		var player = Make("Player").Box(1, 1);
		player.tag = "Player";
		player.Add<Rigidbody2D>();
		player.Add<Animator>();
		// At -0.5 the ground check sits at the bottom edge of the player's 1-unit box.
		var feet = Make("GroundCheck", 0, -0.5f, player.transform);
		var shield = Make("Shield", 0, 0, player.transform).Box(2.5f, 2.5f, true);
		var gun = Make("Gun", 0.5f, 0.2f, player.transform);
		var tele = Make("Tele", 0, 1, player.transform);
		Make("Arm", 0.3f, 0.2f, player.transform).Add<Arm>();
		Make("Hand", 0.5f, 0.2f, player.transform).Add<GunControl>(g => g.gun = gun.transform);
		Make("Fire", 0.5f, 0.5f, player.transform).Add<Fire>();
		gun.Add<Gun>(g => {
			// The shot is taken out of the scene and only its copies take part; the Rigidbody
			// added next still belongs to the template.
			g.prefab = Prefab(Make("Shot").Box3D(0.2f, 0.2f));
			g.prefab.Add<Rigidbody>();
			g.bulletSpeed = 500;
			g.shootCount = 1;
			g.shootCount1 = 1;
		});
		player.Add<CharacterControl>(c => {
			c.groundCheck = feet.transform;
			c.whatIsGround = 1 << groundLayer;
			c.spawnPoint = spawn.transform;
			c.jumpForce = 300;
		});
		player.Add<ShieldEnergy>(s => {
			s.healthSlider = Make("EnergyBar").Add<Slider>();
			s.timerSlider = Make("ShieldTimer").Add<Slider>();
			s.shield = shield;
		});
		player.Add<AbilityChange>(a => { a.gun = gun; a.tele = tele; a.shield = shield; });
		Make("Icons").Add<FadeOut>(f => {
			f.imageOne = Make("GunIcon").Add<Image>();
			f.imageTwo = Make("TeleIcon").Add<Image>();
			f.imageThree = Make("ShieldIcon").Add<Image>();
		});

		Make("MoveHint", 1.5f, 0).Box(1, 2, true).Add<MoveTutorial>(m => m.moveTutorial = Make("MoveText", 1.5f, 2));
		Make("GunPickup", 3, -0.25f).Box(0.5f, 0.5f).Add<PickUp>(p => p.gun = gun);
		var telePickup = Make("TelePickup", 4, -0.25f).Box(0.5f, 0.5f);
		telePickup.Add<PickUp2>(p => p.tele = tele);
		Make("ShieldPickup", 5, -0.25f).Box(0.5f, 0.5f).Add<PickUp3>(p => p.shield = shield);
		Make("GunRack", 6.5f, 0).Box(1, 2, true).Add<Shoot>(s => { s.gun = Make("Gun1", 6, 2); s.gun2 = Make("Gun2", 7, 2); });
		Make("CheckPoint", 8, 0).Box(1, 2, true).Add<CheckPoint>(c => c.spawnPoint = spawn.transform);

		// Kinematic, so Engine.Step neither drops nor moves it.
		var box = Make("Box", 2, 3).Box(1, 1);
		box.tag = "canMove";
		box.Add<Rigidbody2D>(r => r.isKinematic = true);
		box.Add<MoveObjects>(m => m.@object = telePickup);
		var bridge = Make("Bridge", 4, 4.5f);
		// An inactive object gets no messages and no contacts until something activates it.
		bridge.SetActive(false);
		Make("Block2", 4, 3).Box(1, 1, true).Add<Block2>(b => b.b = bridge);
		Make("Trap", 6, 3).Box(1, 1, true).Add<Trap>(t => {
			t.top = new[] { Make("TopJaw1", 5.5f, 4.5f), Make("TopJaw2", 6.5f, 4.5f) };
			t.bot = new[] { Make("BottomJaw1", 5.5f, 1.5f), Make("BottomJaw2", 6.5f, 1.5f) };
			t.speed = 1;
		});
		Make("Trap1", 8, 3).Box(1, 1, true).Add<Trap1>(t => { t.bot = Make("TrapDoor", 8, 1.5f); t.speed = 1; });

		// Made before the bullet that refers to it. Both are templates kept outside the scene.
		var effect = Prefab(Make("Effect"));
		effect.Add<DestroyInSecond>();
		var bullet = Prefab(Make("Bullet").Box(0.3f, 0.3f));
		bullet.Add<Rigidbody2D>(r => r.isKinematic = true);
		bullet.Add<BulletMove>(b => { b.bulletSpeed = 5; b.effect = effect; });
		var firePoint = Make("FirePoint", 10, 2);
		firePoint.Add<FirePoint>(f => { f.firePoint = firePoint.transform; f.bullet = bullet.transform; f.pokeForce = 100; });

		// A trigger box, so touching it sends OnTrigger messages rather than OnCollision ones.
		var enemyBullet = Prefab(Make("EnemyBullet").Box(0.3f, 0.3f, true));
		enemyBullet.tag = "Bullet";
		enemyBullet.Add<Rigidbody2D>(r => r.isKinematic = true);
		enemyBullet.Add<NewBehaviourScript>(n => n.speed = 2);
		// Boxes in both worlds, so it takes part in 2D contacts and in 3D raycasts.
		var enemy = Make("Enemy", 14, 2).Box(1, 1).Box3D(1, 1);
		enemy.tag = "Enemy";
		enemy.Add<Rigidbody>(r => r.isKinematic = true);
		enemy.Add<EnemyAttack>(a => { a.buulet = enemyBullet; a.shootTimer = 2; });
		Make("Arrow", 14, 3.5f).Add<ArrowDestroy>(a => a.gameObj = enemy);
		Make("Biter", 17, 0).Box(2, 2, true).Add<EnemyMeleeAttack>();
		Make("Spikes", 20, -0.25f).Box(1, 0.5f, true).Add<PlayerRespawing>(p => { p.player = player; p.spawnpoint = spawn.transform; });

		Make("Laser", 22, 3).Add<LaserScript>(l => {
			l.laserStart = Prefab(Make("LaserStart"));
			l.laserMiddle = Prefab(Make("LaserMiddle"));
			l.laserEnd = Prefab(Make("LaserEnd"));
		});
		Make("Wall", 27, 3).Box(1, 3);
		var crate = Make("Crate", 24, 0).Box3D(1, 1);
		crate.Add<Rigidbody>();
		crate.Add<Movement>(m => { m.playerSpeed = 3; m.jumpSpeed = 4; });

		var platform = Make("Platform", 30, -0.25f).Box(2, 0.5f);
		platform.Add<PlatMover>(p => { p.maxAmount = 3; p.step = 0.05f; });
		var lift = Make("Lift", 38, -0.25f).Box(2, 0.5f);
		lift.Add<PlatMoverReverse>(m => { m.minAmount = 3; m.step = 0.05f; });
		// The chained assignments give both movers the same tag and the ground layer, so a mask of
		// 1 << 8 matches them too.
		platform.tag = lift.tag = "moving platform";
		platform.layer = lift.layer = groundLayer;
		Make("SpinLeft", 42, 3).Add<Autorrotate>(r => { r.left = true; r.rotateSpeed = 90; });
		Make("SpinRight", 43, 3).Add<Autorrotate>(r => r.rotateSpeed = 90);
		Make("Coin", 44, 1).Add<Coin>();
		Make("Balloon", 45, -3).Add<Other>(o => o.max = 1);
		Make("Marker", 0, 4.5f).Add<LockPosition>(l => l.@lock = player.transform);
		Make("NoEntry", 48, 0).Box(1, 2, true).Add<NoEntry>(n => n.stop = Make("Barrier", 49, 0));
		Make("Exit", 52, 0).Box(1, 2, true).Add<ChangeScene>(c => c.sceneName = "Finish");

		cam.gameObject.Add<CameraMove>(m => { m.minXandY = new Vector2(0, 0); m.maxXandY = new Vector2(50, 3); });
		// A second camera, not tagged MainCamera, placed at z -3 and following the player.
		Make("Follow Camera", 0, 3, null, -3).Add<Camera>().gameObject.Add<CameraFollow>(f => f.target = player.transform);
		var manager = Make("GameManager");
		manager.Add<Rstart>();
		manager.Add<PauseGame>();
		manager.Add<MouseInScreen>();
	}

	static void Finish() {
		Make("LevelFinish").Add<LevelFinish>(l => {
			l.left = Make("LeftBar").Add<Scrollbar>();
			l.right = Make("RightBar").Add<Scrollbar>();
			l.text = Make("Text").Add<Slider>();
			l.levelName = "Credits";
		});
	}

	static void Credits() {
		Make("Credits", 0, -5).Add<CreditsUI>(c => { c.speed = 2; c.top = Make("Top", 0, 5).transform; c.down = Make("Bottom", 0, -5).transform; });
		Make("Menu").Add<Pause>();
	}
}
