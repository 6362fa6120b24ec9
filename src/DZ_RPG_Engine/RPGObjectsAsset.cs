/*
 * Holds one fixed catalogue of four weapons and two cloths behind a static instance, and looks
 * items up by appearance and, for weapons, by type. A lookup returns the catalogue's own object,
 * so two calls with the same key give the same instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace DZ_RPG_Engine
{
	// The game's catalogue of items; in Unity an asset, here held by the class itself.
	public class RPGObjectsAsset
	{
		private static readonly RPGObjectsAsset _instance = new RPGObjectsAsset();

		private readonly List<Weapon> _weapons = new List<Weapon>
		{
			new Weapon { Appearance = 0, Weapon_Type = WeaponType.Sword, Mass = 3, Length = 4 },
			new Weapon { Appearance = 1, Weapon_Type = WeaponType.Sword, Mass = 4, Length = 5 },
			new Weapon { Appearance = 0, Weapon_Type = WeaponType.Axe, Mass = 6, Length = 3 },
			new Weapon { Appearance = 0, Weapon_Type = WeaponType.Mace, Mass = 9, Length = 2 }
		};

		private readonly List<ClothArmor> _cloths = new List<ClothArmor>
		{
			new ClothArmor { Appearance = 0, ArmorPower = 5 },
			new ClothArmor { Appearance = 1, ArmorPower = 10 }
		};

		public static RPGObjectsAsset Instance
		{
			get { return _instance; }
		}

		public Weapon GetWeapon(int appearance, WeaponType weaponType)
		{
			// Gives null when nothing matches, e.g. GetWeapon(1, WeaponType.Axe), since only the
			// swords have an appearance 1.
			return _weapons.FirstOrDefault(w => w.Appearance == appearance && w.Weapon_Type == weaponType);
		}

		public ClothArmor GetCloth(int appearance)
		{
			return _cloths.FirstOrDefault(c => c.Appearance == appearance);
		}
	}
}
