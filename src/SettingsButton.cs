/*
 * Button handlers that open and close the settings panel, each playing its matching open or close
 * sound first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingsButton : MonoBehaviour
{
    public SoundMaster soundMaster;

    public GameObject settingsUIPanel;

    void Start()
    {

    }
    void Update()
    {

    }

    public void OpenSettingsGUI()
    {
        soundMaster.PlayOpenSound();
        settingsUIPanel.SetActive(true);
    }

    public void CloseSettingsGUI()
    {
        soundMaster.PlayCloseSound();
        settingsUIPanel.SetActive(false);
    }
}
