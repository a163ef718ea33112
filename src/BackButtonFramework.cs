using UnityEngine;
using UnityEngine.SceneManagement;

//Attach to a panel that surrounds the UI.
public class BackButtonFramework : MonoBehaviour
{
    public GameObject quitPanel;
    public GameObject gameShopPanel;
    public GameObject itemPanel;
    public GameObject characterPanel;
    public GameObject coinsPanel;
    public GameObject aboutPanel;
    public SoundMaster soundMaster;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        BackButtonForFramework();
    }


    // fills in the panels. Keeps going back button by back button to MainMenu 
    private void BackButtonForFramework()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The shop closes on its own only when no sub-panel is open over it.
            if (gameShopPanel.activeSelf == true && itemPanel.activeSelf == false && characterPanel.activeSelf == false && coinsPanel.activeSelf == false && aboutPanel.activeSelf == false)
            {
                gameShopPanel.SetActive(false);
                soundMaster.PlayCloseSound();
                return;
            }
            if (itemPanel.activeSelf == true || characterPanel.activeSelf == true || coinsPanel.activeSelf == true || aboutPanel.activeSelf == true)
            {
                itemPanel.SetActive(false);
                characterPanel.SetActive(false);
                coinsPanel.SetActive(false);
                aboutPanel.SetActive(false);
                soundMaster.PlayCloseSound();
                return;
            }
            // No close sound is played for the quit panel.
            if (quitPanel.activeSelf == true)
            {
                quitPanel.SetActive(false);
                return;
            }
            if (quitPanel.activeSelf == false)
            {
                quitPanel.SetActive(true);
                return;
            }
        }
    }

    // Method for buttons. Hook up to button to close the application.
    public void QuitGame()
    {
        Application.Quit();
    }

}
