/*
 * Converts game state to and from flat string fields for the cloud saver. GetDataToSave writes
 * gold, progress, character stats, equipped and purchased items, tutorial and story progress,
 * completed purchases and dated rewards as strings. OnDataLoaded parses whichever of those keys
 * came back, rebuilds equipment last and then saves GameData. Lists are comma-joined, with a short
 * text code for each item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DZ_RPG_Engine;
using PlayFab.ClientModels;
public class GameDataCloudSaverAdapter : ICloudSaverAdapter
{
    public Dictionary<string, string> GetDataToSave()
	{
		var data = GameData.GetGameData();
	    var character = data.MainCharacter;
	    var dict = new Dictionary<string, string>();

		dict.Add("gold", data.CurrentGold.ToString());
		dict.Add("progress", data.CurrentProgress.ToString());
        // Key names here must match the case labels in OnDataLoaded; clothedItems is read
        // separately, after the loop.
        dict.Add("maxHp", character.MaxHealth.ToString(CultureInfo.InvariantCulture));
        dict.Add("maxSterngth", character.MaxSterngth.ToString(CultureInfo.InvariantCulture));
        dict.Add("maxEndurance", character.MaxEndurence.ToString(CultureInfo.InvariantCulture));
        dict.Add("clothedItems", Serialize(character.ClosedOnHuman.AllCarringObjects));
        dict.Add("puchasedItems", Serialize(data.GetPurchasedItems()));
        dict.Add("tutorialProgress", data.TutorialProgress.ToString());
        dict.Add("afterStoryProgress", data.AfterStoryProgress.ToString());
        dict.Add("complitedNonConcumeblePurchases", Serialize(data.ComplitedNonConcumeblePurchases));
        dict.Add("rewardsByDates", Serialize(data.RewardsByDates));
	    return dict;
	}

    public void OnDataLoaded(Dictionary<string, UserDataRecord> updatedFields)
	{
		// When nothing was loaded, nothing changes and no save happens.
		if (!updatedFields.Any())
			return;
		
		var character = GameData.GetGameData().MainCharacter;

		foreach (var pair in updatedFields)
		{
			var field = pair.Key;
			var value = pair.Value.Value;

			// Unknown keys are ignored; int.Parse throws on text that is not an integer.
			switch (field)
			{
			    case "gold":
				    GameData.GetGameData().CurrentGold = int.Parse(value);
				    break;
			    case "progress":
				    GameData.GetGameData().CurrentProgress = int.Parse(value);
				    break;
			    case "maxHp":
				    character.MaxHealth = int.Parse(value);
				    break;
			    case "maxSterngth":
				    character.MaxSterngth = int.Parse(value);
				    break;
			    case "maxEndurance":
				    character.MaxEndurence = int.Parse(value);
				    break;
			    case "puchasedItems":
				    // The purchased list is replaced, not merged.
				    GameData.GetGameData().ClearPuchasedItems();
				    foreach (var purchased in DeserializeRPGs(value))
				    {
					    GameData.GetGameData().AddPurchasedItem(purchased);
				    }
				    break;
                case "tutorialProgress":
                    GameData.GetGameData().TutorialProgress = int.Parse(value);
                    break;
                case "afterStoryProgress":
                    GameData.GetGameData().AfterStoryProgress = int.Parse(value);
                    break;
                case "complitedNonConcumeblePurchases":
                    GameData.GetGameData().ComplitedNonConcumeblePurchases = DeserializeStrings(value).ToList();
                    break;
                case "rewardsByDates":
                    GameData.GetGameData().RewardsByDates = DeserializeRewards(value).ToList();
                    break;
			}
		}

		// Handled after the loop so that purchased items arriving in the same batch are already
		// rebuilt before equipment is matched against them.
		if (updatedFields.ContainsKey("clothedItems"))
		{
            // Removes equipped items one by one until none remain, then equips each loaded entry
            // in its saved slot.
            while (character.ClosedOnHuman.AllCarringObjects.Any())
            {
                character.ClosedOnHuman.Breake(character.ClosedOnHuman.AllCarringObjects.First().CarredRPGGameObject);
            }
            foreach (var carred in DeserializeCarrieds(updatedFields["clothedItems"].Value))
			{
				// The item equipped is the purchased instance found by appearance and type, or
				// null when none matches.
				character.ClosedOnHuman.TryCarryObject(carred.UsedClosingType, FindPuchasedRpgObject(carred));
			}
		}

		GameData.GetGameData().Save();
	}

    /// <summary>
    /// Returns the first purchased item whose appearance and item type match the carried object, or
    /// null.
    /// </summary>
    private static RPGGameObject FindPuchasedRpgObject(CarredObject carredObject)
    {
        foreach (var rpg in GameData.GetGameData().GetPurchasedItems())
        {
            if (rpg.Appearance == carredObject.CarredRPGGameObject.Appearance &&
                ExtensionItemType.ConvertToItemType(rpg) == ExtensionItemType.ConvertToItemType(
                    carredObject.CarredRPGGameObject))
            {
                return rpg;
            }
        }
        return null;
    }

    private string Serialize(IEnumerable<CarredObject> carredObjects)
	{
		// Each entry is the slot number followed by the item code; for example, slot 2 holding
		// weapon appearance 5 of type 1 gives 2w5:1.
		return string.Join(",", carredObjects.Select(o => ((int)o.UsedClosingType).ToString() + Serialize(o.CarredRPGGameObject)).ToArray());
	}
	
	private string Serialize(IEnumerable<RPGGameObject> rpgGameObjects)
	{
		return string.Join(",", rpgGameObjects.Select(Serialize).ToArray());
	}

    private string Serialize(IEnumerable<string> strings)
    {
        return string.Join(",", strings.ToArray());
    }

    private string Serialize(IEnumerable<GameData.GoldRewardByDate> rewards)
    {
        return string.Join(",", rewards.Select(Serialize).ToArray());
    }
    
    private string Serialize(RPGGameObject rpgGameObject)
	{
		// A weapon becomes w, its appearance, a colon and its type number; cloth becomes c and its
		// appearance; any other type gives an empty string.
		if (rpgGameObject is Weapon)
		{
            var weapon = rpgGameObject as Weapon;
			return string.Format("w{0}:{1}", weapon.Appearance, (int)weapon.Weapon_Type);
		}
		if (rpgGameObject is ClothArmor)
		{
			var armor = rpgGameObject as ClothArmor;
			return string.Format("c{0}", armor.Appearance);
		}
		return string.Empty;
	}

	private string Serialize(GameData.GoldRewardByDate reward)
	{
		// Gold, date in invariant culture, and ID, separated by pipes; the rewards are then
		// comma-joined.
		return string.Format("{0}|{1}|{2}",
			reward.Gold, 
			reward.Date.ToString(CultureInfo.InvariantCulture),
			reward.ID);
    }
	
	private IEnumerable<CarredObject> DeserializeCarrieds(string serialized)
	{
		if (string.IsNullOrEmpty(serialized))
			return new List<CarredObject>();

		return serialized.Split(',').Select(DeserializeCarried);
	}
	
	private CarredObject DeserializeCarried(string serialized)
	{
		// The slot prefix is a number, so the first w, or else the first c, marks the item code;
		// for 0c3 the index is 1, giving slot 0 and code c3.
		int index = serialized.IndexOf('w');

		if (index < 0)
			index = serialized.IndexOf('c');

		var type = (CarringType)int.Parse(serialized.Substring(0, index));
		return new CarredObject(type, DeserializeRPG(serialized.Substring(index)));
	}

	private IEnumerable<RPGGameObject> DeserializeRPGs(string serialized)
	{
		if (string.IsNullOrEmpty(serialized))
			return new List<RPGGameObject>();
							   
		return serialized.Split(',').Select(DeserializeRPG);
	}

    private IEnumerable<string> DeserializeStrings(string serialized)
    {
        return serialized.Split(',');
    }

    private IEnumerable<GameData.GoldRewardByDate> DeserializeRewards(string serialized)
    {
        if (string.IsNullOrEmpty(serialized))
            return new List<GameData.GoldRewardByDate>();

        return serialized.Split(',').Select(DeserializeReward);
    }

    private RPGGameObject DeserializeRPG(string serialized)
	{
		// Anything not starting with w is read as cloth, skipping its first character; w5:1 gives
		// appearance 5 and weapon type 1.
		if (serialized[0] == 'w')
		{
			var parts = serialized.Substring(1).Split(':');
			var appearance = int.Parse(parts[0]);
			var weaponType = (WeaponType)int.Parse(parts[1]);
			return RPGObjectsAsset.Instance.GetWeapon(appearance, weaponType);
		}

		var clothAppearance = int.Parse(serialized.Substring(1));
		return RPGObjectsAsset.Instance.GetCloth(clothAppearance);
	}

	private GameData.GoldRewardByDate DeserializeReward(string serialized)
	{
		var parts = serialized.Split('|');
		// Reverses the reward format: part 0 is gold, part 1 the date, part 2 the ID.
		return new GameData.GoldRewardByDate(int.Parse(parts[0]), DateTime.Parse(parts[1], CultureInfo.InvariantCulture), parts[2]);
	}
}
