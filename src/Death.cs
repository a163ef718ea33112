/*
 * Handles the player touching this trigger.
 */
using UnityEngine;

public class Death : MonoBehaviour
{
    public GameControllerMaster gameControllerMaster;

    public SoundMaster soundMaster;
    
    public GameOver gameOver;


    // Use this for initialization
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

    void SetInitialReferences()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // A score above 5 offers the save-a-life option and no game over. A score of 5 or less
        // counts a death for ads, checks the high score and raises the game over event. A score of
        // 6 takes the first branch and 5 takes the second.
        if (other.CompareTag(ReferencesMaster._playerTag))
        {
            if (LoadData.score > 5)
            {
                SaveALife();
                soundMaster.PlayDeathSound();
            }
            else
            {
                soundMaster.PlayDeathSound();
                CheckToShowIntAds.deaths++;
                // Runs before the game over event, so the high score check sees the final score.
                gameOver.CheckIfHighScore();
                gameControllerMaster.CallEventGameOver();
            }

        }
    }

    void SaveALife()
    {
        gameControllerMaster.CallEventSaveALifeOption();

    }
}
