// Stand-in for the Unity 4 player loop (not the engine): one small host class that runs a frame
// the way the engine calls scripts, and calls the program back to build each scene it loads.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		public class GuiDraw
		{
			public string kind;
			public Rect rect;
			public string texture;
			public float rotation;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		private static Action<int> buildScene;
		internal static double clock;

		/// <summary>
		/// What OnGUI drew in the last frame, in order.
		/// </summary>
		public static readonly List<GuiDraw> guiDraws = new List<GuiDraw>();

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		/// <summary>
		/// Names the scene builder and loads scene 0 with it.
		/// </summary>
		public static void Boot(Action<int> build)
		{
			buildScene = build;
			Load(0);
		}

		/// <summary>
		/// One frame: Start before a script's first Update, then FixedUpdate and the rigidbodies'
		/// move, Update, due invokes and OnGUI; destroys and a scene load come at its end. Time moves
		/// by delta times Time.timeScale.
		/// </summary>
		public static void Frame(float delta)
		{
			float scaled = delta * Time.timeScale;
			Time.deltaTime = scaled;
			clock += (double)delta * Time.timeScale;
			Time.timeSinceLevelLoad += scaled;

			foreach (MonoBehaviour b in Scripts())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			if (scaled > 0)
			{
				Call("FixedUpdate");
				foreach (GameObject o in objects.ToArray())
				{
					Rigidbody body = o.GetComponent<Rigidbody>();
					if (o && body)
					{
						o.transform.position = o.transform.position + body.velocity * scaled;
					}
				}
			}
			Call("Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.due <= clock + 1e-3 && invokes.Contains(i))
				{
					if (i.rate > 0)
					{
						i.due += i.rate;
					}
					else
					{
						invokes.Remove(i);
					}
					Send(i.target, i.method);
				}
			}
			guiDraws.Clear();
			GUI.matrix = new Matrix4x4();
			Call("OnGUI");
			Input.guiClick = null;

			DestroyPending();
			if (Application.pendingLevel >= 0)
			{
				Load(Application.pendingLevel);
			}
		}

		/// <summary>
		/// Ends every object and puts time, input and preferences back as at a fresh start.
		/// </summary>
		public static void Reset()
		{
			pendingDestroy.AddRange(objects);
			DestroyPending();
			invokes.Clear();
			guiDraws.Clear();
			Application.pendingLevel = -1;
			Application.quitRequested = false;
			Time.timeScale = 1;
			clock = 0;
			Time.timeSinceLevelLoad = 0;
			Input.Reset();
			PlayerPrefs.filePath = null;
		}

		/// <summary>
		/// Calls a message method (private in the scripts) by reflection, as the engine does.
		/// </summary>
		internal static void Send(Component c, string methodName, object value = null)
		{
			string key = c.GetType().FullName + "." + methodName;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[key] = method;
			}
			if (method != null)
			{
				method.Invoke(c, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}

		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
			{
				foreach (Component c in o.components)
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.enabled)
					{
						scripts.Add(b);
					}
				}
			}
			return scripts;
		}

		private static void Call(string methodName)
		{
			foreach (MonoBehaviour b in Scripts())
			{
				if (b && b.enabled)
				{
					Send(b, methodName);
				}
			}
		}

		private static void Load(int level)
		{
			Application.pendingLevel = -1;
			foreach (GameObject o in objects)
			{
				if (!Kept(o.transform))
				{
					pendingDestroy.Add(o);
				}
			}
			DestroyPending();
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevel = level;
			buildScene(level);
			DestroyPending();
		}

		private static bool Kept(Transform t)
		{
			return t != null && (t.gameObject.kept || Kept(t.parent));
		}

		private static void DestroyPending()
		{
			while (pendingDestroy.Count > 0)
			{
				Object o = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (!o)
				{
					continue;
				}
				GameObject go = o as GameObject;
				List<Component> ended = go != null ? go.components : new List<Component> { (Component)o };
				foreach (Component c in ended.ToArray())
				{
					if (c is Behaviour && ((Behaviour)c).enabled)
					{
						Send(c, "OnDisable");
					}
					c.destroyed = true;
					invokes.RemoveAll(i => i.target == c);
				}
				if (go != null)
				{
					go.destroyed = true;
					objects.Remove(go);
					foreach (Transform child in go.transform.children)
					{
						pendingDestroy.Add(child.gameObject);
					}
				}
				else
				{
					((Component)o).owner.components.Remove((Component)o);
				}
			}
		}
	}
}
