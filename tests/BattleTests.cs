// Tests of flying by remote inside the bounds, and the weapons (pool, Laser, Explosion, bombs, TNT, shootable and falling shots) in a loaded Game scene.
using UnityEngine;
using Xunit;

/// <summary>
/// The tests load the Game scene through Game() and build foes, weapons or pooled shots with Scenes
/// helpers. They step frames with Kit and check hp, positions and whether objects survive. Foe(id,
/// x) names an enemy "T"+id, which starts at 100 hp, and the id picks its behaviour: 201 dies to a
/// bomb and blocks a penetrating beam. All frame counts fit a 0.02 s step: five frames reach the
/// laser's 0.1 s interval and ten give 0.2 s of UV scrolling.
/// </summary>
public class BattleTests {
	// test targets sit at y 50, away from the stage's own planes and shots
	static Vector3 At(float x) { return new Vector3(x, 50, 0); }

	static Enemy Foe(int id, float x, float size = 1) {
		return Scenes.Foe("T" + id, id, 100, 100, At(x), size);
	}

	static void Game() {
		// This static is reset before Kit.Load so that every test loads with the same value,
		// whatever an earlier test left.
		GameData.guanID = 0;
		Kit.Load("Game");
	}

	[Fact]
	public void FlyByRemoteInsideBounds() {
		Game();
		Transform p = PresentPlayer._Instance.transform;
		// Back then up lifts the player above 0.5 within 10 frames. Release must stop it, so y is
		// unchanged 5 frames later.
		Kit.Keys("back", "up", "wait 10");
		float y = p.position.y;
		Assert.True(y > 0.5f);
		Kit.Keys("release", "wait 5");
		Assert.Equal(y, p.position.y, 3);
		// Against the top edge y settles between 3.85 and 4.05 with collider 1. The left edge
		// gives 4 near x -7.95, and moving down away gives 0.
		Kit.Keys("up", "wait 100");
		Assert.Equal(1, PresentPlayer._Instance.collider);
		Assert.InRange(p.position.y, 3.85f, 4.05f);
		Kit.Keys("release", "left", "wait 150");
		Assert.Equal(4, PresentPlayer._Instance.collider);
		Assert.InRange(p.position.x, -8.05f, -7.85f);
		Kit.Keys("release", "down", "wait 10", "release");
		Assert.Equal(0, PresentPlayer._Instance.collider);
	}

	[Fact]
	public void PooledShotsHitPlanes() {
		Game();
		PlaneM boss = LevelManage._instance.bossPlane;
		// The type-0 shot leaves the boss at 290 within 2 frames and goes inactive, so the next
		// GetBullet(0) returns that same object.
		GameObject shot = BulletPool.Instance.GetBullet(0, boss.transform.position + Vector3.left * 1.3f, Quaternion.identity);
		Kit.Frames(2);
		Assert.Equal(290, boss.hp);
		Assert.False(shot.activeSelf);
		Assert.Same(shot, BulletPool.Instance.GetBullet(0, new Vector3(9.9f, -3, 0), Quaternion.identity));
		Kit.Frames(1);
		Assert.False(shot.activeSelf);
		PresentPlayer player = PresentPlayer._Instance;
		// Type 100, turned 180 degrees about y and 0.6 right of the player, likewise leaves the
		// player at 290.
		BulletPool.Instance.GetBullet(100, player.transform.position + Vector3.right * 0.6f, Quaternion.Euler(0, 180, 0));
		Kit.Frames(2);
		Assert.Equal(290, player.hp);
	}

	static Laser Beam(bool penetrate) {
		return Scenes.Make<Laser>("Beam", null, l => {
			l.transform.position = At(0);
			l.bulletType = BulletType.Player;
			l.damage = 10;
			l.damageInterval = 0.1f;
			l.maxDistance = 15;
			l.collisonLength = 0.2f;
			l.isPenetrate = penetrate;
			l.uvTransforms = new[] { Scenes.Obj("Uv", l.gameObject).transform };
		});
	}

