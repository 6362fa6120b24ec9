// PlayFab stand-in: the client API, answered from memory on this machine (PlayFab's servers can't be reached here).
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;

namespace PlayFab;

/// <summary>
/// In this stub every callback runs before the call returns. The PlayFab SDK sends a web request
/// and calls back later, so the code after a call cannot read the result there.
/// </summary>
public static class PlayFabClientAPI
{
	private static readonly Dictionary<string, Dictionary<string, string>> _data = new Dictionary<string, Dictionary<string, string>>();
	private static readonly Dictionary<string, uint> _versions = new Dictionary<string, uint>();
	private static string _player;

	public static void LoginWithGameCenter(LoginWithGameCenterRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
	{
		if (string.IsNullOrEmpty(request.PlayerId))
		{
			errorCallback(new PlayFabError { ErrorMessage = "Login failed: no Game Center player" });
			return;
		}
		if (!_data.ContainsKey(request.PlayerId))
		{
			if (!request.CreateAccount)
			{
				errorCallback(new PlayFabError { ErrorMessage = "Login failed: account not found" });
				return;
			}
			_data[request.PlayerId] = new Dictionary<string, string>();
			_versions[request.PlayerId] = 0;
		}
		_player = request.PlayerId;
		resultCallback(new LoginResult());
	}

	public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
	{
		if (_player == null)
		{
			errorCallback(NotLoggedIn());
			return;
		}
		var version = _versions[_player];
		var changed = version > request.IfChangedFromDataVersion;
		resultCallback(new GetUserDataResult
		{
			DataVersion = version,
			Data = _data[_player]
				.Where(p => changed && (request.Keys == null || request.Keys.Contains(p.Key)))
				.ToDictionary(p => p.Key, p => new UserDataRecord { Value = p.Value })
		});
	}

	public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
	{
		if (_player == null)
		{
			errorCallback(NotLoggedIn());
			return;
		}
		foreach (var pair in request.Data)
			_data[_player][pair.Key] = pair.Value;
		resultCallback(new UpdateUserDataResult { DataVersion = ++_versions[_player] });
	}

	private static PlayFabError NotLoggedIn()
	{
		return new PlayFabError { ErrorMessage = "Not logged in" };
	}
}
