// PlayFab stand-in: an error answered by the client API (PlayFab's servers can't be reached here).
namespace PlayFab;

public class PlayFabError
{
	public string ErrorMessage;

	public string GenerateErrorReport()
	{
		return ErrorMessage;
	}
}
