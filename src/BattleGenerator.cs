/// <summary>
/// Gives the whole program one TournamentAdapter through a static readonly field.
/// </summary>
public class BattleGenerator
{
	public static readonly TournamentAdapter TournamentAdapterStatic = new TournamentAdapter();
}
