/*
 * The base of every item; the catalogue finds an item by its Appearance, with its type for
 * weapons.
 */
namespace DZ_RPG_Engine
{
	public class RPGGameObject
	{
		public int Appearance { get; set; }
	}
}
