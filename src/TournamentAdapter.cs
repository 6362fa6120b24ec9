/// <summary>
/// Raises the shared game progress by a count without calling Save.
/// </summary>
public class TournamentAdapter
{
	public void IncreaseGameProgress(int count)
	{
		GameData.GetGameData().CurrentProgress += count;
	}
}
