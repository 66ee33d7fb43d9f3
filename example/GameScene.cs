// Builds the Game scene: level control, scrolling scenery, bullet pool, bounds, the player, enemies and the boss, skills and the QTE.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes {
	/// <summary>
	/// Runs from the sceneLoaded handler in Boot whenever the Game scene loads. Make activates each
	/// object only after its setup lambda, so every component's Awake already sees the fields set
	/// here.
	/// </summary>
	static void BuildGame() {
		GameObject root = Obj("Game");
		// Objects under this inactive holder are templates. They never update or collide
		// themselves; only their instantiated copies or references to them are used.
		GameObject pre = Obj("Prefabs", root, false);
		Make<LevelControl>("LevelControl", root);
		// scenery: two pieces scroll left and leapfrog when one reaches the Finish mark
		GameObject piece = Obj("Piece", pre);
		piece.AddComponent<BoxCollider>();
		piece.AddComponent<ScrollMove>();
		piece.AddComponent<RefreshScene>();
		// The End child sits 20 units along the piece's x axis.
		Obj("End", piece).transform.localPosition = new Vector3(20, 0, 0);
		// SceneObj has no parent and sits at x -10. The piece template is its only entry in
		// createPrefabs.
		Make<SceneController>("SceneObj", null, s => { s.createPrefabs = new[] { piece }; s.transform.position = new Vector3(-10, 0, 0); });
		// The Finish box, tagged Finish, stands at x -31, well left of the play area.
		Box("Finish", root, new Vector3(-31, 0.25f, 0), Vector3.one).tag = "Finish";
		// The four bounds are thin boxes framing an 18 by 10 area: 1 at the top (y 4.5), 2 at the
		// bottom (y -4.5), 3 on the right (x 8.5) and 4 on the left (x -8.5).
		Bound(root, 1, new Vector3(0, 4.5f, 0), new Vector3(18, 0.2f, 1));
		Bound(root, 2, new Vector3(0, -4.5f, 0), new Vector3(18, 0.2f, 1));
		Bound(root, 3, new Vector3(8.5f, 0, 0), new Vector3(0.2f, 10, 1));
		Bound(root, 4, new Vector3(-8.5f, 0, 0), new Vector3(0.2f, 10, 1));
		// pool ids: 0-3 main gun, 10+i fuwuqi i, 20+i liaoji i, 100 enemy shot, 101 boss shot (can be shot down)
		List<BulletObject> shots = new List<BulletObject>();
		// Main gun ids 0-3 get damage 10+10*i at speed 12. For example, i=2 gives id 2 with damage
		// 30.
		for (int i = 0; i < 4; i++) shots.Add(Shot(pre, i, BulletType.Player, 10 + 10 * i, 12));
		// Each i adds two ids with damage 5+i: 10+i at speed 10 and 20+i at speed 8. For example,
		// i=4 gives ids 14 and 24, both with damage 9.
		for (int i = 0; i < 5; i++) { shots.Add(Shot(pre, 10 + i, BulletType.Player, 5 + i, 10)); shots.Add(Shot(pre, 20 + i, BulletType.Player, 5 + i, 8)); }
		shots.Add(Shot(pre, 100, BulletType.Enemy, 10, 5));
		BulletObject bossShot = Shot(pre, 101, BulletType.Enemy, 20, 4);
		// CanDestroyBullet is added to the template before the pool copies it, so every pooled
		// boss shot carries it, pointing at that template's Bullet.
		bossShot.prefab.AddComponent<CanDestroyBullet>().bullet = bossShot.prefab.GetComponent<Bullet>();
		shots.Add(bossShot);
		// BulletPool.Awake preloads copies from bulletObjects, so the array must be filled here,
		// before Make activates the object.
		Make<BulletPool>("BulletPool", root, p => p.bulletObjects = shots.ToArray());
		Make<PresentPlayer>("Player", null, p => {
			GameObject g = p.gameObject;
			g.tag = "Player";
			g.layer = LayerMask.NameToLayer("Player");
			g.transform.position = new Vector3(-5, 0, 0);
			g.AddComponent<BoxCollider>();
			g.AddComponent<Rigidbody>();
			// The player's plane data is 300 hp with one shot every 0.3 seconds.
			p.plane = new PlaneM.PlaneData { hp = 300, fireInterval = 0.3f };
			GameObject model = Obj("Model", g);
			p.normalanim = model.AddComponent<Animator>();
			model.AddComponent<ChangeMat>().renderers = new Renderer[] { model.AddComponent<MeshRenderer>() };
			model.GetComponent<ChangeMat>().material = new Material();
			Player5Animator a = model.AddComponent<Player5Animator>();
			// All three effects share the model's single ParticleSystem.
			a.firstEffect = a.secondEffect = a.thirdEffect = model.AddComponent<ParticleSystem>();
			a.rac1 = new RuntimeAnimatorController(); a.rac2 = new RuntimeAnimatorController();
			a.rac3 = new RuntimeAnimatorController(); a.rac4 = new RuntimeAnimatorController();
		});
		// The enemies have ids 201-203, hp 30 and gun 100 (the enemy shot). They are placed at x
		// 11, 15, 19 and y 2.5, 0.5, -1.5. ScrollMove is added after Make has already activated
		// them.
		for (int i = 0; i < 3; i++) Foe("Enemy" + i, 201 + i, 30, 100, new Vector3(11 + 4 * i, 2.5f - 2 * i, 0), 1).gameObject.AddComponent<ScrollMove>();
		// The boss has id 251, hp 300 and gun 101. With plane.hp 300, Enemy.Hit starts the QTE
		// once hp is above 0 and at most 60.
		Enemy boss = Foe("Boss", 251, 300, 101, new Vector3(5.5f, 0, 0), 2);
		// Enemy.Hit and Enemy.Death recognise the boss by comparing against this reference.
		Make<LevelManage>("LevelManage", root, l => l.bossPlane = boss);
		Make<SkillManage>("SkillManage", root, s => {
			s.shield = Obj("Hudun", pre);
			s.shield.AddComponent<Shield>();
			s.shield.AddComponent<playerShield>();
		});
		Make<PlaneAssetManage>("PlaneAssetManage", root, m => {
			m.bombPrefab = Box("Bomb", pre, Vector3.zero, Vector3.one * 2);
			BombTrigger b = m.bombPrefab.AddComponent<BombTrigger>();
			// The bomb template deals 50 damage, with isEnemyDam set.
			b.damage = 50;
			b.isEnemyDam = true;
		});
		// The QTE objects are built last, under the same root.
		BuildQTE(root);
	}

	static GameObject Box(string name, GameObject parent, Vector3 pos, Vector3 size) {
		GameObject g = Obj(name, parent);
		// The world position is set after Obj has parented the object, so pos is absolute, not
		// relative to the parent.
		g.transform.position = pos;
		g.AddComponent<BoxCollider>().size = size;
		return g;
	}

	static void Bound(GameObject root, int num, Vector3 pos, Vector3 size) {
		Make<ColliderBound>("Bound" + num, root, b => {
			b.num = num;
			// Every bound shares the Bound layer and is told apart only by num.
			b.gameObject.layer = LayerMask.NameToLayer("Bound");
			b.transform.position = pos;
			b.gameObject.AddComponent<BoxCollider>().size = size;
		});
	}

	static BulletObject Shot(GameObject pre, int id, BulletType type, int damage, float speed) {
		GameObject g = Box("Shot" + id, pre, Vector3.zero, new Vector3(0.4f, 0.2f, 0.2f));
		// Only player shots get the PlayerBullet layer; enemy shots keep the layer a new
		// GameObject starts with.
		if (type == BulletType.Player) g.layer = LayerMask.NameToLayer("PlayerBullet");
		Bullet b = g.AddComponent<Bullet>();
		b.bulletType = type;
		b.damage = damage;
		b.speed = speed;
		// Every shot starts with 15 hp, and the pool preloads 8 copies of each id.
		b.maxHp = b.curHp = 15;
		return new BulletObject { id = id, prefab = g, count = 8 };
	}

	public static Enemy Foe(string name, int id, int hp, int gun, Vector3 pos, float size) {
		return Make<Enemy>(name, null, e => {
			e.plane = new PlaneM.PlaneData { id = id, hp = hp, bulletID = gun, fireInterval = 1.5f };
			e.tag = "Enemy";
			e.gameObject.layer = LayerMask.NameToLayer("Enemy");
			e.transform.position = pos;
			// A 180 degree turn about y makes the enemy's transform.right point toward -x.
			e.transform.rotation = Quaternion.Euler(0, 180, 0);
			// The collider is a cube whose side is the size argument: 1 for ordinary enemies, 2
			// for the boss.
			e.gameObject.AddComponent<BoxCollider>().size = Vector3.one * size;
			e.normalanim = e.gameObject.AddComponent<Animator>();
		});
	}
}
