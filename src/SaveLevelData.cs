using UnityEngine;
using System.IO;

public class SaveLevelData : MonoBehaviour
{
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

    public void SaveTheLevelData()   //attached to the start button & on scene restart
    {
        LevelData data = new LevelData();   //pulls the data to save into the file

        // Writes the very list LoadLevelData holds, and WriteAllText overwrites any earlier file.
        data.storedBroughtOutfitList = LoadLevelData.BroughtOutfitList;

        File.WriteAllText(Application.persistentDataPath + "/TheLevelData.dat", JsonUtility.ToJson(data));   //creates the file

        Debug.Log("Save the level has been called");
    }
}
