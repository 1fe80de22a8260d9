// A plain stand-in for the Unity editor: only the members the project calls. A control takes the text
// typed for its label in EditorGUILayout.edits once (an object by name), and each prints one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace UnityEditor {

	public class CustomEditor : Attribute {
		/// <summary>
		/// The inspected type is ignored in this stub, unlike Unity, which uses it to choose the
		/// editor for that type.
		/// </summary>
		public CustomEditor(Type inspectedType) { }
	}

	public class Editor {
		public UnityEngine.Object target;

		public virtual void OnInspectorGUI() { }
	}

	public enum MessageType { None }

	public static class Undo {
		/// <summary>
		/// Does nothing in this stub, unlike Unity, where it records the object's state so that the
		/// change can be undone.
		/// </summary>
		public static void RecordObject(UnityEngine.Object objectToUndo, string name) { }
	}

	public static class EditorStyles {
		public static readonly GUIStyle boldLabel = new GUIStyle();
	}

	public static class EditorGUILayout {
		public static Dictionary<string, string> edits = new Dictionary<string, string>();

		static T Field<T>(string label, T value, Func<string, T> read)
		{
			if (edits.Remove(label, out string text))
				value = read(text);
			Console.WriteLine(label + ": " + value);
			return value;
		}

		static float ReadFloat(string text) => float.Parse(text, CultureInfo.InvariantCulture);

		public static void HelpBox(string message, MessageType type) => Console.WriteLine(message);

		public static void Space() => Console.WriteLine();

		public static void LabelField(string label, GUIStyle style) => Console.WriteLine(label);

		public static bool Toggle(string label, bool value) => Field(label, value, bool.Parse);

		public static int IntField(string label, int value) => Field(label, value, int.Parse);

		public static float FloatField(string label, float value) => Field(label, value, ReadFloat);

		public static float Slider(string label, float value, float leftValue, float rightValue) =>
			Field(label, value, text => Math.Clamp(ReadFloat(text), leftValue, rightValue));

		public static Enum EnumPopup(string label, Enum selected) =>
			Field(label, selected, text => (Enum)Enum.Parse(selected.GetType(), text));

		public static Color ColorField(string label, Color value) => Field(label, value, text => {
			float[] c = Array.ConvertAll(text.Split(','), ReadFloat);
			return new Color(c[0], c[1], c[2], c[3]);
		});

		public static UnityEngine.Object ObjectField(string label, UnityEngine.Object obj, Type objType, bool allowSceneObjects) =>
			Field(label, obj, text => UnityEngine.Object.all.FindLast(o => o.name == text && objType.IsInstanceOfType(o)));
	}
}
