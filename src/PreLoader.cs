using UnityEngine;

public class PreLoader : MonoBehaviour
{
    public LoadData loadData;
    public LoadLevelData loadLevelData;

    void Awake()
    {
        PreLoadLevelData();   //calls the Data made in the SetPlayerDataOnce, must load it first before the actual gameplay

        // LoadData.score is static and survives scene loads.
        LoadData.score = 0;   //so that the persistent Data doesnt load the score from previous game
    }

    void PreLoadLevelData()
    { 
        loadData.LoadPlayerData();
        loadLevelData.LoadTheLevelData();
    }
}
