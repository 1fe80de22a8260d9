/*
 * Checks the status effect inspector by filling EditorGUILayout.edits with "label=value" text,
 * drawing once, and reading the fields back. A field the inspector does not draw leaves its typed
 * text unused, so the value stays. Several tests assert the value a field is clamped to or reset
 * to.
 */
using UnityEngine;
using Xunit;
using static UnityEditor.EditorGUILayout;

public class StatusEffectEditorTests {

	static StatusEffect Draw(StatusEffect script, params string[] typed)
	{
		// Cleared first, because a label that was not drawn keeps its text in the shared static
		// dictionary, and that text would reach the next test's draw.
		edits.Clear();
		foreach (string edit in typed)
			edits[edit.Split('=')[0]] = edit.Split('=')[1];
		new StatusEffectEditor { target = script }.OnInspectorGUI();
		return script;
	}

	[Fact]
	public void IsChildDrawsModeOnlyWhileOn()
	{
		StatusEffect s = Draw(new StatusEffect(), "Is Child=true", "Activation Mode=OnEnd");
		// Activation Mode is not drawn while Is Child is off, so the typed OnTick is left unread
		// and mode stays OnEnd.
		Assert.Equal(ApplyMode.OnEnd, Draw(s, "Is Child=false", "Activation Mode=OnTick").mode);
	}

	[Fact]
	public void EffectsListGrowsAndTakesAStatusEffect()
	{
		StatusEffect child = new StatusEffect { name = "Child" };
		// Size 3 grows the one-item list with nulls, and Element 2 takes the object named Child,
		// so the list is child, null, child.
		Assert.Equal(new Effect[] { child, null, child }, Draw(new StatusEffect { myEffects = { child } }, "Size=3", "Element 2=Child").myEffects);
	}

	[Fact]
	public void EffectsListShrinksFromTheEndAndNotBelowZero()
	{
		StatusEffect a = new StatusEffect(), s = new StatusEffect { myEffects = { a, a, null } };
		Assert.Equal(new Effect[] { a }, Draw(s, "Size=1").myEffects);
		// A negative size leaves the list empty, with no error.
		Assert.Empty(Draw(s, "Size=-3").myEffects);
	}

	[Fact]
	public void OverTimeKeepsDurationAndWholeTicks()
	{
		// The typed 5.7 is expected to be stored as the whole number 5.
		StatusEffect s = Draw(new StatusEffect(), "Duration Type=OverTime", "Duration=2", "Use Tick=true", "Total Ticks=5.7");
		Assert.Equal((2f, true, 5), (s.duration, s.useTicks, s.totalTicks));
	}

	[Fact]
	public void DurationRules()
	{
		StatusEffect s = Draw(new StatusEffect(), "Duration Type=OverTime", "Duration=0.01", "Use Tick=true", "Total Ticks=20");
		// Expected limits: a duration of 0.01 is raised to 0.1, and 20 ticks is lowered to 10.
		Assert.Equal((0.1f, 10), (s.duration, s.totalTicks));
		Assert.Equal(3, Draw(s, "Use Tick=false").totalTicks);

		Draw(s, "Duration Type=Permanent", "Use Tick=true", "Delay In Secs=9");
		// A Permanent effect keeps no duration, and a delay of 9 is held at 5.
		Assert.Equal((0f, 5f), (s.duration, s.delayInSecs));
		Assert.Equal(0.1f, Draw(s, "Use Tick=false").delayInSecs);

		// With nothing typed, the default Instant type drops the duration and ticking and restores
		// 3 ticks.
		s = Draw(new StatusEffect { duration = 2, useTicks = true, totalTicks = 5 });
		Assert.Equal((0f, false, 3), (s.duration, s.useTicks, s.totalTicks));
	}

	[Fact]
	public void StackableKeepsIncreaseAndMaxStacks()
	{
		StatusEffect s = Draw(new StatusEffect(), "Duration Type=OverTime", "Refreshable=true", "Stackable=true", "Stack Increase=3", "Max Stacks=5");
		Assert.Equal((true, true, 3, 5), (s.refreshable, s.stackable, s.stackIncrease, s.maxStacks));
	}

	[Fact]
	public void StackRules()
	{
		StatusEffect s = Draw(new StatusEffect { refreshable = true }, "Duration Type=Permanent", "Stackable=true", "Stack Increase=0", "Max Stacks=1");
		// Expected on Permanent: refreshable is cleared, Stack Increase 0 becomes 1 and Max Stacks
		// 1 becomes 2.
		Assert.Equal((false, 1, 2), (s.refreshable, s.stackIncrease, s.maxStacks));

		s.maxStacks = s.stackIncrease = 4;
		Draw(s, "Stackable=false");
		Assert.Equal((1, 2), (s.stackIncrease, s.maxStacks));

		// The default Instant type does not let stackable be switched on.
		Assert.False(Draw(new StatusEffect(), "Stackable=true").stackable);
	}

	[Fact]
	public void ShownHUDKeepsIconAndColor()
	{
		Sprite icon = new Sprite { name = "Icon" };
		StatusEffect s = Draw(new StatusEffect(), "Duration Type=Permanent", "Show On HUD=true", "Sprite Icon=Icon", "Color=0,1,0,1");
		Assert.Equal((icon, new Color(0, 1, 0, 1)), (s.icon, s.color));
	}

	[Fact]
	public void HUDRules()
	{
		StatusEffect s = Draw(new StatusEffect { icon = new Sprite(), color = new Color() }, "Duration Type=Permanent");
		// With Show On HUD off, the icon is cleared and the colour returns to white.
		Assert.Equal((null, Color.white), (s.icon, s.color));

		Assert.False(Draw(new StatusEffect { showHUD = true }, "Show On HUD=true").showHUD);
	}
}
