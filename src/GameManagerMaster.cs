using UnityEngine;

/// <summary>
/// Event hub for saving, loading and pausing player data.
/// </summary>
public class GameManagerMaster : MonoBehaviour
{
    #region events      
    //events
    public event SaveLoadPlayerData SaveData;
    //event delegate
    public delegate void SaveLoadPlayerData();
    //event call method
    public void CallEventSaveData()
    {
        if (SaveData != null)
        {
            SaveData();
        }
    }//calleventsave ends

    //events
    public event SaveLoadPlayerData LoadData;
    //event call method
    public void CallEventLoadData()
    {
        if (LoadData != null)
        {
            LoadData();
        }
    }//calleventload ends

    //event
    public event PauseGameEventHandler PauseGame;
    //event delegate
    public delegate void PauseGameEventHandler();
    //event call method
    public void CallEventPauseGame()
    {
        if(PauseGame != null)
        {
            PauseGame();
        }
    }//call event pause game ends
    #endregion events

}//class ends
