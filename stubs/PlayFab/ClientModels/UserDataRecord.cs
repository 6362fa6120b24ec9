// PlayFab stand-in: one stored field of the player's data (PlayFab's servers can't be reached here).
namespace PlayFab.ClientModels;

public class UserDataRecord
{
	public string Value;
}
