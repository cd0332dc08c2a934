// Stand-in for the Unity engine (UnityEngine), not the engine itself: scene objects, components,
// prefabs and Instantiate, deferred Destroy and messages found by name. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void Destroy(Object o, float t = 0)
		{
			if (o != null)
				Engine.destroys.Add((o, Time.time + t));
		}

		/// <summary>
		/// Only a GameObject can be passed here, since a component fails the cast, unlike Unity,
		/// which keeps the component's whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) => Engine.kept.Add((GameObject)o);

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Engine.world.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			var array = Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return (Object[])array;
		}

		/// <summary>Copies the object of original and its components (each copy bound to the new object), active.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only the object's own components are copied and its children are not, and the copy
			// is active whatever the source's state. Unity clones the whole hierarchy and keeps
			// the original's active state.
			foreach (Component c in source.components.Skip(1))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b)
					b.awoken = b.started = false;
				copy.components.Add(clone);
			}
			Engine.Wake(copy);
			return original is GameObject ? copy : copy.components.First(original.GetType().IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(transform = new Transform { gameObject = this });
			Engine.world.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				Engine.Wake(this);
		}

		public T GetComponent<T>() where T : Component => (T)components.FirstOrDefault(c => c is T);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();

		/// <summary>This object and all below it.</summary>
		internal List<GameObject> Tree() =>
			Engine.world.Where(g => g.transform.parent == transform).SelectMany(g => g.Tree()).Prepend(this).ToList();

		/// <summary>Calls the named method on this object's scripts.</summary>
		public void Send(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		/// <summary>Calls the named method on the scripts of this object and its active children.</summary>
		public void BroadcastMessage(string methodName, object value)
		{
			foreach (GameObject g in Tree().Where(g => g.activeInHierarchy))
				g.Send(methodName, value);
		}

		public static GameObject Find(string name) => Engine.world.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// A tag that no object has, or one never defined, gives null in this stub, unlike Unity,
		/// which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.world.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public AudioSource audio => GetComponent<AudioSource>();
	}

	/// <summary>Position and rotation relative to the parent; children follow it.</summary>
	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : (Quaternion)System.Numerics.Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : System.Numerics.Quaternion.Inverse(parent.rotation) * (System.Numerics.Quaternion)value;
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public Vector3 right => rotation * new Vector3(1, 0, 0);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void print(object message) => Engine.Say(message.ToString());

		/// <summary>Calls the named method, public or not, with value when it takes a parameter; an exception is logged, as Unity does.</summary>
		internal void Call(string methodName, object value = null)
		{
			var key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Engine.Say($"error: {e.InnerException.GetType().Name} in {GetType().Name}.{methodName}: {e.InnerException.Message}");
			}
		}

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
	}

	public class Collider : Component
	{
		/// <summary>Edge of the box, centred on the object, that Physics.Raycast tests.</summary>
		public float size = 1;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject;
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// The ignore argument is not read, so passing false still adds both pairs, unlike Unity,
		/// where false lets the two collide again.
		/// </summary>
		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) => ignored.UnionWith(new[] { (a, b), (b, a) });

		/// <summary>The nearest active collider whose box the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var c in Engine.world.Where(g => g.activeInHierarchy).Select(g => g.collider).Where(c => c != null))
			{
				float near = 0, far = float.MaxValue, h = c.size / 2;
				Vector3 p = c.transform.position;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z }, m = { p.x, p.y, p.z };
				for (int i = 0; i < 3; i++)
				{
					float t1 = (m[i] - h - o[i]) / d[i], t2 = (m[i] + h - o[i]) / d[i];
					if (float.IsNaN(t1) || float.IsNaN(t2))
						t1 = t2 = 0;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < best)
				{
					best = near;
					hit = new RaycastHit { collider = c, point = ray.origin + ray.direction * near };
				}
			}
			return hit.collider != null;
		}
	}

	/// <summary>Moves its object straight toward destination at speed units a second, unless stopped.</summary>
	public class NavMeshAgent : Component
	{
		public float speed = 3.5f;
		internal bool stopped, hasPath;
		internal Vector3 target;

		public Vector3 destination
		{
			set { target = value; hasPath = true; }
		}

		public void Stop(bool stopUpdates) => stopped = true;
		public void Resume() => stopped = false;
	}

	public class Camera : Component
	{
		/// <summary>A ray from the camera through a screen point (pixels from the bottom left), 60 degrees of view from top to bottom.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float k = MathF.Tan(MathF.PI / 6) / (Screen.height / 2f);
			return new Ray(transform.position, transform.rotation * new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, 1));
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		float playedAt = float.MinValue;

		/// <summary>
		/// A sound counts as playing for one second after Play whatever the clip, unlike Unity,
		/// where the clip's length and the source's state decide.
		/// </summary>
		public bool isPlaying => Time.time < playedAt + 1;

		public void Play()
		{
			playedAt = Time.time;
			Engine.Say("sound: " + clip?.name);
		}

		/// <summary>
		/// No object is created here, while Unity makes a temporary audio object at the position.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Say("sound: " + clip?.name);
	}

	public class Texture : Object
	{
		public int width;
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent adds nothing it names, unlike Unity, which adds the
		/// required component.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}
}
