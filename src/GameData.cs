/*
 * Keeps the player's single shared game state: gold, progress counters, the main character,
 * purchases and dated gold rewards, all reached through GetGameData. Save stores nothing itself.
 * It only raises the static OnSaved event, so the code that subscribed decides what saving does.
 */
using System;
using System.Collections.Generic;
using DZ_RPG_Engine;

public class GameData
{
	private static readonly GameData _gameData = new GameData();

	/// <summary>
	/// Nothing checks for duplicates, so the same item can be added twice.
	/// </summary>
	private readonly List<RPGGameObject> _purchasedItems = new List<RPGGameObject>();

	public static event Action OnSaved;

	public int CurrentGold { get; set; }
	public int CurrentProgress { get; set; }
	public int TutorialProgress { get; set; }
	public int AfterStoryProgress { get; set; }
	public Human MainCharacter { get; private set; } = new Human();
	public List<string> ComplitedNonConcumeblePurchases { get; set; } = new List<string>();
	public List<GoldRewardByDate> RewardsByDates { get; set; } = new List<GoldRewardByDate>();

	public static GameData GetGameData()
	{
		return _gameData;
	}

	public IEnumerable<RPGGameObject> GetPurchasedItems()
	{
		return _purchasedItems;
	}

	public void AddPurchasedItem(RPGGameObject item)
	{
		_purchasedItems.Add(item);
	}

	public void ClearPuchasedItems()
	{
		_purchasedItems.Clear();
	}

	public void Save()
	{
		// With no subscribers, Save does nothing.
		if (OnSaved != null)
			OnSaved();
	}

	public class GoldRewardByDate
	{
		public GoldRewardByDate(int gold, DateTime date, string id)
		{
			Gold = gold;
			Date = date;
			ID = id;
		}

		public int Gold { get; private set; }
		public DateTime Date { get; private set; }
		public string ID { get; private set; }
	}
}
