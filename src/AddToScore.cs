using UnityEngine;

//Keep track of the players score if they land on a platform
public class AddToScore : MonoBehaviour
{
    public SoundMaster soundMaster;

    public int scoreValue;
    public bool X2Multiplier = false;
    public bool X1Multiplier = true;

    public float timeToDisplayButton;
    public float timerButton;

    public bool startCountdown = true;
    public GameObject X2ScorButton;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each new platform contact adds scoreValue, but only while X1Multiplier is set. Landing also
    /// clears X2Multiplier.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Platform") && X1Multiplier)
        {
            LoadData.score += scoreValue;
            X2Multiplier = false;
            soundMaster.PlayLandedOnPlatformSound();
        }
    }

}
