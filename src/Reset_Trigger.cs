/*
 * Watches this object's edge collider for the player. On each frame the player touches it, a timer
 * adds deltaTime, and once the timer passes timeToComplete the controller is asked to reset
 * positions. Leaving the collider zeroes the timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reset_Trigger : MonoBehaviour
{

    private GameControllerMaster gameControllerMaster;
    private EdgeCollider2D edgeColliderPlatform;

    public float timerInLandingZone;
    public float timeToComplete;
 

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    // Use this for initialization
    void Start()
    {
        SetInitialReferences();
    }

    private void SetInitialReferences()
    {
        gameControllerMaster = ReferencesMaster.gameController.GetComponent<GameControllerMaster>();
        edgeColliderPlatform = GetComponent<EdgeCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checking stops for good once the timer reaches 5, since only the check resets it. With
        // timeToComplete below 5, the reset event fires on every touching frame in between. For
        // example, with timeToComplete 2 it fires for about 3 seconds.
        if (timerInLandingZone < 5)
        {
            CheckIfPlayerHasLandedForXTime();
        }
    }

    private void CheckIfPlayerHasLandedForXTime()
    {
        if (edgeColliderPlatform.IsTouching(ReferencesMaster.player.GetComponent<Collider2D>()))
        {
            Timer();
        }
        else
        {
            ResetTimer();
        }
    }

    private void Timer()
    {
        timerInLandingZone += Time.deltaTime;

        if (timerInLandingZone > timeToComplete)
        {
            ResetPositions();
        }
    }

    private void ResetTimer()
    {
        timerInLandingZone = 0;
    }

    private void ResetPositions()
    {
        gameControllerMaster.CallEventResetPositions();
    }

}
