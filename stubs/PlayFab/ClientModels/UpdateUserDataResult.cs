// PlayFab stand-in: the data version a store raised to (PlayFab's servers can't be reached here).
namespace PlayFab.ClientModels;

public class UpdateUserDataResult
{
	public uint DataVersion;
}
