/*
 * Maps an item to an ItemType: a weapon casts its WeaponType across, and anything else becomes
 * Cloth.
 */
namespace DZ_RPG_Engine
{
	public static class ExtensionItemType
	{
		public static ItemType ConvertToItemType(this RPGGameObject rpgGameObject)
		{
			var weapon = rpgGameObject as Weapon;
			if (weapon != null)
				return (ItemType)weapon.Weapon_Type;
			return ItemType.Cloth;
		}
	}
}