	[Fact]
	public void Laser_PlainAndPenetrating() {
		Game();
		// A plain beam from x 0 hurts only a at 2. It hits on the first frame, then not again
		// until the 0.1 s interval, which 2 more frames don't reach.
		Enemy a = Foe(202, 2), b = Foe(203, 4), c = Foe(204, 8);
		Laser plain = Beam(false);
		Kit.Frames(1);
		Assert.Equal(new[] { 90, 100 }, new[] { a.hp, b.hp });
		Kit.Frames(2);
		Assert.Equal(90, a.hp);
		Kit.Frames(10);
		Assert.True(a.hp < 90 && b.hp == 100);
		Object.Destroy(plain.gameObject);
		Kit.Frames(1);
		int ha = a.hp;
		GameObject wall = Scenes.Obj("Wall");
		// This Bound box at x 6 stops the penetrating beam before c at 8. It also sets the beam's
		// x scale to 5.5, which is 6 less half the unit box.
		wall.layer = LayerMask.NameToLayer("Bound");
		wall.AddComponent<BoxCollider>().transform.position = At(6);
		Laser beam = Beam(true);
		Kit.Frames(1);
		Assert.Equal(new[] { ha - 10, 90, 100 }, new[] { a.hp, b.hp, c.hp });
		Assert.Equal(5.5f, beam.transform.localScale.x, 3);
		LevelControl._Instance.isPause = true;
		Kit.Frames(20);
		Assert.Equal(90, b.hp);
		LevelControl._Instance.isPause = false;
		// Foe 201 at x 1 blocks even a penetrating beam: b stays at 90, and the scale drops to
		// 0.5, that foe's near face.
		Enemy stop = Foe(201, 1);
		Kit.Frames(10);
		Assert.True(b.hp == 90 && stop.hp < 100);
		Assert.Equal(0.5f, beam.transform.localScale.x, 3);
	}

	[Fact]
	public void Explosion_OnceAndByInterval() {
		Game();
		Enemy a = Foe(251, 1), b = Foe(252, 11);
		// Radius 1 from x 0 reaches a's box at 0.5, and Once hits it a single time. Burn hits b
		// four times, so 100 − 4 × 10 = 60.
		Scenes.Make<Explosion>("Once", null, x => { x.transform.position = At(0); x.bulletType = BulletType.Player; x.damage = 10; x.radius = 1; x.isDisposable = true; });
		Scenes.Make<Explosion>("Burn", null, x => { x.transform.position = At(10); x.bulletType = BulletType.Player; x.damage = 10; x.radius = 1; x.duration = 1; x.damageInterval = 0.3f; });
		Kit.Frames(60);
		Assert.Equal(new[] { 90, 60 }, new[] { a.hp, b.hp });
	}

	[Fact]
	public void Bombs_TntAndShotsThatFall() {
		Game();
		Enemy minion = Foe(201, 0), boss = Foe(251, 0), e250 = Foe(250, 0), e300 = Foe(300, 0);
		GameObject rock = Scenes.Obj("Rock");
		Scenes.Obj("Gear", rock).AddComponent<DestroyGear>().rootTransform = rock.transform;
		rock.transform.GetChild(0).gameObject.AddComponent<BoxCollider>();
		rock.transform.GetChild(0).tag = "Obstacle";
		rock.transform.position = At(0);
		// Within 3 frames the bomb kills 201 and the Obstacle-tagged rock, takes 30 from 251 and
		// spares 250 and 300. The bomb is gone a frame later.
		Scenes.Make<BombTrigger>("Bomb", null, t => { t.transform.position = At(0); t.gameObject.AddComponent<BoxCollider>(); t.damage = 30; t.isEnemyDam = t.isObstacleDam = true; });
		Kit.Frames(3);
		Assert.False(minion);
		Assert.False(rock);
		Assert.True(GameObject.Find("Bomb"));
		Kit.Frames(1);
		Assert.False(GameObject.Find("Bomb"));
		Assert.Equal(new[] { 70, 100, 100 }, new[] { boss.hp, e250.hp, e300.hp });
		// TNT thrown by a beam hit flies into an enemy and blows up (its blast hurts too)
		Enemy target = Foe(252, 13, 2);
		CanHit can = Scenes.Make<CanHit>("Can", null, c => {
			c.transform.position = At(10);
			c.gameObject.AddComponent<BoxCollider>();
			c.gameObject.AddComponent<Rigidbody>();
			c.damage = 40;
			c.playerForce = new float[] { 10, 10, 10, 10, 10 };
		});
		// The target loses 90, more than the can's 40 alone.
		can.Hit();
		Kit.Frames(40);
		Assert.False(can);
		Assert.Equal(10, target.hp);
		// BulletGravity falls faster each frame, from rest again when reused
		BulletGravity g = Scenes.Make<BulletGravity>("Drop", null, d => { d.gravity = 50; d.transform.position = At(0); });
		// Speed gains 50 × 0.02 = 1 per frame, so the drop is 0.02 × (1 + … + 10) = 1.1, giving
		// 48.9. After reactivation, one frame drops only 0.02, giving 48.88.
		Kit.Frames(10);
		Assert.Equal(48.9f, g.transform.position.y, 3);
		g.gameObject.SetActive(false);
		g.gameObject.SetActive(true);
		Kit.Frames(1);
		Assert.Equal(48.88f, g.transform.position.y, 3);
	}

