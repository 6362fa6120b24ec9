// PlayFab stand-in: a Game Center login request (PlayFab's servers can't be reached here).
namespace PlayFab.ClientModels;

public class LoginWithGameCenterRequest
{
	public string PlayerId;
	public bool CreateAccount;
}
