/*
 * Reads the purchased-outfit flags from a JSON file in the app's persistent data folder into a
 * static list that other scripts share.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// Marked serializable so JsonUtility can map the stored list to and from JSON.
/// </summary>
[System.Serializable]
public class LevelData
{
    public List<bool> storedBroughtOutfitList = new List<bool>();
}

public class LoadLevelData : MonoBehaviour
{
    static public List<bool> BroughtOutfitList = new List<bool>();

    void OnEnable()
    {
        SetInitialReferences();
    }
    void OnDisable()
    {
    }

    void SetInitialReferences()
    {

    }

    public void LoadTheLevelData()  //now loaded in pre loader before the game asset loads
    {
        if (File.Exists(Application.persistentDataPath + "/TheLevelData.dat"))
        {
            LevelData data = null;
            // If the file is missing, or JsonUtility rejects it with an ArgumentException, data
            // stays null and the list already held is kept.
            try
            {
                data = JsonUtility.FromJson<LevelData>(File.ReadAllText(Application.persistentDataPath + "/TheLevelData.dat"));
            }
            catch (System.ArgumentException)
            {
                //unreadable file, keep the current list
            }

            if (data != null)
                BroughtOutfitList = data.storedBroughtOutfitList;
        }
    }
}
