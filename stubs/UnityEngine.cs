// A plain stand-in for the Unity engine: only the members the project calls.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		// Every Object made, for the editor's object picker.
		public static readonly List<Object> all = new List<Object>();
		public string name;

		public Object() { all.Add(this); }

		public override string ToString() => name;
	}

	public class MonoBehaviour : Object { }

	public class Sprite : Object { }

	public class GUIStyle { }

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);

		public override string ToString() => $"{r},{g},{b},{a}";
	}

	public static class Mathf {
		public static int Max(int a, int b) => System.Math.Max(a, b);
	}
}
