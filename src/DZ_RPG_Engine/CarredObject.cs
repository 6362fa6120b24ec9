/*
 * Pairs an item with the slot it is worn in; the constructor sets both, and nothing outside the
 * class can change them.
 */
namespace DZ_RPG_Engine
{
	public class CarredObject
	{
		public CarredObject(CarringType usedClosingType, RPGGameObject carredRPGGameObject)
		{
			UsedClosingType = usedClosingType;
			CarredRPGGameObject = carredRPGGameObject;
		}

		public CarringType UsedClosingType { get; private set; }
		public RPGGameObject CarredRPGGameObject { get; private set; }
	}
}
