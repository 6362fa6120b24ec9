/*
 * Drives the two cheat buttons through Gesture and checks the shared GameData. A full gesture adds
 * 10000 gold or one progress and saves once, while an early release or slow taps give nothing, and
 * the progress button switches its object off and on again. xUnit makes a new instance for each
 * test, so _saves starts at zero, counted by a handler this instance adds to the static OnSaved.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CheatButtonTests
{
	private readonly GameData _data = GameData.GetGameData();
	private int _saves;

	public CheatButtonTests()
	{
		// The handler is never removed; earlier instances' handlers keep counting into their own
		// fields, and only this instance's count is checked.
		GameData.OnSaved += () => _saves++;
	}

	[Fact]
	public void GoldCheatAddsGoldAndSaves()
	{
		var gold = _data.CurrentGold;
		Gesture(new GameObject().AddComponent<AddGoldForSomeClicks>(), 0.2f, 1.2f);
		Assert.Equal(gold + 10000, _data.CurrentGold);
		Assert.Equal(1, _saves);
	}

	[Fact]
	public void GoldCheatGivesNothingWhenReleasedEarlyOrTappedSlowly()
	{
		var button = new GameObject().AddComponent<AddGoldForSomeClicks>();
		var gold = _data.CurrentGold;
		Gesture(button, 0.2f, 0.5f);
		Gesture(button, 1.6f, 1.2f);
		// A last 2 s frame lets any invoke already scheduled come due before gold is compared.
		Host.Frame(2f);
		Assert.Equal(gold, _data.CurrentGold);
		Assert.Equal(0, _saves);
	}

	[Fact]
	public void ProgressCheatMovesProgressOnSavesAndSwitchesTheButtonOffAndOn()
	{
		var button = new GameObject().AddComponent<AddProgressForSomeClicks>();
		var probe = button.gameObject.AddComponent<EnableProbe>();
		var progress = _data.CurrentProgress;
		Gesture(button, 0.2f, 1.2f);
		Assert.Equal(progress + 1, _data.CurrentProgress);
		Assert.Equal(1, _saves);
		// The first enable comes from AddComponent on an active object; the disable and enable
		// after it come from the cheat switching the object.
		Assert.Equal("enable disable enable ", probe.Calls);
	}

	// Nine taps with a pause after each, then a tenth press held for a while.
	private static void Gesture<T>(T button, float pause, float hold) where T : IPointerDownHandler, IPointerUpHandler
	{
		for (var tap = 0; tap < 9; tap++)
		{
			button.OnPointerDown(new PointerEventData());
			button.OnPointerUp(new PointerEventData());
			Host.Frame(pause);
		}
		button.OnPointerDown(new PointerEventData());
		// Frames of 0.1 s run while the counter, starting at 0.1, stays below hold, so a hold of
		// 1.2 goes past one second and 0.5 stays well short of it.
		for (var held = 0.1f; held < hold; held += 0.1f)
			Host.Frame(0.1f);
		button.OnPointerUp(new PointerEventData());
	}

	private class EnableProbe : MonoBehaviour
	{
		public string Calls = string.Empty;

		private void OnEnable()
		{
			Calls += "enable ";
		}

		private void OnDisable()
		{
			Calls += "disable ";
		}
	}
}
