/*
 * Central event hub for game flow: scripts subscribe to its events (game over, save-a-life, coin
 * saving and loading, resets, and platform, coin and obstacle spawning), and other scripts trigger
 * them through the matching CallEvent methods. The class keeps no state beyond the subscriber
 * lists, so what each call does depends on who has subscribed by then. Each CallEvent method
 * checks for subscribers first, so raising an event that nobody listens to does nothing instead of
 * throwing a NullReferenceException.
 */
using UnityEngine;

public class GameControllerMaster : MonoBehaviour
{
    //events
    public event GameOverEventHandler GameOver;
    /// <summary>
    /// Several events share one delegate type. All five delegate types declared here are
    /// parameterless, so the type only groups events, and any void() handler fits any of them.
    /// </summary>
    public event GameOverEventHandler ResetGameOverTimer;
    public event GameOverEventHandler SaveALifeOption;
    public event GameOverEventHandler SpawnPlatformAfterSAL;

    public event PointsCoinsScoreEventHnadler SaveCoins;
    public event PointsCoinsScoreEventHnadler LoadCoins;

    public event PlayerResetEventHandler ResetControls;
    public event PlayerResetEventHandler ResetPositions;
    public event PlayerResetEventHandler SpawnPlatform;

    public event ItemEventHandler SpawnCoins;
    public event ItemEventHandler SetCoinStatus;

    public event SpawnObstaclesEventHandler SpawnObstacle;

    //delegates
    public delegate void GameOverEventHandler();
    public delegate void PointsCoinsScoreEventHnadler();
    public delegate void PlayerResetEventHandler();
    public delegate void ItemEventHandler();
    public delegate void SpawnObstaclesEventHandler();

    //event call methods
    public void CallEventGameOver()
    {
        // Handlers run in the order they subscribed. If one of them throws, the handlers after it
        // are skipped for this call.
        if (GameOver != null)
        {
            GameOver();
        }

    }//calleventgamoeover ends

    public void CallEventResetGameOverTimer()
    {
        if (ResetGameOverTimer != null)
        {
            ResetGameOverTimer();
        }
    }

    public void CallEventSaveALifeOption()
    {
        if (SaveALifeOption != null)
        {
            SaveALifeOption();
        }

    }//calleventsavealifeoption ends

    public void CallEventSpawnPlatformAfterSAL()
    {
        if (SpawnPlatformAfterSAL != null)
        {
            SpawnPlatformAfterSAL();
        }

    }

    public void CallEventSaveCoins()
    {
        if(SaveCoins != null) 
        {
            SaveCoins();
        }
    }

    public void CallEventLoadCoins()
    {
        if (LoadCoins != null)
        {
            LoadCoins();
        }
    }

    public void CallEventResetControls()
    {
        if (ResetControls != null)
        {
            ResetControls();
        }
    }
    public void CallEventResetPositions()
    {
        if (ResetPositions != null)
        {
            ResetPositions();
        }
    }

    public void CallEventSpawnPlatform()
    {
        if (SpawnPlatform != null)
        {
            SpawnPlatform();
        }
    }

    public void CallEventSpawnCoins()
    {
        if (SpawnCoins != null)
        {
            SpawnCoins();
        }
    }

    /// <summary>
    /// Item_Coin raises this after the player picks up a coin, once the new coin total has been
    /// passed to SaveData.
    /// </summary>
    public void CallEventSetCoinStatus()
    {
        if (SetCoinStatus != null)
        {
            SetCoinStatus();
        }
    }

    public void CallEventSpawnObstacle()
    {
        if (SpawnObstacle != null)
        {
            SpawnObstacle();
        }
    }

}//class ends
