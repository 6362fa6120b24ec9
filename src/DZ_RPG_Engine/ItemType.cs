namespace DZ_RPG_Engine
{
	// The weapons' item types stand in the order of WeaponType.
	public enum ItemType
	{
		Sword,
		Axe,
		Mace,
		/// <summary>
		/// Stands for every item that is not a weapon.
		/// </summary>
		Cloth
	}
}
