// Stand-in for the Unity engine: objects, components, life cycle, coroutines and the frame loop (StandIn.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool dead;
		string m_Name;
		public virtual string name { get { return m_Name; } set { m_Name = value; } }
		static bool Null(Object o) => ReferenceEquals(o, null) || o.dead;
		public static implicit operator bool(Object o) => !Null(o);
		public static bool operator ==(Object a, Object b) => Null(a) || Null(b) ? Null(a) && Null(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object x ? this == x : o == null && dead;
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// Gives only the name in this stub; Unity's Object.ToString adds the type in parentheses.
		/// </summary>
		public override string ToString() => name;
		public static T Instantiate<T>(T original) where T : Object => (T)StandIn.Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)StandIn.Clone(original, position, rotation);
		public static void Destroy(Object obj, float t = 0f) => StandIn.pending.Add((obj, Time.time + t));
		public static T FindObjectOfType<T>() where T : Object => StandIn.Live().SelectMany(g => g.comps).Where(c => !c.dead).OfType<T>().FirstOrDefault();
		public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).go).transform.root.go.keep = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool active = true, keep;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject(string name = "New Game Object") { this.name = name; Attach(transform = new Transform()); StandIn.objects.Add(this); }
		internal void Attach(Component c) { c.go = this; comps.Add(c); }
		internal void UseRect()
		{
			if (transform is RectTransform) return;
			var r = new RectTransform { localPosition = transform.localPosition, localRotation = transform.localRotation, localScale = transform.localScale, p = transform.p };
			r.children.AddRange(transform.children);
			foreach (var c in r.children) c.p = r;
			if (r.p != null) r.p.children[r.p.children.IndexOf(transform)] = r;
			r.go = this; comps[0] = r; transform = r;
		}
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.p == null || transform.p.go.activeInHierarchy);
		public void SetActive(bool value)
		{
			if (value == active || dead) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) StandIn.Enable(this);
			else if (was && !value) StandIn.Disable(this);
		}
		public bool CompareTag(string t) => tag == t;
		public T GetComponent<T>()
		{
			foreach (var c in comps) if (!c.dead && c is T t) return t;
			return default(T);
		}
		public T AddComponent<T>() where T : Component
		{
			if (typeof(T) == typeof(RectTransform) || typeof(T).Namespace == "UnityEngine.UI") UseRect();
			if (typeof(T) == typeof(RectTransform)) return (T)(Component)transform;
			var c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) StandIn.Wake(b);
			return c;
		}
		public static GameObject Find(string name)
		{
			var parts = name.Trim('/').Split('/');
			foreach (var g in StandIn.objects) if (!g.dead && g.activeInHierarchy && Match(g.transform, parts, parts.Length - 1, name.StartsWith("/"))) return g;
			return null;
		}
		static bool Match(Transform t, string[] p, int i, bool rooted) => t is object && t.name == p[i] && (i == 0 ? !rooted || t.p == null : Match(t.p, p, i - 1, rooted));
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			bool got = false;
			foreach (var c in comps.ToArray()) if (c is MonoBehaviour) got |= StandIn.Send(c, methodName, value == null ? new object[0] : new[] { value });
			if (!got) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get { return go?.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) => go.tag == t;
		public T GetComponent<T>() => go.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;
		internal bool awoke, onEnabled, started;
		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour && awoke && go != null && go.activeInHierarchy && onEnabled != value)
				{ onEnabled = value; StandIn.Send(this, value ? "OnEnable" : "OnDisable"); }
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Starts and runs to the first yield even on an inactive object, whereas Unity refuses the
		/// coroutine and logs an error.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this };
			c.st.Push(routine);
			StandIn.Step(c);
			if (!c.done) StandIn.routines.Add(c);
			return c;
		}
		public void StopAllCoroutines() => StandIn.Stop(this);
		public void Invoke(string methodName, float time) => StandIn.invokes.Add((this, methodName, Time.time + time));
		public void CancelInvoke() => StandIn.invokes.RemoveAll(i => i.b == this);
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		internal Transform p;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Transform parent { get { return p; } set { SetParent(value); } }
		public Transform root => p == null ? this : p.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void SetParent(Transform parent, bool worldPositionStays = true)
		{
			Vector3 pos = position, s = lossyScale; Quaternion rot = rotation;
			bool was = go.activeInHierarchy;
			p?.children.Remove(this);
			p = parent;
			parent?.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; localScale = p == null ? s : Div(s, p.lossyScale); }
			if (!was && go.activeInHierarchy) StandIn.Enable(go);
			else if (was && !go.activeInHierarchy) StandIn.Disable(go);
		}
		static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
		internal Vector3 ToWorld(Vector3 v) { v = localRotation * Vector3.Scale(localScale, v) + localPosition; return p == null ? v : p.ToWorld(v); }
		internal Vector3 FromWorld(Vector3 v) { if (p != null) v = p.FromWorld(v); return Div(Quaternion.Inverse(localRotation) * (v - localPosition), localScale); }
		internal Vector3 lossyScale => p == null ? localScale : Vector3.Scale(p.lossyScale, localScale);
		public Vector3 position { get { return p == null ? localPosition : p.ToWorld(localPosition); } set { localPosition = p == null ? value : p.FromWorld(value); } }
		public Quaternion rotation { get { return p == null ? localRotation : p.rotation * localRotation; } set { localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 right => rotation * Vector3.right;
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (var s in n.Split('/')) { t = t.children.FirstOrDefault(c => c.name == s); if (t is null) return null; }
			return t;
		}
		public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += relativeTo == Space.World ? translation : rotation * translation;
	}

	public class RectTransform : Transform
	{
		/// <summary>
		/// In this stub anchoredPosition is just the x and y of localPosition, whereas Unity
		/// measures it from the anchors and pivot.
		/// </summary>
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float s; public WaitForSeconds(float seconds) { s = seconds; } }
	public class AsyncOperation : YieldInstruction { public float progress { get; internal set; } public bool isDone { get; internal set; } }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner; internal readonly Stack<IEnumerator> st = new Stack<IEnumerator>();
		internal bool done; internal float until; internal Func<bool> wait; internal int frame;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		internal static int frameCount;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		/// <summary>
		/// Does nothing in this stub, whereas Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	public abstract class PropertyAttribute : Attribute { }

	/// <summary>The engine's loop: the host calls Frame once per frame.</summary>
	public static class StandIn
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<(MonoBehaviour b, string m, float t)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(Object o, float t)> pending = new List<(Object, float)>();
		internal static readonly List<Action> later = new List<Action>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		/// <summary>Exceptions thrown by scripts (logged and survived, as the engine does).</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime; Time.time += deltaTime; Time.frameCount++;
			var due = later.ToArray(); later.Clear();
			foreach (var b in Behaviours()) if (Live(b) && !b.started) { b.started = true; Send(b, "Start"); }
			// In this stub only velocity and angularVelocity move bodies, once per frame with that
			// frame's deltaTime. Unity steps physics on a fixed timestep.
			foreach (var g in Live()) foreach (var r in g.comps.OfType<Rigidbody>().ToArray())
				if (!r.isKinematic) { r.transform.position += r.velocity * deltaTime; r.transform.rotation = Quaternion.Euler(r.angularVelocity * (deltaTime * Mathf.Rad2Deg)) * r.transform.rotation; }
			Triggers();
			foreach (var b in Behaviours()) if (Live(b) && b.started) Send(b, "Update");
			foreach (var a in due) a();
			foreach (var i in invokes.ToArray()) if (i.t <= Time.time + 1e-5f && invokes.Remove(i) && i.b && i.b.go.activeInHierarchy) Send(i.b, i.m);
			foreach (var c in routines.ToArray())
			{
				if (c.done || !c.owner) { c.done = true; continue; }
				if (c.frame == Time.frameCount || Time.time + 1e-5f < c.until || c.wait != null && !c.wait()) continue;
				c.until = 0; c.wait = null; Step(c);
			}
			routines.RemoveAll(c => c.done);
			for (int i = 0; i < pending.Count;)
				if (pending[i].t <= Time.time + 1e-5f) { var o = pending[i].o; pending.RemoveAt(i); Kill(o); } else i++;
		}

		internal static GameObject[] Live() => objects.Where(g => g.activeInHierarchy).ToArray();
		static MonoBehaviour[] Behaviours() => Live().SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToArray();
		static bool Live(Behaviour b) => !b.dead && b.enabled && b.awoke && b.go.activeInHierarchy;
		internal static IEnumerable<BoxCollider> Colliders() => Live().SelectMany(g => g.comps.OfType<BoxCollider>()).Where(c => c.enabled && !c.dead);

		/// <summary>
		/// Only enter and exit messages go out in this stub; Unity also sends OnTriggerStay while a
		/// pair keeps overlapping.
		/// </summary>
		static void Triggers()
		{
			var cs = Colliders().ToArray();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < cs.Length; i++)
				for (int j = i + 1; j < cs.Length; j++)
				{
					BoxCollider a = cs[i], b = cs[j];
					if (Under(a.transform, b.transform) || Under(b.transform, a.transform) || !a.Overlaps(b)) continue;
					now.Add((a, b));
				}
			foreach (var (a, b) in now.Where(x => !touching.Contains(x)).ToArray())
				if (On(a) && On(b)) { Message(a, "OnTriggerEnter", b); Message(b, "OnTriggerEnter", a); }
			foreach (var (a, b) in touching.Where(x => !now.Contains(x)).ToArray())
				if (On(a) && On(b)) { Message(a, "OnTriggerExit", b); Message(b, "OnTriggerExit", a); }
			now.RemoveWhere(x => !On(x.Item1) || !On(x.Item2));
			touching = now;
		}
		static bool On(Collider c) => c && c.enabled && c.go.activeInHierarchy;
		static bool Under(Transform t, Transform a) => t.p != null && (t.p == a || Under(t.p, a));
		static void Message(Collider to, string m, Collider other) { foreach (var c in to.go.comps.ToArray()) if (c is MonoBehaviour) Send(c, m, other); }

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static bool Send(object target, string name, params object[] args)
		{
			var t = target.GetType();
			if (!methods.TryGetValue((t, name, args.Length), out var m))
			{
				for (var k = t; m == null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
				{
					var ms = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name).ToArray();
					m = ms.FirstOrDefault(x => x.GetParameters().Length == args.Length) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
				}
				methods[(t, name, args.Length)] = m;
			}
			if (m == null) return false;
			try { m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Fail(e.InnerException); }
			return true;
		}
		internal static void Fail(Exception e) { Errors.Add(e); Console.Error.WriteLine(e); }

		internal static void Step(Coroutine c)
		{
			c.frame = Time.frameCount;
			while (!c.done)
			{
				var e = c.st.Peek();
				bool more;
				try { more = e.MoveNext(); } catch (Exception x) { Fail(x); c.done = true; return; }
				if (c.done) return;
				if (!more) { c.st.Pop(); c.done = c.st.Count == 0; continue; }
				object y = e.Current;
				if (y is IEnumerator n) { c.st.Push(n); continue; }
				if (y is WaitForSeconds w) c.until = Time.time + w.s;
				else if (y is AsyncOperation op) c.wait = () => op.isDone;
				else if (y is Coroutine o) c.wait = () => o.done;
				return;
			}
		}
		internal static void Stop(MonoBehaviour b) { foreach (var c in routines) if (c.owner == (object)b) c.done = true; }

		internal static void Enable(GameObject g)
		{
			foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour b && !b.dead) Wake(b);
			foreach (var t in g.transform.children.ToArray()) if (t.go.active) Enable(t.go);
		}
		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoke) { b.awoke = true; Send(b, "Awake"); }
			if (b.enabled && !b.onEnabled && !b.dead && b.go.activeInHierarchy) { b.onEnabled = true; Send(b, "OnEnable"); }
		}
		internal static void Disable(GameObject g)
		{
			foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour b) { Off(b); Stop(b); }
			foreach (var t in g.transform.children.ToArray()) if (t.go.active) Disable(t.go);
		}
		static void Off(MonoBehaviour b) { if (b.onEnabled) { b.onEnabled = false; Send(b, "OnDisable"); } }

		internal static void Kill(Object o)
		{
			if (!o) return;
			if (o is GameObject g)
			{
				if (g.activeInHierarchy) Disable(g);
				g.transform.p?.children.Remove(g.transform);
				Bury(g);
			}
			else if (o is Component c)
			{
				// Destroying a Transform is silently ignored in this stub, whereas Unity refuses
				// it with an error.
				if (c is Transform) return;
				if (c is MonoBehaviour b) { Off(b); Stop(b); if (b.awoke) Send(b, "OnDestroy"); }
				c.dead = true; c.go.comps.Remove(c);
			}
			else o.dead = true;
		}
		static void Bury(GameObject g)
		{
			foreach (var c in g.comps.ToArray()) { if (c is MonoBehaviour b) { Stop(b); if (b.awoke) Send(b, "OnDestroy"); } c.dead = true; }
			foreach (var t in g.transform.children.ToArray()) Bury(t.go);
			g.dead = true; objects.Remove(g);
		}
		internal static void Unload() { foreach (var g in objects.ToArray()) if (g.transform.p == null && !g.keep) Kill(g); }

		internal static Object Clone(Object o, Vector3? pos, Quaternion? rot)
		{
			var src = o as GameObject ?? ((Component)o).go;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var pairs = new List<(Component, Component)>();
			var g = Copy(src, null, map, pairs);
			if (pos != null) g.transform.position = pos.Value;
			if (rot != null) g.transform.rotation = rot.Value;
			foreach (var (a, b) in pairs) Fields(a, b, a.GetType(), map);
			if (g.activeInHierarchy) Enable(g);
			return o is GameObject ? g : (Object)map[o];
		}
		static GameObject Copy(GameObject s, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
		{
			var g = new GameObject(s.name + (parent == null ? "(Clone)" : "")) { tag = s.tag, layer = s.layer, active = s.active };
			if (s.transform is RectTransform) g.UseRect();
			var t = g.transform;
			map[s] = g; map[s.transform] = t;
			t.p = parent; parent?.children.Add(t);
			t.localPosition = s.transform.localPosition; t.localRotation = s.transform.localRotation; t.localScale = s.transform.localScale;
			foreach (var c in s.comps) if (!(c is Transform) && !c.dead)
				{ var d = (Component)Activator.CreateInstance(c.GetType(), true); g.Attach(d); map[c] = d; pairs.Add((c, d)); }
			foreach (var ch in s.transform.children) Copy(ch.go, t, map, pairs);
			return g;
		}
		// Copies the fields the engine serializes (public or [SerializeField]), deep, remapping references inside the copy.
		static void Fields(object from, object to, Type t, Dictionary<object, object> map)
		{
			for (var k = t; k != null && k != typeof(Object) && k != typeof(object); k = k.BaseType)
				foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Ser(f.FieldType))
						f.SetValue(to, Dup(f.GetValue(from), map));
		}
		static bool Ser(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
			|| (t.IsArray ? Ser(t.GetElementType()) : t.IsGenericType ? t.GetGenericTypeDefinition() == typeof(List<>) && Ser(t.GetGenericArguments()[0])
			: (t.Attributes & TypeAttributes.Serializable) != 0 && !(t.Namespace ?? "").StartsWith("System") && !typeof(Delegate).IsAssignableFrom(t));
		static object Dup(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a) { var r = (Array)a.Clone(); for (int i = 0; i < r.Length; i++) r.SetValue(Dup(a.GetValue(i), map), i); return r; }
			if (v is IList l) { var n = (IList)Activator.CreateInstance(v.GetType()); foreach (var x in l) n.Add(Dup(x, map)); return n; }
			var t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || t.IsValueType && t.Namespace == "UnityEngine") return v;
			var c = t.IsValueType ? v : Activator.CreateInstance(t, true);
			Fields(v, c, t, map);
			return c;
		}
	}
}
