/*
 * When asked, starts cloud saving: login, then a load, then hooking CloudSaver.SaveData to
 * GameData.OnSaved. FinishedLoading becomes true when that chain ends, when login fails, or at
 * once when cloud save is off.
 */
using PlayFab.ClientModels;
using UnityEngine;

public class CloudSaverInitializer : MonoBehaviour
{
    public bool FinishedLoading { get; private set; }
    public void StartSaverInitialazer(bool needActivateCloudSave = false)
    {
        if (needActivateCloudSave)
        {
            var adapter = new GameDataCloudSaverAdapter();
            CloudSaver.Initialize(adapter, () => {
                CloudSaver.LoadData(() => {
                    GameData.OnSaved += CloudSaver.SaveData;
                    FinishedLoading = true;
                });
            }, error => {
                // A failed login leaves saves unhooked, so nothing is pushed to the cloud.
                FinishedLoading = true;
            });
        }
        else
        {
            FinishedLoading = true;
        }
        
    }
}
