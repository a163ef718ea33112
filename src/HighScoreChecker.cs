/*
 * Shows the high score text for one second the first time the current score passes the stored high
 * score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HighScoreChecker : MonoBehaviour {

    public SaveData saveData;

    public GameObject highScoreText;

    /// <summary>
    /// Cleared on the first pass, which stops the per-frame polling for good on this component.
    /// </summary>
    public bool showAnimation = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (showAnimation)
        {
            AnimateHighScore();
        }
		
	}

    void AnimateHighScore()
    {
        // Only a strict increase counts: with a high score of 20, a score of 20 shows nothing and
        // 21 shows the text.
        if(LoadData.score > LoadData.highScore)
        {
            showAnimation = false;
            PlayAnimation();
            StartCoroutine(StopTheAnimation());
        }
    }

    void PlayAnimation()
    {
        highScoreText.SetActive(true);

    }

    IEnumerator StopTheAnimation()
    {
        yield return new WaitForSeconds(1);
        highScoreText.SetActive(false);
    }

    
}
