// Stand-in for the Unity engine: immediate-mode GUI. Each control is recorded for the frame with its
// screen rect, text and whether it can be seen; a click or typed text asked for by the start is
// handed to the chosen control in the next pass.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
		internal GUIStyleState Copy() { return (GUIStyleState)MemberwiseClone(); }
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
		public int fontSize;
		public Vector2 contentOffset;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize; contentOffset = other.contentOffset;
			normal = other.normal.Copy(); hover = other.hover.Copy(); active = other.active.Copy(); focused = other.focused.Copy();
			onNormal = other.onNormal.Copy(); onHover = other.onHover.Copy(); onActive = other.onActive.Copy(); onFocused = other.onFocused.Copy();
		}
		// The default skin's look: a visible background and white text.
		internal static readonly GUIStyle skin = new GUIStyle { normal = { background = new Texture2D(1, 1) { name = "skin" }, textColor = Color.white } };
	}

	/// <summary>One control drawn in a frame, as the start prints it.</summary>
	public class GUIControl
	{
		public int Index;
		public string Kind;
		public string Text;
		public Rect Rect;
		public bool Visible;
		/// <summary>Name of the background art, if any.</summary>
		public string Art;
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 p)
		{
			float r = angle * Mathf.PI / 180, c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			GUI.matrix = Matrix4x4.Mul(Matrix4x4.Affine(c, s, -s, c, p.x - c * p.x + s * p.y, p.y - s * p.x - c * p.y), GUI.matrix);
		}
		public static void ScaleAroundPivot(Vector2 scale, Vector2 p)
		{
			GUI.matrix = Matrix4x4.Mul(Matrix4x4.Affine(scale.x, 0, 0, scale.y, p.x - scale.x * p.x, p.y - scale.y * p.y), GUI.matrix);
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Color backgroundColor { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		internal static List<GUIControl> controls = new List<GUIControl>();
		static readonly Stack<Rect> groups = new Stack<Rect>();
		static Vector2 offset;
		internal static GUIControl click, typed;
		internal static string typedText;
		internal static bool clicked;

		internal static void BeginPass()
		{
			controls = new List<GUIControl>();
			groups.Clear(); offset = new Vector2(0, 0);
			backgroundColor = Color.white; matrix = Matrix4x4.identity;
		}

		internal static void EndPass() { click = null; typed = null; }

		static Rect Screen(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }

		static bool OnScreen(Rect r)
		{
			float x0 = 0, y0 = 0, x1 = UnityEngine.Screen.width, y1 = UnityEngine.Screen.height;
			foreach (Rect g in groups) { x0 = Math.Max(x0, g.x); y0 = Math.Max(y0, g.y); x1 = Math.Min(x1, g.x + g.width); y1 = Math.Min(y1, g.y + g.height); }
			return r.width > 0 && r.height > 0 && r.x < x1 && r.x + r.width > x0 && r.y < y1 && r.y + r.height > y0;
		}

		/// <summary>
		/// The rect is shifted only by open groups and GUI.matrix is never applied. Unity draws
		/// controls through that matrix, but here rotated or scaled controls are recorded unrotated
		/// and unscaled.
		/// </summary>
		static GUIControl Record(string kind, Rect r, string text, GUIStyle style)
		{
			style = style ?? GUIStyle.skin;
			Rect s = Screen(r);
			bool seen = (!string.IsNullOrEmpty(text) && style.normal.textColor.a > 0)
				|| (style.normal.background != null && backgroundColor.a > 0);
			var c = new GUIControl { Index = controls.Count, Kind = kind, Text = text ?? "", Rect = s, Visible = seen && OnScreen(s), Art = style.normal.background?.name };
			controls.Add(c);
			return c;
		}

		static bool Same(GUIControl a, GUIControl b)
		{
			return a != null && a.Kind == b.Kind && a.Text == b.Text && (a.Index == b.Index || a.Rect.ToString() == b.Rect.ToString());
		}

		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text, style); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, style); }

		/// <summary>
		/// In this stub, true comes only when the pass was handed a click on a control with the
		/// same kind and text at the same index or rect. Unity returns true from real mouse input
		/// over the rect.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			GUIControl c = Record("Button", position, text, style);
			if (click == null || !Same(click, c)) return false;
			click = null; clicked = true;
			return true;
		}
		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
		{
			GUIControl c = Record("TextArea", position, text, style);
			if (typed == null || !Same(typed, c)) return text;
			typed = null; clicked = true;
			string t = typedText ?? "";
			c.Text = maxLength >= 0 && t.Length > maxLength ? t.Substring(0, maxLength) : t;
			return c.Text;
		}

		/// <summary>
		/// In this stub the window function runs at once and the rect comes back unchanged. Unity
		/// runs window functions after the other controls and can return a dragged rect.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Record("Window", clientRect, text, style);
			BeginGroup(clientRect);
			func(id);
			EndGroup();
			return clientRect;
		}
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return Window(id, clientRect, func, text, null); }

		public static void BeginGroup(Rect position)
		{
			Rect s = Screen(position);
			groups.Push(s);
			offset = new Vector2(s.x, s.y);
		}

		public static void EndGroup()
		{
			groups.Pop();
			offset = groups.Count > 0 ? new Vector2(groups.Peek().x, groups.Peek().y) : new Vector2(0, 0);
		}
	}
}
