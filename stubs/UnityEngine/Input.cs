// Stand-in for Unity 4's UnityEngine (not the engine): input, which the host sets for each frame
// through the public setters below.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public enum KeyCode
	{
		Space,
		Escape,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static HashSet<KeyCode> held = new HashSet<KeyCode>();
		private static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

		/// <summary>
		/// This frame's touches, bottom-left origin in pixels.
		/// </summary>
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		/// <summary>
		/// This frame's GUI click, top-down GUI pixels, or null.
		/// </summary>
		public static Vector2? guiClick;

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		/// <summary>
		/// The keys held during the next frame; the keys held in the frame before decide what is down
		/// or up.
		/// </summary>
		public static void SetKeys(params KeyCode[] keys)
		{
			heldBefore = held;
			held = new HashSet<KeyCode>(keys);
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return held.Contains(key) && !heldBefore.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !held.Contains(key) && heldBefore.Contains(key);
		}

		internal static void Reset()
		{
			axes.Clear();
			held.Clear();
			heldBefore.Clear();
			touches = new Touch[0];
			guiClick = null;
			acceleration = new Vector3();
		}
	}
}
