/*
 * Names the three slots an item can be worn in.
 */
namespace DZ_RPG_Engine
{
	public enum CarringType
	{
		Body,
		RightHand,
		LeftHand
	}
}
