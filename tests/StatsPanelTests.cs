/*
 * Checks that the panel's current figures follow what the character wears after about half a
 * second, while its saved figures change only when GameData.Save runs. GameData and its character
 * are shared with other tests, so it first takes every worn item off and fixes MaxSterngth at 20.
 */
using System.Linq;
using DZ_RPG_Engine;
using UnityEngine;
using Xunit;

public class StatsPanelTests
{
	[Fact]
	public void PanelFollowsWornItemsEveryHalfSecondAndTakesSavedFiguresOnSave()
	{
		var data = GameData.GetGameData();
		var character = data.MainCharacter;
		var worn = character.ClosedOnHuman;
		foreach (var carred in worn.AllCarringObjects.ToList())
			worn.Breake(carred.CarredRPGGameObject);
		character.MaxSterngth = 20;
		var panel = new GameObject().AddComponent<MainCharacterParamsDelta>();
		// One frame passes before anything is worn. After the next 0.1 s the figures are still
		// zero, and 0.4 s more brings the refresh.
		Host.Frame(0.1f);

		worn.TryCarryObject(CarringType.RightHand, RPGObjectsAsset.Instance.GetWeapon(1, WeaponType.Sword));
		// The mace with appearance 0 is the mass 9, length 2 entry, worn in the left hand.
		worn.TryCarryObject(CarringType.LeftHand, RPGObjectsAsset.Instance.GetWeapon(0, WeaponType.Mace));
		worn.TryCarryObject(CarringType.Body, RPGObjectsAsset.Instance.GetCloth(0));
		Host.Frame(0.1f);
		Assert.Equal(0f, panel.CurrentStrength);
		Host.Frame(0.4f);

		// Sword 4 x 5 beats mace 9 x 2 in attack; the mace's mass 9 and the cloth's 5 make the armour.
		var expected = new[] { 40f, 14f, 1f / 1.5f, character.MaxHealth, character.MaxEndurence };
		Assert.Equal(expected, new[] { panel.CurrentStrength, panel.CurrentArmor, panel.CurrentSpeed, panel.CurrentHealth, panel.CurrentEndurance });
		// Before any save, the saved figures are still attack 0, armour 0 and speed 1.
		Assert.Equal(new[] { 0f, 0f, 1f }, new[] { panel.SavedStrength, panel.SavedArmor, panel.SavedSpeed });
		data.Save();
		Assert.Equal(expected, new[] { panel.SavedStrength, panel.SavedArmor, panel.SavedSpeed, panel.SavedHealth, panel.SavedEndurance });
	}
}
