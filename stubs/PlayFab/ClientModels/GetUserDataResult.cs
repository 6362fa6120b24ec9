// PlayFab stand-in: the player's data and its version (PlayFab's servers can't be reached here).
using System.Collections.Generic;

namespace PlayFab.ClientModels;

public class GetUserDataResult
{
	public Dictionary<string, UserDataRecord> Data;
	public uint DataVersion;
}
