/*
 * Toggles a quit-confirmation panel each time Escape, which is also the Android back button, is
 * pressed, and quits the app on request.
 */
using UnityEngine;

public class QuitMainMenu : MonoBehaviour
{
    public GameObject quitGameGUIPanel;

    public bool isPaused = false;

    void Start()
    {

    }
    void Update()
    {
        QuitInput();
    }

    void QuitInput()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ConfirmQuitPanel();
        }
    }

    void ConfirmQuitPanel()
    {
        // isPaused records whether this script last showed the panel. Each press flips it and sets
        // the panel to match.
        if (isPaused)
        {
            isPaused = false;

            quitGameGUIPanel.SetActive(false);
        }
        else
        {
            isPaused = true;

            quitGameGUIPanel.SetActive(true);
        }
    }

    public void QuitGame()
    {
        // Has no effect when running in the editor.
        Application.Quit();
    }

    public void CloseGameOverPanel()
    { }
}
