/*
 * A character's maximum figures, by default 100, 10 and 50, and the items it wears.
 */
namespace DZ_RPG_Engine
{
	public class Human
	{
		public int MaxHealth { get; set; } = 100;
		public int MaxSterngth { get; set; } = 10;
		public int MaxEndurence { get; set; } = 50;
		public ClosedOnHuman ClosedOnHuman { get; private set; } = new ClosedOnHuman();
	}
}
