// Stand-in for Unity 4's UnityEngine (not the engine): the immediate-mode GUI. Nothing is drawn:
// each call is kept in Host.guiDraws for the host to print, and the first GUI.Button under this
// frame's click (Input.guiClick) takes it.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("Button", position, style.normal.background);
			bool hit = Input.guiClick.HasValue && position.Contains(Input.guiClick.Value);
			if (hit)
			{
				Input.guiClick = null;
			}
			return hit;
		}

		public static void Box(Rect position, string text)
		{
			Record("Box", position, null);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("DrawTexture", position, image);
		}

		private static void Record(string kind, Rect position, Texture texture)
		{
			Host.guiDraws.Add(new Host.GuiDraw { kind = kind, rect = position, texture = texture ? texture.name : null, rotation = matrix.rotation });
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix.rotation += angle;
		}
	}
}
