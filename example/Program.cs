// Does the Unity editor's part: each "Label=value" argument is typed into that control, then a new
// StatusEffect is handed to StatusEffectEditor and its inspector is drawn twice, the second draw
// showing what it kept.
using UnityEditor;

foreach (string arg in args)
{
	string[] edit = arg.Split('=', 2);
	EditorGUILayout.edits[edit[0]] = edit[1];
}
StatusEffectEditor editor = new StatusEffectEditor { target = new StatusEffect { name = "Status Effect" } };
editor.OnInspectorGUI();
editor.OnInspectorGUI();
