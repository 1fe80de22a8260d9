// Does the Unity editor's part; the README says how.
using UnityEditor;

foreach (string arg in args)
	EditorGUILayout.edits[arg.Split('=')[0]] = arg.Split('=')[1];
StatusEffectEditor editor = new StatusEffectEditor { target = new StatusEffect { name = "Status Effect" } };
editor.OnInspectorGUI();
editor.OnInspectorGUI();
