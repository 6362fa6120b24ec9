// Unity stand-in: a sound player; there is no sound here, only whether it plays (Unity can't run here).
namespace UnityEngine;

public class AudioSource : Component
{
	public bool isPlaying { get; private set; }

	public void Play()
	{
		// Stays true here; Unity clears it when the clip ends.
		isPlaying = true;
	}
}
