/*
 * Holds one status effect's settings as public fields: duration, ticks, refreshing, stacking, HUD
 * icon and colour, and when it applies as a child. Its myEffects list can nest further status
 * effects, since StatusEffect derives from Effect.
 */
using UnityEngine;
using System.Collections.Generic;

// When a child status effect is applied in its parent's life.
public enum ApplyMode { OnStart, OnTick, OnEnd }

public enum StatusEffectDurationType { Instant, Permanent, OverTime }

public class StatusEffect : Effect {

	public bool isChild;
	public ApplyMode mode;
	public List<Effect> myEffects = new List<Effect>();
	public StatusEffectDurationType durationType;
	public float duration;
	public bool useTicks;
	public int totalTicks = 3;
	public float delayInSecs = 0.1f;
	public bool refreshable;
	public bool stackable;
	public int stackIncrease = 1;
	public int maxStacks = 2;
	public bool showHUD;
	public Sprite icon;
	public Color color = Color.white;

	/// <summary>
	/// Exactly one of these three holds for any durationType; a new object starts as Instant, the
	/// enum's first member.
	/// </summary>
	public bool IsInstant() => durationType == StatusEffectDurationType.Instant;

	public bool IsPermanent() => durationType == StatusEffectDurationType.Permanent;

	public bool IsOverTime() => durationType == StatusEffectDurationType.OverTime;
}
