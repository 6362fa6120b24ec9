// PlayFab stand-in: who may read a stored field (PlayFab's servers can't be reached here).
namespace PlayFab.ClientModels;

public enum UserDataPermission
{
	Private,
	Public
}
