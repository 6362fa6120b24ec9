using System;
using System.Collections.Generic;
using System.Linq;
using DZ_RPG_Engine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

// GameData, CloudSaver, PlayerPrefs and the stand-ins hold process-wide state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CloudSaveTests
{
	// The login lasts for the whole process, so the cloud flow is one ordered test.
	[Fact]
	public void CloudSaveStartsSendsChangedFieldsAndLoadsAnotherDevicesData()
	{
		var data = GameData.GetGameData();
		var offline = new GameObject().AddComponent<CloudSaverInitializer>();
		// No cloud at all, yet loading counts as finished.
		offline.StartSaverInitialazer(false);
		Assert.True(offline.FinishedLoading);
		Assert.Null(Cloud());

		var refused = new GameObject().AddComponent<CloudSaverInitializer>();
		// No Game Center id yet: the login fails, loading still finishes and the cloud stays
		// empty.
		refused.StartSaverInitialazer(true);
		Assert.True(refused.FinishedLoading);
		Assert.Null(Cloud());
		// A save with no login must neither throw nor reach the cloud.
		data.Save();

		Social.localUser.id = "G:42";
		var online = new GameObject().AddComponent<CloudSaverInitializer>();
		online.StartSaverInitialazer(true);
		Assert.True(online.FinishedLoading);
		// The first login creates an empty account at data version 0.
		Assert.Empty(Cloud().Data);

		// Eleven changed fields go up ten to a request; a save inside SaveTimeout is skipped.
		Host.Frame(1f);
		data.CurrentGold = 500;
		data.Save();
		// Eleven fields go up as 10 + 1, two updates: version 0 to 2.
		Assert.Equal(2u, Cloud().DataVersion);
		Assert.Equal(11, Cloud().Data.Count);
		data.CurrentGold = 600;
		data.Save();
		Assert.Equal("500", Cloud().Data["gold"].Value);

		// Only the changed gold goes up: another device's tutorial progress stays.
		Store(new Dictionary<string, string> { { "tutorialProgress", "7" } });
		Host.Frame(1f);
		data.Save();
		Assert.Equal("600", Cloud().Data["gold"].Value);
		Assert.Equal("7", Cloud().Data["tutorialProgress"].Value);

		// Another device's record is applied; the mace it wears was never purchased.
		var stored = new Dictionary<string, string>
		{
			{ "gold", "900" }, { "progress", "5" }, { "maxHp", "150" }, { "maxSterngth", "20" }, { "maxEndurance", "60" },
			{ "puchasedItems", "w1:0,c0" }, { "clothedItems", "0c0,1w1:0,2w0:2" }, { "tutorialProgress", "3" },
			{ "afterStoryProgress", "2" }, { "complitedNonConcumeblePurchases", "noAds,gems" }, { "rewardsByDates", "100|12/01/2026 00:00:00|daily" }
		};
		Store(stored);
		Host.Frame(1f);
		var loaded = false;
		// PlayFab answers inside the call here, so the callback has run before the assert.
		CloudSaver.LoadData(() => loaded = true);
		Assert.True(loaded);
		var character = data.MainCharacter;
		Assert.Equal(new[] { 900, 5, 150, 20, 60, 3, 2 }, new[] { data.CurrentGold, data.CurrentProgress, character.MaxHealth,
			character.MaxSterngth, character.MaxEndurence, data.TutorialProgress, data.AfterStoryProgress });
		var sword = RPGObjectsAsset.Instance.GetWeapon(1, WeaponType.Sword);
		var cloth = RPGObjectsAsset.Instance.GetCloth(0);
		Assert.Equal(new RPGGameObject[] { sword, cloth }, data.GetPurchasedItems());
		// Of the three worn entries only the cloth and the sword come back; the unpurchased mace
		// is dropped.
		Assert.Equal(new RPGGameObject[] { cloth, sword }, character.ClosedOnHuman.AllCarringObjects.Select(c => c.CarredRPGGameObject));
		Assert.Equal(new[] { "noAds", "gems" }, data.ComplitedNonConcumeblePurchases);
		var reward = Assert.Single(data.RewardsByDates);
		Assert.Equal((100, new DateTime(2026, 12, 1), "daily"), (reward.Gold, reward.Date, reward.ID));

		// The load's own save sent the serialized forms back, equal to what was loaded.
		Assert.Equal("0c0,1w1:0", Cloud().Data["clothedItems"].Value);
		Assert.Equal(stored["puchasedItems"], Cloud().Data["puchasedItems"].Value);
		Assert.Equal(stored["rewardsByDates"], Cloud().Data["rewardsByDates"].Value);

		// With no newer data version, nothing is applied.
		data.CurrentGold = 1;
		CloudSaver.LoadData(() => { });
		Assert.Equal(1, data.CurrentGold);
	}

	private static GetUserDataResult Cloud()
	{
		GetUserDataResult cloud = null;
		// Runs synchronously, so cloud is set on return; null when not logged in, as the error is
		// ignored.
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), result => cloud = result, error => { });
		return cloud;
	}

	// Stores fields as another device of the same player would.
	private static void Store(Dictionary<string, string> fields)
	{
		// Raises the data version, so the next load treats these fields as newer.
		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = fields }, result => { }, error => { });
	}
}
