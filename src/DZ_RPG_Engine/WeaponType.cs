/*
 * The three kinds of weapon, cast by value onto ItemType's first three names.
 */
namespace DZ_RPG_Engine
{
	public enum WeaponType
	{
		Sword,
		Axe,
		Mace
	}
}
