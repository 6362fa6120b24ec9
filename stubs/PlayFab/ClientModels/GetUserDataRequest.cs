// PlayFab stand-in: a request for the player's data (PlayFab's servers can't be reached here).
using System.Collections.Generic;

namespace PlayFab.ClientModels;

public class GetUserDataRequest
{
	public List<string> Keys;
	public uint IfChangedFromDataVersion;
}
