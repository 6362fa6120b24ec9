/*
 * Keeps the items a character wears, at most one per slot. TryCarryObject refuses a null item or a
 * slot already taken, and Breake removes every entry holding that same item object.
 */
using System.Collections.Generic;
using System.Linq;

namespace DZ_RPG_Engine
{
	public class ClosedOnHuman
	{
		private readonly List<CarredObject> _carringObjects = new List<CarredObject>();

		public IEnumerable<CarredObject> AllCarringObjects
		{
			get { return _carringObjects; }
		}

		public bool TryCarryObject(CarringType type, RPGGameObject rpgGameObject)
		{
			if (rpgGameObject == null || _carringObjects.Any(c => c.UsedClosingType == type))
				return false;
			_carringObjects.Add(new CarredObject(type, rpgGameObject));
			return true;
		}

		public void Breake(RPGGameObject rpgGameObject)
		{
			_carringObjects.RemoveAll(c => c.CarredRPGGameObject == rpgGameObject);
		}
	}
}
