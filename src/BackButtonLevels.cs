using UnityEngine;

/// <summary>
/// Routes the back key to the topmost open panel, checked in this order; pause toggles only when no
/// listed panel is open.
/// </summary>
public class BackButtonLevels : MonoBehaviour
{
    public SoundMaster soundMaster;

    GameManagerMaster gameManagerMaster;
    public GameControllerMaster gameControllerMaster;

    public GameObject gameShopPanel;
    public GameObject itemPanel;
    public GameObject characterPanel;
    public GameObject coinsPanel;
    public GameObject notEnoughCoinsPanel;
    public GameObject saveALifePanel;
    public GameObject gameOverPanel;

    public GameObject rewardPanel;
    public GameObject messageToPlayerPanel;

    public GameObject pausePanel;

    void Start()
    {
        // GameManagerMaster must sit on this same GameObject, or every pause call below throws.
        gameManagerMaster = GetComponent<GameManagerMaster>();
    }

    void Update()
    {
        LoadPausePanel();
    }

    void OnApplicationFocus(bool focus)
    {
        if (focus) //when the user returns to the game
        {
            if (pausePanel.activeSelf)  //if the pause panel is open
                gameManagerMaster.CallEventPauseGame();  //close the pause panel
        }
        else
        {
            // The pause event toggles state (see Pause_Restart), so firing it while time is
            // already stopped would unpause.
            if (Time.timeScale == 0)  //notification screen is open
                return;

            gameManagerMaster.CallEventPauseGame();  //autopause as soon as user opens the notification menu or another app
        }
    }

    public void LoadPausePanel()
    {
        if (Input.GetKeyDown(KeyCode.Escape))  //when player hits the back arrow
        {
            // The shop closes only when none of its sub-panels is open, so each back press closes
            // the innermost layer first.
            if (gameShopPanel.activeSelf && !itemPanel.activeSelf && !characterPanel.activeSelf && !coinsPanel.activeSelf && !notEnoughCoinsPanel.activeSelf) //close the game shop panel
            {
                gameShopPanel.SetActive(false);
                Time.timeScale = 1;
                soundMaster.PlayCloseSound();
            }
            else if (itemPanel.activeSelf || characterPanel.activeSelf || coinsPanel.activeSelf || notEnoughCoinsPanel.activeSelf) //close the panels in game shop
            {
                itemPanel.SetActive(false);
                characterPanel.SetActive(false);
                coinsPanel.SetActive(false);
                notEnoughCoinsPanel.SetActive(false);
                soundMaster.PlayCloseSound();
            }
            else if (saveALifePanel.activeSelf) //close the save a life panel
            {
                saveALifePanel.SetActive(false);
                // Dismissing the save-a-life offer with back goes on to game over.
                gameControllerMaster.CallEventGameOver();
                soundMaster.PlaySelectSound();
            }
            else if (gameOverPanel.activeSelf) //overall game over shop
            {
                // Back is ignored while game over, message or reward panels are open; the last two
                // may be left unassigned.
                return;
            }
            else if (messageToPlayerPanel != null && messageToPlayerPanel.activeSelf)
            {
                return;
            }
            else if (rewardPanel != null && rewardPanel.activeSelf)
            {
                return;
            }
            else //pause panel
                gameManagerMaster.CallEventPauseGame();
        }
    }
}
