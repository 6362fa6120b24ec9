/*
 * Syncs key-value game data with PlayFab user data through one static instance. Initialize logs in
 * with the Game Center player id and stores the adapter. After that, LoadData passes server data
 * to the adapter and SaveData pushes the fields the adapter reports as changed. LoadData and
 * SaveData do nothing until a login has succeeded. PlayerPrefs keeps a hash for each saved field
 * and the last known server data version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CloudSaver
{
	/// <summary>
	/// Minimum unscaled seconds between accepted saves; set to 0.5 in the static constructor.
	/// </summary>
	public static float SaveTimeout { get; set; }

	private static readonly CloudSaver _instance;
	static CloudSaver()
	{
		_instance = new CloudSaver();
		SaveTimeout = 0.5f;
	}

	private const string _prefsDataVersionKey = "PlayFabDataVersion";

	private bool _isConnected;
	private float _lastSavedTime = float.NegativeInfinity;
	private ICloudSaverAdapter _adapter;

	public static void Initialize(ICloudSaverAdapter adapter, Action onSuccess, Action<PlayFabError> onFail = null)
	{
		_instance.InitializePrivate(adapter, onSuccess, onFail);
	}

	public static void LoadData(Action onFinished)
	{
		_instance.LoadDataPrivate(onFinished);
	}

	public static void SaveData()
	{
		_instance.SaveDataPrivate();
	}

	private void InitializePrivate(ICloudSaverAdapter adapter, Action onSuccess, Action<PlayFabError> onFail)
	{
		// A repeat call skips the login and reports success; the adapter passed this time is not
		// stored.
		if (_isConnected)
		{
			Debug.LogWarning("[CloudSaver] Trying to login second time");
			onSuccess.Invoke();
			return;
		}
		var request = new LoginWithGameCenterRequest();
		request.PlayerId = Social.localUser.id;
		request.CreateAccount = true;

		PlayFabClientAPI.LoginWithGameCenter(request,
			result => {
				Debug.Log("[CloudSaver] Connected to PlayFab");
				_isConnected = true;
				_adapter = adapter;
				onSuccess.Invoke();
			},
		
			(error) => {
				Debug.Log("[CloudSaver] Got error connecting to PlayFab:");
				Debug.Log(error.GenerateErrorReport());
				if (onFail != null)
					onFail.Invoke(error);
		});
	}

	private void LoadDataPrivate(Action onFinished)
	{
		if (!_isConnected)
			return;

		var request = new GetUserDataRequest();
		request.Keys = null;
		// Sends the stored data version (0 when none) so PlayFab can leave out data unchanged
		// since that version; the version returned is stored for next time.
		request.IfChangedFromDataVersion = (uint)PlayerPrefs.GetInt(_prefsDataVersionKey);

		PlayFabClientAPI.GetUserData(request, 
			(result) => {
				PlayerPrefs.SetInt(_prefsDataVersionKey, (int)result.DataVersion);
				Debug.Log("[CloudSaver] Loaded user data version " + result.DataVersion);
				_adapter.OnDataLoaded(result.Data);
				onFinished.Invoke();
			},
			
			(error) => {
				Debug.Log("[CloudSaver] Got error retrieving user data:");
				Debug.Log(error.GenerateErrorReport());
				// Errors still call onFinished, so the caller's chain continues.
				onFinished.Invoke();
			});
	}

	private void SaveDataPrivate()
	{
		if (!_isConnected)
			return;

		// Calls inside the timeout are dropped, not queued; the first call always passes because
		// the last time starts at negative infinity.
		if (Time.unscaledTime - _lastSavedTime < SaveTimeout)
			return;

		_lastSavedTime = Time.unscaledTime;

		var toSave = _adapter.GetDataToSave()
			.Where(f => IsFieldChanged(f.Key, f.Value))
			.ToDictionary(p => p.Key, p => p.Value);

		while (toSave.Any())
		{
			var dataPart = new Dictionary<string, string>();

			// Fields go out in batches of up to ten, one request each, without waiting for earlier
			// requests; for example, 23 changed fields make requests of 10, 10 and 3.
			foreach (var pair in toSave.Take(10)) // PF api supports maximum 10 fields to update
			{
				dataPart.Add(pair.Key, pair.Value);
			}

			foreach (var key in dataPart.Keys)
			{
				toSave.Remove(key);
			}

			var request = new UpdateUserDataRequest();
			request.Permission = UserDataPermission.Private;
			request.Data = dataPart;

			PlayFabClientAPI.UpdateUserData(request,
				(result) => {
					PlayerPrefs.SetInt(_prefsDataVersionKey, (int)result.DataVersion);
					Debug.LogFormat("[CloudSaver] Saved {0} fields of user data version {1}",
						dataPart.Count, result.DataVersion);

					foreach (var pair in dataPart)
					{
						// Hashes are stored only on success, so fields from a failed request still
						// count as changed on the next save.
						SetFieldSavedValue(pair.Key, pair.Value);
					}
				},
			
				(error) => {
					Debug.Log("[CloudSaver] Got error saving user data:");
					Debug.Log(error.GenerateErrorReport());
				});
		}
	}

	/// <summary>
	/// Compares the Base64 MD5 hash of the value with the one stored under PfHash plus the field
	/// name; a field with no stored hash counts as changed.
	/// </summary>
	private static bool IsFieldChanged(string field, string value)
	{
        using (var hashAlgorithm = MD5.Create())
        {
            hashAlgorithm.Initialize();
            hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(value));
            var hash = Convert.ToBase64String(hashAlgorithm.Hash);
            var savedHash = PlayerPrefs.GetString("PfHash" + field, string.Empty);

            return hash != savedHash;
        }
	}

	private static void SetFieldSavedValue(string field, string value)
	{ 
		using (var hashAlgorithm = MD5.Create())
		{
			hashAlgorithm.Initialize();
			hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(value));
			var hash = Convert.ToBase64String(hashAlgorithm.Hash);
			PlayerPrefs.SetString("PfHash" + field, hash);
		}                    
	}
}
