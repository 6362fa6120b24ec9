/*
 * Checks the analytics button. A release logs its event with the shared parameters and switches
 * that button off, and the once-per-user flag keeps later buttons for the same event off while
 * buttons for other events stay on. Each button is built while its object is off, so its fields
 * are set before OnEnable runs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class AnalyticsButtonTests
{
	[Fact]
	public void ReleaseSendsTheEventWithSharedParametersAndDisablesTheButtonForTheSession()
	{
		var button = Button("Open_Story", true, false);
		AnalyticEventOnBtnUp.dictionryForAnalityc["level"] = 3;
		var log = new StringWriter();
		var console = Console.Out;
		// Analytics.CustomEvent here writes through Debug.Log to the console, so redirecting
		// Console.Out catches the event line.
		Console.SetOut(log);
		button.OnPointerUp(new PointerEventData());
		Console.SetOut(console);
		Assert.Contains("[Analytics] Open_Story level=3", log.ToString());
		Assert.False(button.enabled);
		// A new button for the same event still starts enabled, because the first one had only
		// once-per-session set.
		Assert.True(Button("Open_Story", false, true).enabled);
	}

	[Fact]
	public void OncePerUserBlocksLaterButtonsForTheSameEvent()
	{
		var button = Button("Open_Shop", false, true);
		button.OnPointerUp(new PointerEventData());
		Assert.False(button.enabled);
		Assert.False(Button("Open_Shop", false, true).enabled);
		Assert.True(Button("Open_Map", false, true).enabled);
	}

	// The scene sets the serialized fields before the button is enabled.
	private static AnalyticEventOnBtnUp Button(string eventName, bool oncePerSession, bool oncePerUser)
	{
		var gameObject = new GameObject();
		gameObject.SetActive(false);
		var button = gameObject.AddComponent<AnalyticEventOnBtnUp>();
		Host.SetSerialized(button, "_eventName", eventName);
		Host.SetSerialized(button, "_oncePerSession", oncePerSession);
		Host.SetSerialized(button, "_oncePerUser", oncePerUser);
		gameObject.SetActive(true);
		return button;
	}
}
