// Does the Unity editor's part: types each "Label=value" argument, then draws a new StatusEffect's
// inspector twice; the second draw shows what it kept.
using UnityEditor;

foreach (string arg in args)
	EditorGUILayout.edits[arg.Split('=')[0]] = arg.Split('=')[1];
StatusEffectEditor editor = new StatusEffectEditor { target = new StatusEffect { name = "Status Effect" } };
editor.OnInspectorGUI();
editor.OnInspectorGUI();
