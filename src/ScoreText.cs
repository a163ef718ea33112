/*
 * Shows the current run's score from LoadData in a UI label, rewritten on every GUI event.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreText : MonoBehaviour
{
    public Text scoreText;

    void Start()
    {

    }
    void Update()
    {

    }
    void OnGUI()  //updates on the percise time
    {
        scoreText.text = "" + LoadData.score;
    }
}
