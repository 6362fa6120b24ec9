/*
 * An item worn as cloth, with an armour value added to its appearance.
 */
namespace DZ_RPG_Engine
{
	public class ClothArmor : RPGGameObject
	{
		public float ArmorPower { get; set; }
	}
}
