// PlayFab stand-in: a request to store fields of the player's data (PlayFab's servers can't be reached here).
using System.Collections.Generic;

namespace PlayFab.ClientModels;

public class UpdateUserDataRequest
{
	public Dictionary<string, string> Data;
	public UserDataPermission Permission;
}
