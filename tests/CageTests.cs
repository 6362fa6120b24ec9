/*
 * Follows a cage frame by frame from when it is made: no sound after 1 s, sound and y = -1.5 at
 * 1.5 s, still present at 2.2 s, gone at 2.7 s.
 */
using UnityEngine;
using Xunit;

public class CageTests
{
	[Fact]
	public void CageWaitsThenPlaysMovesDownAndIsDestroyedBelowMinusFour()
	{
		var cage = new GameObject();
		var sound = cage.AddComponent<AudioSource>();
		cage.AddComponent<cageOpening>();
		Host.Frame(0.5f);
		Host.Frame(0.5f);
		Assert.False(sound.isPlaying);
		Host.Frame(0.5f);
		Assert.True(sound.isPlaying);
		Assert.Equal(-1.5f, cage.transform.position.y);
		Host.Frame(0.7f);
		Assert.Contains(cage, Host.Scene);
		Host.Frame(0.5f);
		Assert.DoesNotContain(cage, Host.Scene);
	}
}
