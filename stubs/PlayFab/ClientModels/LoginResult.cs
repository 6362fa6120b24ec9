// PlayFab stand-in: a login's answer; the scripts read nothing of it (PlayFab's servers can't be reached here).
namespace PlayFab.ClientModels;

public class LoginResult
{
}
