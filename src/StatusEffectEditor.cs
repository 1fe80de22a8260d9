/*
 * Custom Unity inspector for StatusEffect that draws its fields section by section and writes each
 * edit straight back to the target. OnInspectorGUI records an undo step, then draws the
 * child/mode, effects list, duration, stack and HUD sections in that order. The sections for
 * stacking and the HUD are drawn only when IsInstant is false. Hidden fields are mostly reset to
 * fixed defaults rather than left as they were.
 */
using UnityEngine;
using UnityEditor;
using System.Collections;
using System.Collections.Generic;
using System;

[System.Serializable]
[CustomEditor(typeof(StatusEffect))]
public class StatusEffectEditor : Editor {

	public StatusEffect script;

	public override void OnInspectorGUI()
	{
		script = (StatusEffect)target;
		// Recorded before any field is assigned, so every change made in this pass can be undone
		// as one step.
		Undo.RecordObject(script, "Edit Status Effect");

		if (ShowIsChild())
		{
			string str = "This box must be checked as true ONLY if this Status Effect" +
			" is inside of the Effects list of another Status Effect, which is its parent." +
			" Also, move this Status Effect to its parent's transform." +
			" Then, this Status Effect will be applied according to the selected mode.";

			EditorGUILayout.HelpBox(str , MessageType.None);

			ShowMode();
		}
		EditorGUILayout.Space();
		ShowEffectsList();
		EditorGUILayout.Space();
		ShowDuration();
		EditorGUILayout.Space();
		// When instant, the stack fields are not drawn and keep whatever values they already had.
		if(!script.IsInstant())
		{
			ShowStackOptions();
			EditorGUILayout.Space();
		}
		ShowHUD();
		EditorGUILayout.Space();
	}

	bool ShowIsChild()
	{
		ShowBoldLabel("Recursive Effects");
		script.isChild = EditorGUILayout.Toggle("Is Child", script.isChild);
		return script.isChild;
	}
	
	void ShowMode()
	{
		script.mode = (ApplyMode)EditorGUILayout.EnumPopup("Activation Mode", script.mode);
	}

	void ShowHUD()
	{
		// Only showHUD is forced off here; icon and color are left untouched in the instant case.
		if(script.IsInstant())
			script.showHUD = false;
		else
		{
			ShowBoldLabel("HUD");
			script.showHUD = EditorGUILayout.Toggle("Show On HUD",script.showHUD);

			if(script.showHUD)
			{
				script.icon = EditorGUILayout.ObjectField("Sprite Icon", script.icon, typeof(Sprite), true) as Sprite;
				script.color = EditorGUILayout.ColorField("Color", script.color);
			}
			else
			{
				script.icon = null;
				script.color = Color.white;
			}
		}
	}

	void ShowEffectsList()
	{
		ShowBoldLabel("Effects");
		List<Effect> myEffects = script.myEffects;

		// Negative sizes clamp to zero. With three elements, entering 1 removes the last two;
		// entering 5 appends two null slots.
		int newCount = Mathf.Max(0, EditorGUILayout.IntField("Size", myEffects.Count));
		while (newCount < myEffects.Count)
			myEffects.RemoveAt(myEffects.Count - 1);
		while (newCount > myEffects.Count)
			myEffects.Add(null);
		
		for (int i = 0; i < myEffects.Count; i++)
			myEffects[i] = EditorGUILayout.ObjectField("Element " + i , myEffects[i], typeof(Effect), true) as Effect;
	}

	void ShowDuration()
	{
		ShowBoldLabel("Duration Options");

		script.durationType = (StatusEffectDurationType)EditorGUILayout.EnumPopup("Duration Type", script.durationType);

		// Instant effects zero the duration, turn ticks off and reset totalTicks to 3, the
		// slider's minimum.
		if(script.IsInstant())
		{
			script.duration = 0;
			script.useTicks = false;
			script.totalTicks = 3;
		}
		else if(script.IsPermanent())
		{
			script.duration = 0;

			script.useTicks = EditorGUILayout.Toggle("Use Tick", script.useTicks);
			if(script.useTicks)
			{
				script.delayInSecs = EditorGUILayout.Slider("Delay In Secs", script.delayInSecs, 0.1f , 5);
			}
			else
			{
				// 0.1 matches the slider's lower bound.
				script.delayInSecs = 0.1f;
			}
		}
		else
		{
			script.duration = EditorGUILayout.FloatField("Duration", script.duration);
			// Typing 0 or a negative value gives 0.1.
			if(script.duration < 0.1f) script.duration = 0.1f;

			script.useTicks = EditorGUILayout.Toggle("Use Tick", script.useTicks);
			if(script.useTicks)
			{
				// The cast truncates the slider's float, keeping the count between 3 and 10.
				script.totalTicks = (int)EditorGUILayout.Slider("Total Ticks", script.totalTicks, 3 , 10);
			}
			else
			{
				script.totalTicks = 3;
			}
		}
	}

	#region Utility :

	void ShowBoldLabel(string message) =>
		EditorGUILayout.LabelField(message, EditorStyles.boldLabel);

	void ShowStackOptions()
	{
		ShowBoldLabel("Stack Options");
		
		// Refreshable can only be set when IsOverTime is true; otherwise it is forced off.
		if(script.IsOverTime())
			script.refreshable = EditorGUILayout.Toggle("Refreshable", script.refreshable);
		else
			script.refreshable = false;

		
		script.stackable = EditorGUILayout.Toggle("Stackable", script.stackable);

		if(script.stackable)
		{
			script.stackIncrease = EditorGUILayout.IntField("Stack Increase", script.stackIncrease);
			// Stack Increase cannot go below 1, and Max Stacks below 2; turning stacking off
			// restores these minimums.
			if(script.stackIncrease < 1) script.stackIncrease = 1;

			script.maxStacks = EditorGUILayout.IntField("Max Stacks", script.maxStacks);
			if(script.maxStacks < 2) script.maxStacks = 2;
		}
		else
		{
			script.stackIncrease = 1;
			script.maxStacks = 2;
		}
	}

	#endregion
}
