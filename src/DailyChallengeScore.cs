using UnityEngine;
using UnityEngine.UI;

//This script keeps track of the score a player gets playing through a 10 platform quick course

public class DailyChallengeScore : MonoBehaviour
{
    public float dailyChallengeScore;

    /// <summary>
    /// The score counts each new contact with a platform, including a second landing on the same
    /// one.
    /// </summary>
    public Text dailyChallengeScoreText;

    public SoundMaster soundMaster;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Platform"))
        {
            dailyChallengeScore++;
            soundMaster.PlayLandedOnPlatformSound();
        }
    }

    void OnGUI()
    {
        // The display assumes a 10 point course.
        dailyChallengeScoreText.text = dailyChallengeScore + " / 10";
    }
}
