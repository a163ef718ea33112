/*
 * Writes the current coin and item counts from LoadData's static fields into six UI labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayUIText : MonoBehaviour
{
    public Text coinText;
    public Text keyText;
    public Text swordText;
    public Text increasePlatformText;
    public Text doubleScoreText;
    public Text reduceSpeedText;

    void Start()
    {

    }
    void Update()
    {

    }
    /// <summary>
    /// Runs on every GUI event, so each label is rewritten from LoadData on each call. Prefixing an
    /// empty string turns each number into text.
    /// </summary>
    void OnGUI() //updates on the precise time
    {
        coinText.text = "" + LoadData.coins;

        keyText.text = "" + LoadData.keys;

        swordText.text = "" + LoadData.swords;

        increasePlatformText.text = "" + LoadData.increasePlatforms;

        doubleScoreText.text = "" + LoadData.scoreMultiplies;

        reduceSpeedText.text = "" + LoadData.reduceSpeed;

    }
}