	[Fact]
	public void CanDestroyBullet_ShotDownAndRestored() {
		Game();
		LevelControl._Instance.isPause = true;
		BulletPool pool = BulletPool.Instance;
		// While paused, the type-0 shot takes this type-101 shot from 15 to 5, and Recycle
		// restores 15. Two shots then destroy it rather than pool it.
		GameObject boss = pool.GetBullet(101, Vector3.zero, Quaternion.identity);
		GameObject one = pool.GetBullet(0, Vector3.zero, Quaternion.identity);
		Kit.Frames(1);
		Assert.Equal(5, boss.GetComponent<Bullet>().curHp);
		pool.Recycle(boss);
		pool.Recycle(one);
		Assert.Equal(15, boss.GetComponent<Bullet>().curHp);
		Kit.Frames(1);
		Assert.Same(boss, pool.GetBullet(101, Vector3.zero, Quaternion.identity));
		pool.GetBullet(0, Vector3.zero, Quaternion.identity);
		pool.GetBullet(0, Vector3.zero, Quaternion.identity);
		Kit.Frames(1);
		Assert.False(boss);
		pool.ClearPool();
		Assert.True(pool.GetBullet(101, Vector3.zero, Quaternion.identity).activeSelf);
	}

	[Fact]
	public void LaserFollowSparkDestroyUVScroll() {
		Game();
		Transform p = PresentPlayer._Instance.transform;
		LaserFollow f = Scenes.Make<LaserFollow>("Follow", null, l => l.transform.position = At(3));
		Kit.Frames(1);
		Assert.Equal(new Vector3(3, p.position.y - 0.6f, 0), f.transform.position);
		p.position += Vector3.up;
		Kit.Frames(1);
		Assert.Equal(p.position.y - 0.6f, f.transform.position.y, 4);
		MeshRenderer mr = null;
		Scenes.Make<LaserSpark>("Spark", null, s => {
			s.mr = mr = s.gameObject.AddComponent<MeshRenderer>();
			// The materials getter clones only the array, so SetColor reaches the renderer's own
			// Material.
			mr.materials[0].SetColor("_TintColor", Color.white);
			// Tangents of 1 over a span of 1 make this curve the line value = time.
			s.curve = new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));
		});
		Kit.Frames(3);
		Assert.InRange(mr.materials[0].GetColor("_TintColor").a, 0.01f, 0.99f);
		// A destroyTime of 0.1 outlasts 4 frames and ends on the fifth.
		LaserDestroy d = Scenes.Make<LaserDestroy>("Gone", null, x => x.destroyTime = 0.1f);
		d.DoDestroy();
		Kit.Frames(4);
		Assert.True(d);
		Kit.Frames(1);
		Assert.False(d);
		UVScroll uv = Scenes.Make<UVScroll>("Uv", null, u => {
			u.gameObject.AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material() };
			u.xspeed = 1;
			u.yspeed = 2;
		});
		// Ten frames give 0.2 s, so the offsets are 1 × 0.2 and 2 × 0.2 on the second material.
		Kit.Frames(10);
		Vector2 o = uv.GetComponent<Renderer>().materials[1].mainTextureOffset;
		Assert.Equal(0.2f, o.x, 4);
		Assert.Equal(0.4f, o.y, 4);
	}
}
