/*
 * Copies the stored high score, coin and key counts from LoadData into the main menu labels on
 * every GUI event.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayUITextMainMenu : MonoBehaviour
{
    public Text highScore;
    public Text coins;
    public Text keys;

    void OnGUI()
    {
        highScore.text = "" + LoadData.highScore;
        coins.text = "" + LoadData.coins;

        keys.text = "" + LoadData.keys;
    }
}
