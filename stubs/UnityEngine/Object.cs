// Stand-in for Unity 4's UnityEngine (not the engine): objects, components and transforms, with
// only the members the game's scripts and the host use. Host.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A destroyed object reads as false, as in Unity.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o)
			{
				Host.pendingDestroy.Add(o);
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o && o.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Awake and OnEnable run at once, as when Unity adds a script.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			Host.Send(c, "Awake");
			Host.Send(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		/// <summary>
		/// Calls the named message method on every script of this object, by reflection.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				Host.Send(c, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Light light
		{
			get { return GetComponent<Light>(); }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return owner.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		/// <summary>
		/// Invokes run on scaled time: with Time.timeScale 0 they wait.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Host.clock + time, rate = repeatRate });
		}

		public bool IsInvoking(string methodName)
		{
			return Host.invokes.Exists(i => i.target == this && i.method == methodName);
		}

		public void CancelInvoke(string methodName)
		{
			Host.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		private Vector3 localEuler;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// As in Unity, the world position and angles stay where they were.
				Vector3 world = position;
				Vector3 angles = eulerAngles;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = world;
				eulerAngles = angles;
			}
		}

		/// <summary>
		/// The parent's position plus the local offset turned by the parent's yaw.
		/// </summary>
		public Vector3 position
		{
			get
			{
				if (parentTransform == null)
				{
					return localPosition;
				}
				return parentTransform.position + Yaw(localPosition, parentTransform.eulerAngles.y);
			}
			set
			{
				localPosition = parentTransform == null ? value : Yaw(value - parentTransform.position, -parentTransform.eulerAngles.y);
			}
		}

		/// <summary>
		/// Read back in [0, 360), as Unity reports them.
		/// </summary>
		public Vector3 localEulerAngles
		{
			get { return localEuler; }
			set { localEuler = new Vector3(Mathf.Repeat(value.x, 360), Mathf.Repeat(value.y, 360), Mathf.Repeat(value.z, 360)); }
		}

		public Vector3 eulerAngles
		{
			get { return parentTransform == null ? localEuler : Add(parentTransform.eulerAngles, localEuler); }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		public Quaternion localRotation
		{
			get { return Quaternion.Euler(localEuler.x, localEuler.y, localEuler.z); }
			set { localEulerAngles = value.euler; }
		}

		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = parentTransform == null ? new Vector3(1, 1, 1) : parentTransform.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = localEuler + new Vector3(xAngle, yAngle, zAngle);
		}

		private static Vector3 Add(Vector3 a, Vector3 b)
		{
			Vector3 s = a + b;
			return new Vector3(Mathf.Repeat(s.x, 360), Mathf.Repeat(s.y, 360), Mathf.Repeat(s.z, 360));
		}

		// Yaw turns clockwise seen from above: 90 takes +z to +x.
		private static Vector3 Yaw(Vector3 v, float degrees)
		{
			float r = degrees * Mathf.PI / 180;
			float cos = (float)Math.Cos(r);
			float sin = (float)Math.Sin(r);
			return new Vector3(v.x * cos + v.z * sin, v.y, -v.x * sin + v.z * cos);
		}
	}
}
