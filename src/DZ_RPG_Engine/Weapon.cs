/*
 * A weapon item with its kind, mass and length.
 */
namespace DZ_RPG_Engine
{
	public class Weapon : RPGGameObject
	{
		public WeaponType Weapon_Type { get; set; }
		public float Mass { get; set; }
		public float Length { get; set; }
	}
}
