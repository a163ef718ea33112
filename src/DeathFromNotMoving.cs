using UnityEngine;

//This script checks to see if the player is not moving
//If they are not moving check a timer to see if they have not moved in a while
//If they havent moved in a while they must be afk, so kill them

public class DeathFromNotMoving : MonoBehaviour {

    /// <summary>
    /// Found on this same GameObject, so GameControllerMaster must sit alongside this script.
    /// </summary>
    GameControllerMaster gameControllerMaster;

    public float timeInGame;
    public float timeTillDie;

	public bool calledOnce = true; //Make it so this script can only kill the player once

    // Use this for initialization
    void OnEnable()
    {
        SetInitialReferences();
        gameControllerMaster.ResetGameOverTimer += ResetTimer;
    }

    void OnDisable()
    {
        gameControllerMaster.ResetGameOverTimer -= ResetTimer;
    }

    void SetInitialReferences()
    {
        gameControllerMaster = GetComponent<GameControllerMaster>();
    }

    // Update is called once per frame
    void Update()
    {
        // Time keeps adding up every frame. Only the ResetGameOverTimer event sets it back to
        // zero.
        timeInGame += Time.deltaTime;
        KillPlayer();
        
    }

    void KillPlayer()
    {
        if (timeInGame > timeTillDie && calledOnce)
        {
            // Cleared before raising the event so the second chance is offered once per reset.
            calledOnce = false;
            gameControllerMaster.CallEventSaveALifeOption();
		}

    }

    void ResetTimer()
    {
        timeInGame = 0;
        calledOnce = true;
    }
}
