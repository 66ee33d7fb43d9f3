/*
 * Projects a beam along the object's right axis by box-casting against a layer mask picked from
 * bulletType, calling CanHit on objects tagged Can and damaging PlaneM targets once per
 * damageInterval. A non-penetrating beam hits only the first collider; a penetrating one is cut at
 * a Bound collider, stretched on X to that length and hits every collider along it. With
 * dontStretchUV, each material's texture X tiling tracks the X scale.
 */
using System.Collections.Generic;
using UnityEngine;

public class Laser : MonoBehaviour
{
	public BulletType bulletType;

	public int damage;

	public bool isPenetrate;

	public float damageInterval;

	public GameObject hitEffect;

	public float maxDistance;

	public float collisonLength;

	public bool dontStretchUV;

	public Transform[] uvTransforms;

	private List<Material> materials;

	private LayerMask layer;

	private LayerMask boundLayer;

	private Transform myTransform;

	private RaycastHit hit;

	private RaycastHit[] hits;

	private Vector3 changeScale;

	private float timer;

	private float boundTimer;

	private void Start()
	{
		timer = 0f;
		boundTimer = 0f;
		myTransform = transform;
		changeScale = myTransform.localScale;
		if (bulletType == BulletType.Enemy)
		{
			layer = 512;
		}
		else if (bulletType == BulletType.Player)
		{
			layer = 256;
			boundLayer = 1 << LayerMask.NameToLayer("Bound");
		}
		if (dontStretchUV)
		{
			materials = new List<Material>();
			for (int i = 0; i < uvTransforms.Length; i++)
			{
				materials.Add(uvTransforms[i].GetComponent<Renderer>().materials[0]);
			}
			if (isPenetrate)
			{
				// The X scale is the target length divided by the first uvTransform's local X
				// scale; for example, maxDistance 10 over 0.5 gives 20.
				changeScale.x = maxDistance / uvTransforms[0].localScale.x;
				myTransform.localScale = changeScale;
				for (int j = 0; j < materials.Count; j++)
				{
					materials[j].mainTextureScale = new Vector2(myTransform.localScale.x, 1f);
				}
			}
		}
	}

	private void Update()
	{
		// While the level is paused, nothing scales or deals damage, and the timers freeze.
		if (LevelControl._Instance != null && LevelControl._Instance.isPause)
		{
			return;
		}
		if (dontStretchUV && !isPenetrate)
		{
			for (int i = 0; i < materials.Count; i++)
			{
				materials[i].mainTextureScale = new Vector2(myTransform.localScale.x, 1f);
			}
		}
		if (!isPenetrate)
		{
			if (Physics.BoxCast(myTransform.position, new Vector3(0f, collisonLength, collisonLength), myTransform.right, out hit, Quaternion.identity, maxDistance, layer))
			{
				// timer counts down only while the cast keeps hitting; damage fires when it
				// reaches zero, after which it is refilled with damageInterval, and losing the
				// target resets it to zero.
				if (timer <= 0f)
				{
					if (hit.transform.tag == "Can")
					{
						hit.transform.GetComponent<CanHit>().Hit();
					}
					else if (hit.transform.GetComponent<PlaneM>() != null && !hit.transform.GetComponent<PlaneM>().isBulletNull)
					{
						hit.transform.GetComponent<PlaneM>().Hit(damage);
					}
					if (timer <= 0f)
					{
						timer = damageInterval;
					}
				}
				timer -= Time.deltaTime;
			}
			else
			{
				timer = 0f;
			}
			myTransform.localScale = changeScale;
			return;
		}
		float beamLength = 0f;
		// Reach is reset to 15 every frame, so the maxDistance value used in Start only sets the
		// initial scale.
		maxDistance = 15f;
		if (Physics.BoxCast(myTransform.position, new Vector3(0f, collisonLength, collisonLength), myTransform.right, out hit, Quaternion.identity, maxDistance, boundLayer) && hit.transform.gameObject.layer == LayerMask.NameToLayer("Bound"))
		{
			maxDistance = hit.distance;
			beamLength = maxDistance;
			// Bound hit effects spawn once per damageInterval, each living damageInterval plus 0.2
			// seconds through LaserDestroy.
			if (boundTimer <= 0f)
			{
				if (hitEffect != null)
				{
					GameObject boundEffect = Instantiate(hitEffect, hit.point, Quaternion.identity);
					if (boundEffect.GetComponent<LaserDestroy>() != null)
					{
						boundEffect.GetComponent<LaserDestroy>().destroyTime = damageInterval + 0.2f;
						boundEffect.GetComponent<LaserDestroy>().DoDestroy();
					}
				}
				boundTimer = damageInterval;
			}
			else
			{
				boundTimer -= Time.deltaTime;
			}
		}
		if (Physics.BoxCast(myTransform.position, new Vector3(0f, collisonLength, collisonLength), myTransform.right, out hit, Quaternion.identity, maxDistance, layer))
		{
			if (hit.transform.gameObject.GetComponent<Enemy>() != null)
			{
				// A hit Enemy whose ID is 201 cuts the beam at the hit distance; other enemies and
				// non-enemy hits leave it at full reach.
				beamLength = ((hit.transform.gameObject.GetComponent<Enemy>().ID != 201) ? maxDistance : hit.distance);
			}
			else
			{
				beamLength = maxDistance;
			}
		}
		else
		{
			beamLength = maxDistance;
		}
		// Example: a beamLength of 6 with a first uvTransform X scale of 0.5 sets this object's X
		// scale to 12.
		changeScale.x = beamLength / uvTransforms[0].localScale.x;
		myTransform.localScale = changeScale;
		if (dontStretchUV)
		{
			for (int j = 0; j < materials.Count; j++)
			{
				materials[j].mainTextureScale = new Vector2(myTransform.localScale.x, 1f);
			}
		}
		// Every collider along the visible beam length is gathered. All of them share the same
		// damage tick.
		hits = Physics.BoxCastAll(myTransform.position, new Vector3(0f, collisonLength, collisonLength), myTransform.right, Quaternion.identity, beamLength, layer);
		Debug.DrawRay(myTransform.position, myTransform.right * beamLength);
		if (hits.Length != 0)
		{
			for (int k = 0; k < hits.Length; k++)
			{
				if (timer <= 0f)
				{
					if (hits[k].transform.tag == "Can")
					{
						hits[k].transform.GetComponent<CanHit>().Hit();
					}
					else
					{
						if (hits[k].transform.GetComponent<PlaneM>() != null && !hits[k].transform.GetComponent<PlaneM>().isBulletNull)
						{
							hits[k].transform.GetComponent<PlaneM>().Hit(damage);
						}
						if (hitEffect != null)
						{
							GameObject targetEffect = Instantiate(hitEffect, hits[k].point, Quaternion.identity);
							if (targetEffect.GetComponent<LaserDestroy>() != null)
							{
								targetEffect.GetComponent<LaserDestroy>().destroyTime = damageInterval + 0.1f;
								targetEffect.GetComponent<LaserDestroy>().DoDestroy();
							}
						}
					}
				}
			}
			// The shared timer is refilled only after the whole loop, then decremented once per
			// frame while anything is in the beam.
			if (timer <= 0f)
			{
				timer = damageInterval;
			}
			timer -= Time.deltaTime;
		}
		else
		{
			timer = 0f;
		}
	}

	/// <summary>
	/// Clearing timer means a re-enabled laser deals damage on its first contact.
	/// </summary>
	private void OnDisable()
	{
		timer = 0f;
	}
}
