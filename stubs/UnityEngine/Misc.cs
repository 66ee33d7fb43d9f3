// Stand-in for the Unity engine: drawing, animation, sound and UI recorded rather than rendered, and the Android bridge.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Drawing, animation, sound and the Android bridge only record state, where Unity would
	/// render, animate or call Java. Play, SetTrigger and PlayOneShot set flags or add to lists
	/// that tests read back, and AndroidJavaObject.Call does nothing unless overridden.
	/// </summary>
	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Vector2 mainTextureScale = new Vector2(1f, 1f), mainTextureOffset;
		public Material() { }
		public Material(Material source)
		{
			name = source.name; mainTextureScale = source.mainTextureScale; mainTextureOffset = source.mainTextureOffset;
			foreach (var kv in source.colors) colors[kv.Key] = kv.Value;
		}
		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : default(Color);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		[SerializeField] Material[] m_Materials = { new Material() };
		Material[] own;
		/// <summary>This renderer's own material instances (copied from the shared ones on first use).</summary>
		public Material[] materials
		{
			get { return (Material[])(own ?? (own = m_Materials.Select(m => new Material(m)).ToArray())).Clone(); }
			set { own = (Material[])value.Clone(); }
		}
	}

	public class MeshRenderer : Renderer { }

	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1f;
		/// <summary>Every trigger set, as hashes (StringToHash of the name).</summary>
		public readonly List<int> triggers = new List<int>();
		/// <summary>
		/// This is a 17/31 multiply-add over the characters, so its hashes need not match Unity's
		/// for the same name.
		/// </summary>
		public static int StringToHash(string name) { int h = 17; foreach (char c in name) h = h * 31 + c; return h; }
		public void SetTrigger(string name) => triggers.Add(StringToHash(name));
		public void SetTrigger(int id) => triggers.Add(id);
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Camera : Behaviour
	{
		public static Camera main => StandIn.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Only the name is kept. Length, channels, frequency and stream are ignored, unlike Unity,
		/// which builds a clip of that shape.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name };
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		/// <summary>The last clip played with PlayOneShot.</summary>
		public AudioClip lastOneShot { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public virtual void Call(string methodName, params object[] args) { }
		public T GetStatic<T>(string fieldName) => className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)(object)UnityPlayer.currentActivity : default(T);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public delegate void AndroidJavaRunnable();

	/// <summary>Stand-in for the game's Android activity (com.unity3d.player.UnityPlayer.currentActivity).</summary>
	public class UnityPlayer : AndroidJavaObject
	{
		public static readonly UnityPlayer currentActivity = new UnityPlayer();
		/// <summary>Set by a test: billing then answers billingSuccess instead of billingFail.</summary>
		public static bool paid;
		/// <summary>Each call but runOnUiThread, as "method arg1 arg2".</summary>
		public static readonly List<string> calls = new List<string>();
		UnityPlayer() : base("com.unity3d.player.UnityPlayerActivity") { }
		public override void Call(string methodName, params object[] args)
		{
			if (methodName == "runOnUiThread") { ((AndroidJavaRunnable)args[0])(); return; }
			calls.Add(string.Join(" ", new object[] { methodName }.Concat(args)));
			if (methodName == "exit") Application.Quit();
			else if (methodName.StartsWith("doBilling"))
				GameObject.Find((string)args[1]).SendMessage(paid ? "billingSuccess" : "billingFail", args[0].ToString());
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Text : EventSystems.UIBehaviour { public string text; }
	public class Image : EventSystems.UIBehaviour { public float fillAmount = 1f; }
	public class Scrollbar : EventSystems.UIBehaviour { public float value; }
}
