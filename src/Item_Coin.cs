using UnityEngine;

/// <summary>
/// Collectable coin: adds its value to the saved total on player contact, plays the pickup sound
/// and hides itself.
/// </summary>
public class Item_Coin : MonoBehaviour
{
    private GameControllerMaster gameControllerMaster;
    public SaveData saveData;

    public float coinValue;
    public GameObject doubleCoinsButton;  //for Daily challenge
    public float timerButton;
    public float timeToDisplayButton;
    public bool startCountdown;
    

    //coin sound
    public GameObject player;
    private AudioSource audioSourcePlayer;
    public AudioClip coinSound;
    public SoundMaster soundMaster;

    // Start is called before the first frame update
    void Start()
    {
        // Depends on ReferencesMaster having found the game controller already, in its OnEnable.
        gameControllerMaster = ReferencesMaster.gameController.GetComponent<GameControllerMaster>();

        startCountdown = true;

        //coin sound
        audioSourcePlayer = player.GetComponent<AudioSource>();

    }//start ends

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        //Disable Item_Coin when trigger is presesd 
        if (other.CompareTag(ReferencesMaster._playerTag))
        {
            // coinValue is a float and may already have been doubled by DoubleTheCoinsValue.
            LoadData.coins += coinValue;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, 
            LoadData.scoreMultiplies,
            LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, 
            LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            // Lets listeners update coin state after the new total is saved.
            gameControllerMaster.CallEventSetCoinStatus();

            //coin sound
            audioSourcePlayer.clip = coinSound;
            audioSourcePlayer.volume = 0.8f;
            audioSourcePlayer.pitch = 1.0f;
            audioSourcePlayer.loop = false;
            audioSourcePlayer.Play();


            // The coin is hidden rather than destroyed, so it can be enabled again.
            gameObject.SetActive(false);
        }//end if

    }//on trigger enter ends

    public void DoubleTheCoinsValue()
    {
        // Each call doubles the value again: 5 becomes 10, then 20.
        coinValue = coinValue * 2;
        soundMaster.PlayScoreMsSound();
    }
}//class ends
