// Stand-in of Unity's built-in components and services (Renderer, BoxCollider, Camera, Physics,
// AudioSource, Animation, ParticleSystem, WaitForSeconds, WWW, AndroidJavaClass): they keep their
// state for the code to read; nothing is drawn or heard. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			// An unknown name gives a new shader here, unlike Unity, where Shader.Find gives null.
			if (!shaders.TryGetValue(name, out Shader s))
				shaders[name] = s = new Shader { name = name };
			return s;
		}
	}

	public class Material : Object
	{
		public Shader shader;
	}

	public class Renderer : Component
	{
		Material instance;
		// The size of what is drawn, in the object's own units (a stand-in for the mesh): set by the host.
		public Vector3 size;

		public Material material { get { return instance ?? (instance = new Material()); } set { instance = value; } }

		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.lossyScale);
				return new Bounds { center = transform.position, size = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) };
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		// The box in the world, in x and y (a 2D game: depth does not part two boxes).
		internal void WorldBox(out float minX, out float maxX, out float minY, out float maxY)
		{
			Vector3 scale = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(center, scale);
			float halfX = Math.Abs(size.x * scale.x) / 2, halfY = Math.Abs(size.y * scale.y) / 2;
			minX = c.x - halfX;
			maxX = c.x + halfX;
			minY = c.y - halfY;
			maxY = c.y + halfY;
		}

		internal bool Overlaps(BoxCollider other)
		{
			WorldBox(out float ax0, out float ax1, out float ay0, out float ay1);
			other.WorldBox(out float bx0, out float bx1, out float by0, out float by1);
			return ax0 < bx1 && bx0 < ax1 && ay0 < by1 && by0 < ay1;
		}

		internal bool Contains(float x, float y)
		{
			WorldBox(out float x0, out float x1, out float y0, out float y1);
			return x >= x0 && x <= x1 && y >= y0 && y <= y1;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Camera : Behaviour
	{
		public static readonly Vector3 ScreenCentre = new Vector3(480, 320, 0);
		public float depth;

		public Ray ScreenPointToRay(Vector3 screenPoint)
		{
			// The screen offset from a fixed centre maps one to one onto world units; Unity
			// projects through the camera instead.
			Vector3 p = transform.position + (screenPoint - ScreenCentre);
			return new Ray { origin = new Vector3(p.x, p.y, transform.position.z), direction = Vector3.forward };
		}
	}

	public static class Physics
	{
		// The nearest box (the lowest depth) whose x-y rectangle holds the ray's point.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			// The distance argument is ignored, unlike Unity, which only reports hits within that
			// distance.
			hit = new RaycastHit
			{
				collider = Engine.Colliders().Where(b => b.Contains(ray.origin.x, ray.origin.y))
					.OrderBy(b => b.transform.position.z).FirstOrDefault()
			};
			return hit.collider != null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop; in Unity it turns false when a clip that does not loop
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip shot) { }
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly Queue<string> queued = new Queue<string>();
		public AnimationClip clip;
		public List<AnimationClip> clips = new List<AnimationClip>();
		float remaining;
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool isPlaying { get { return playing != null; } }

		public void Play() { if (clip != null) Play(clip.name); }

		public void Play(string name)
		{
			AnimationClip c = clips.Concat(new[] { clip }).FirstOrDefault(k => k != null && k.name == name);
			playing = name;
			// A name with no clip still plays for 1 s; Unity plays nothing for an unknown name.
			remaining = (c == null ? 1 : c.length) / Math.Max(this[name].speed, 0.0001f);
		}

		public void PlayQueued(string name) { queued.Enqueue(name); }

		public void Update()
		{
			if (playing == null)
				return;
			remaining -= Time.deltaTime;
			if (remaining <= 0)
			{
				playing = null;
				if (queued.Count > 0)
					Play(queued.Dequeue());
			}
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
		public static Material skybox;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A real HTTP GET. The setting CRIKI_SERVER (for instance http://127.0.0.1:8765) replaces the scheme
	// and host of every URL, so the game's requests reach the server stand-in on this machine; with no
	// setting nothing answers and the request ends with an error.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly System.Threading.Tasks.Task<string> request;
		public string url { get; private set; }
		public string text { get; private set; } = "";
		public string error { get; private set; }
		public bool isDone { get; private set; }

		public WWW(string url)
		{
			string server = Environment.GetEnvironmentVariable("CRIKI_SERVER");
			if (string.IsNullOrEmpty(server))
			{
				this.url = url;
				error = "no server: the setting CRIKI_SERVER is not set";
				isDone = true;
				return;
			}
			Uri original = new Uri(url);
			this.url = server.TrimEnd('/') + original.PathAndQuery;
			request = client.GetStringAsync(this.url);
		}

		// Blocks until the answer is in (a coroutine yielding a WWW resumes, from the next frame on, when it is done).
		internal bool Wait()
		{
			if (isDone)
				return true;
			try
			{
				text = request.GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			isDone = true;
			return true;
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
	}

	// Android's Java bridge, here: the Java class name is looked up among the plug-in stand-ins in
	// this assembly (a C# class of that full name), whose methods are called by name.
	public class AndroidJavaObject
	{
		protected object instance;
		protected Type type;

		internal AndroidJavaObject(object instance, Type type)
		{
			this.instance = instance;
			this.type = type;
		}

		protected object Invoke(string method, object[] args)
		{
			MethodInfo m = type.GetMethod(method);
			if (m == null)
				throw new Exception("AndroidJavaException: no method " + method + " in " + type.FullName);
			return m.Invoke(m.IsStatic ? null : instance, args);
		}

		protected static T Wrap<T>(object result)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(result, result.GetType());
			return (T)result;
		}

		public void Call(string method, params object[] args) { Invoke(method, args); }
		public T Call<T>(string method, params object[] args) { return Wrap<T>(Invoke(method, args)); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null, typeof(AndroidJavaClass).Assembly.GetType(className))
		{
			if (type == null)
				throw new Exception("AndroidJavaException: java.lang.ClassNotFoundException: " + className);
		}

		public T CallStatic<T>(string method, params object[] args) { return Wrap<T>(Invoke(method, args)); }
	}
}
