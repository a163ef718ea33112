using UnityEngine;

//This gets a reference to the platforms and spawns a coin on a random location on the platform
//This coin is taken out of a pool of coins that is loaded in in the beginning of the game
//And then it is called back into the pool when the player destorys it by hitting it

public class CoinsSpawner : MonoBehaviour
{

    /// <summary>
    /// Taken from this GameObject in OnEnable, before the events are subscribed.
    /// </summary>
    GameControllerMaster gameControllerMaster;

    public CoinPooler coinPooler;
    GameObject platform;
    float minBoundsX;
    float maxBoundsX;

    //TRANSFORM
    public Vector3 randomRangeWithinBounds;
    float randomXWithinBounds;

    GameObject coin;

    /// <summary>
    /// Keeps at most one spawned coin out at a time until SetCoinStatus is raised.
    /// </summary>
    public bool readyForCoin = true; //Check if there is a coin in pool that can be spawned back in

    // Use this for initialization
    void OnEnable()
    {
        SetInitialReferences();
        gameControllerMaster.SpawnCoins += SpawnCoin;
        gameControllerMaster.SetCoinStatus += SetTheCoinStatus;
    }

    void OnDisable()
    {
        gameControllerMaster.SpawnCoins -= SpawnCoin;
        gameControllerMaster.SetCoinStatus -= SetTheCoinStatus;
    }

    // Use this for initialization
    void Start()
    {

    }

    void SetInitialReferences()
    {
        gameControllerMaster = GetComponent<GameControllerMaster>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Uses whichever object FindGameObjectWithTag returns first among those tagged Platform. If
    /// none exists, no coin spawns and readyForCoin stays set.
    /// </summary>
    void SpawnCoin() // Serves as the Event Handler for the EventSpawnCoins - Gets called by the Platform Spawning script.
    {
        //RANGE SPAWN

        platform = GameObject.FindGameObjectWithTag("Platform");

        //BOUNDS OF PLATFORM
        if (platform != null && readyForCoin)
        {
            minBoundsX = platform.GetComponent<Collider2D>().bounds.min.x;
            maxBoundsX = platform.GetComponent<Collider2D>().bounds.max.x;

            //Set random to random in those points and we get the random range within the points of the boundaries
            randomXWithinBounds = Random.Range(minBoundsX, maxBoundsX);
            // Only x is randomised. The y and z of randomRangeWithinBounds keep their Inspector
            // values.
            randomRangeWithinBounds.x = randomXWithinBounds;


            // The pooler returns null when every coin is out and it may not grow: then no coin
            // spawns and readyForCoin stays set.
            GameObject coin = coinPooler.ReturnGameObjectFromPool();
            if (coin == null)
            {
                return;
            }

            coin.transform.position = randomRangeWithinBounds;
            coin.transform.rotation = Quaternion.identity;
            coin.SetActive(true);

            readyForCoin = false;
        }

    }

    void SetTheCoinStatus()
    {
        readyForCoin = true;
    }
}
