using UnityEngine;

public class Pause_Restart : MonoBehaviour
{
    public GameManagerMaster gameManagerMaster;

    public bool isPaused;
    public GameObject PauseGameGUI;

    void OnEnable()  //do this as soon as the game starts
    {
        SetInitialReferences();

        // Subscribing here and removing in OnDisable keeps a disabled or reloaded object from
        // getting pause events; -= matches on target and method.
        gameManagerMaster.PauseGame += new GameManagerMaster.PauseGameEventHandler(PauseGame);
    }
    void OnDisable()
    {

        gameManagerMaster.PauseGame -= new GameManagerMaster.PauseGameEventHandler(PauseGame);
    }

    void SetInitialReferences()
    {
        isPaused = false;   //game will pause when the user hits the pause button
    }

    void Update()
    {

    }

    /// <summary>
    /// A toggle, so each open or close must raise the event exactly once.
    /// </summary>
    public void PauseGame()
    {
        if (isPaused)
        {
            Time.timeScale = 1;

            isPaused = false;

            PauseGameGUI.SetActive(false);
        }
        else
        {
            Time.timeScale = 0;   //freeze the game

            isPaused = true;

            PauseGameGUI.SetActive(true);
        }
    }

    public void Restart()  //this is for restart button
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // LoadScene finishes next frame, so these still run; timeScale is global and would
        // otherwise stay frozen in the new scene.
        LoadData.score = 0;
        Time.timeScale = 1;
    }
}
