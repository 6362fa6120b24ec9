// The start: does Unity's part for one session of the game's scripts, as a scene would hold them.
using System;
using DZ_RPG_Engine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.EventSystems;

// GetGameData gives the one static instance, so the cheats, the saver and the panel below all
// share this state.
var data = GameData.GetGameData();

Social.localUser.id = "G:1001";
var saver = new GameObject().AddComponent<CloudSaverInitializer>();
// FinishedLoading can be read right away because PlayFabClientAPI here runs its callbacks before
// each call returns.
saver.StartSaverInitialazer(true);
Console.WriteLine("Cloud save finished loading: " + saver.FinishedLoading);

var gold = new GameObject().AddComponent<AddGoldForSomeClicks>();
var progress = new GameObject().AddComponent<AddProgressForSomeClicks>();
var analyticsButton = new GameObject();
// The object stays off while the fields are set, so the button's OnEnable first runs on
// SetActive(true) with them in place; AddComponent on an active object would call it at once.
analyticsButton.SetActive(false);
var analytics = analyticsButton.AddComponent<AnalyticEventOnBtnUp>();
Host.SetSerialized(analytics, "_oncePerUser", true);
Host.SetSerialized(analytics, "_eventName", "Open_Shop");
analyticsButton.SetActive(true);
var panel = new GameObject().AddComponent<MainCharacterParamsDelta>();
var cage = new GameObject();
var cageSound = cage.AddComponent<AudioSource>();
// As the cage test shows, the cage waits, plays its sound, moves down and is destroyed below y =
// -4.
cage.AddComponent<cageOpening>();

CheatGesture(gold);
Console.WriteLine("Gold after the gold cheat: " + data.CurrentGold);
CheatGesture(progress);
Console.WriteLine("Progress after the progress cheat: " + data.CurrentProgress);

// Values in this shared dictionary go out with the button's event, as the level=3 in the analytics
// test shows.
AnalyticEventOnBtnUp.dictionryForAnalityc["progress"] = data.CurrentProgress;
analytics.OnPointerUp(new PointerEventData());
Console.WriteLine("Analytics button enabled after its press: " + analytics.enabled);

var sword = RPGObjectsAsset.Instance.GetWeapon(1, WeaponType.Sword);
data.AddPurchasedItem(sword);
data.MainCharacter.ClosedOnHuman.TryCarryObject(CarringType.RightHand, sword);
Host.Frame(0.5f);
// The half-second frame lets the panel take in the sword; its saved figures change only on
// data.Save below.
PrintFigures("Sword worn, not saved");
data.Save();
PrintFigures("Sword worn and saved");

// Runs frames of 0.1 s until the cage has left Host.Scene.
while (Host.Scene.Contains(cage))
	Host.Frame(0.1f);
Console.WriteLine("Cage gone below y = -4 at " + Time.time + " s; its sound played: " + cageSound.isPlaying);

PlayFabClientAPI.GetUserData(new GetUserDataRequest(), result => {
	Console.WriteLine("PlayFab holds for " + Social.localUser.id + ", data version " + result.DataVersion + ":");
	foreach (var pair in result.Data)
		Console.WriteLine("  " + pair.Key + " = " + pair.Value.Value);
}, error => Console.WriteLine(error.GenerateErrorReport()));

void PrintFigures(string when)
{
	Console.WriteLine(when + ": saved attack {0}, armour {1}, speed {2}, health {3}, endurance {4}",
		panel.SavedStrength, panel.SavedArmor, panel.SavedSpeed, panel.SavedHealth, panel.SavedEndurance);
	Console.WriteLine(when + ": current attack {0}, armour {1}, speed {2}, health {3}, endurance {4}",
		panel.CurrentStrength, panel.CurrentArmor, panel.CurrentSpeed, panel.CurrentHealth, panel.CurrentEndurance);
}

// Nine quick taps, then a tenth press held past one second.
static void CheatGesture<T>(T button) where T : IPointerDownHandler, IPointerUpHandler
{
	var pointer = new PointerEventData();
	for (var tap = 0; tap < 9; tap++)
	{
		button.OnPointerDown(pointer);
		button.OnPointerUp(pointer);
		Host.Frame(0.2f);
	}
	button.OnPointerDown(pointer);
	// Twelve 0.1 s frames hold the tenth press for 1.2 s, past the one second.
	for (var held = 0; held < 12; held++)
		Host.Frame(0.1f);
	button.OnPointerUp(pointer);
}
