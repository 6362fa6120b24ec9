/*
 * Hands out string fields to store, and takes PlayFab records back when they load.
 */
using System.Collections.Generic;
using PlayFab.ClientModels;

public interface ICloudSaverAdapter
{
	Dictionary<string, string> GetDataToSave();

	void OnDataLoaded(Dictionary<string, UserDataRecord> updatedFields);
}
