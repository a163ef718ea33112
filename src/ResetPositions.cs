/*
 * Runs the recovery after the controller's ResetPositions event. SetBoolToMoveStuff sets flags
 * and, straight away, hides obstacles below the dividing line and destroys a sliced obstacle if
 * one is found. While movePlayer is set, Update makes the player kinematic and moves it, one
 * tagged platform and one coin back toward their start points in MoveTowards steps. Once the
 * platform and the player both arrive, controls are given back, the old platform is turned off
 * after a delay, and a new platform and possibly coins are requested through controller events.
 * The motor moves separately under moveMotor, and an obstacle spawn fires once the player comes
 * within 2 units of its start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResetPositions : MonoBehaviour
{ // sets initial references, resets the player, SetBool allows the inheriting functions to be called by update.

    //deals with Reseting the player position after the player has fallen off the platform.
    public GameControllerMaster gameControllerMaster;

    public Transform startPositionMotor;
    public Transform startPositionPlayer;
    public Transform startPositionPlatform;


    /// <summary>
    /// Units per frame for the player's MoveTowards step. It is not scaled by deltaTime, so frame
    /// rate sets the speed.
    /// </summary>
    public float maxDistanceDelta; 
    public float maxDistanceDeltaMotor; // 0.05f fast, 0.005f slow. very hard to see how fast motor is reset.
    /// <summary>
    /// Units per frame for both the platform step and the coin step.
    /// </summary>
    public float platformSpeed;

    private Rigidbody2D motorRb;

    public GameObject motor;

    /// <summary>
    /// movePlayer and moveMotor are set by SetBoolToMoveStuff and cleared together once the player
    /// and the platform arrive. spawnPlatform makes the obstacle spawn happen once. turnOffPlatform
    /// makes the platform spawn happen once per reset.
    /// </summary>
    public bool movePlayer;
    public bool movePlatform;
    public bool moveMotor;
    public bool spawnPlatform;
    public bool addCoin;
    public bool turnOffPlatform;

    /// <summary>
    /// The last platform found by tag. Update clears it after the controls are given back.
    /// </summary>
    private GameObject platform;


    public Vector3 maxPoint;
    public Vector3 minPoint;

    private GameObject[] obstacles;
    private GameObject obstacle;
    /// <summary>
    /// Only its y is used: obstacles lower than this are hidden on reset.
    /// </summary>
    public Vector3 dividingLine;

    private GameObject coin;

    /// <summary>
    /// Holds the last roll, in the range 0 to 10.
    /// </summary>
    public float randomNumber;



    private void OnEnable()
    {
        gameControllerMaster.ResetPositions += SetBoolToMoveStuff;
    }

    private void OnDisable()
    {
        gameControllerMaster.ResetPositions -= SetBoolToMoveStuff;
    }

    private void Update()
    {
        
        // The player, the platform and the coin all move in the same frame, so they head to their
        // marks together.
        if (movePlayer == true)
        {
            ResetPlayerPosition();
            ResetPlatformPosition();
            ResetCoinPosition();
            
        }

        // Controls come back once per reset, when a found platform and the player both sit exactly
        // on their start points. Exact Vector3 equality holds because MoveTowards lands on the target.
        if ((platform != null) && (platform.transform.position == startPositionPlatform.position) && (ReferencesMaster.player.transform.position == startPositionPlayer.position))
        {
            movePlayer = false;
            moveMotor = false;
            gameControllerMaster.CallEventResetControls();
            platform = null;
        }

        if (moveMotor == true)
        {
            ResetMotorPosition();
        }

        // Example: with the player 1.5 units from its start and spawnPlatform set, the flag is
        // cleared and one obstacle spawn is requested half a second later.
        if ((Vector3.Distance(ReferencesMaster.player.transform.position, startPositionPlayer.position) < 2) && (spawnPlatform == true))
        {
            spawnPlatform = false;
            StartCoroutine(SpawnAObstacle());
        }
    }
    void Start()
    {
        SetInitialReferences();
    }

    private void SetInitialReferences()
    {
    }



    // called by gamecontrollerMaster. Player Fell.
    private void SetBoolToMoveStuff()
    {
        movePlayer = true;
        moveMotor = true;
        spawnPlatform = true;
        turnOffPlatform = false;
        // Obstacles are hidden at the start of the reset, before anything moves.
        StartCoroutine(TurnOffObstacle());

    }

    private void RandomNumberGeneratorForCoins()
    {
        randomNumber = UnityEngine.Random.Range(0f, 10f);
        // Range(0f, 10f) on floats is uniform, so coins spawn in about half of all resets.
        if (randomNumber > 5)
        {
            StartCoroutine(SpawnCoin());
        }
    }


    private void ResetPlayerPosition()
    {
        
        // Being kinematic, with zero velocity and frozen rotation, keeps physics from working
        // against the MoveTowards steps. These settings are applied every frame while movePlayer
        // holds.
        ReferencesMaster.player.GetComponent<Rigidbody2D>().isKinematic = true;
        ReferencesMaster.player.transform.position = Vector3.MoveTowards(ReferencesMaster.player.transform.position, startPositionPlayer.position, maxDistanceDelta); 
        ReferencesMaster.player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        ReferencesMaster.player.GetComponent<Rigidbody2D>().freezeRotation = true;
    }

    private void ResetMotorPosition()
    {
        motor.transform.position = Vector3.MoveTowards(motor.transform.position, startPositionMotor.position, maxDistanceDeltaMotor);
    }

    private void ResetPlatformPosition()
    {
        // FindGameObjectWithTag returns one active object tagged Platform, and which one is not
        // fixed. If there is none, this step is skipped.
        platform = GameObject.FindGameObjectWithTag("Platform");
         
        if (platform == null)
        {
            return;
        }
        
        platform.transform.position = Vector3.MoveTowards(platform.transform.position, startPositionPlatform.position, platformSpeed);

        // The turnOffPlatform flag ensures only one new platform per reset, even if this coroutine
        // is started more than once.
        if ((platform.transform.position == startPositionPlatform.position) && (ReferencesMaster.player.transform.position == startPositionPlayer.position))
        {
           StartCoroutine(TurnOffPlatform(platform));
        }
    }

    private void ResetCoinPosition()
    {
        coin = GameObject.FindGameObjectWithTag("Collectable");

        if (coin == null)
        {
            return;
        }

        coin.transform.position = Vector3.MoveTowards(coin.transform.position, startPositionPlatform.position, platformSpeed);

        // Coins are pulled to the platform's start point, not to a point of their own, and are
        // hidden on arrival.
        if (coin.transform.position == startPositionPlatform.position)
        {
            coin.SetActive(false);
            gameControllerMaster.CallEventSetCoinStatus();
        }
    }


    private IEnumerator TurnOffPlatform(GameObject thePlatform) // if waiting for 1 second, platform because visible as a tiny sliver as it is turned off as it comes back into view
    {
        // Only a platform left of x = 0 is turned off. Otherwise the coroutine ends without
        // waiting and nothing is spawned.
        if (thePlatform.transform.position.x < 0)
        {
            yield return new WaitForSeconds(0.2f);
            thePlatform.gameObject.SetActive(false);
            // This guard means one reset requests only one platform and one coin roll.
            if (turnOffPlatform == false)
            {
                turnOffPlatform = true;
                StartCoroutine(SpawnAPlatform());
                RandomNumberGeneratorForCoins();
            }
            
        }
       
    }

    /// <summary>
    /// The delays are 0.3 s for the platform after the old one is hidden, 0.5 s for the obstacle
    /// and 0.8 s for coins.
    /// </summary>
    private IEnumerator SpawnAPlatform()
    {
        yield return new WaitForSeconds(0.3f);
        gameControllerMaster.CallEventSpawnPlatform();
    }

    private IEnumerator SpawnAObstacle()
    {
        yield return new WaitForSeconds(0.5f);
        gameControllerMaster.CallEventSpawnObstacle();
    }

    private IEnumerator TurnOffObstacle()
    {
        // Yielding WaitForSeconds(0) moves the sweep out of the event call and into the
        // coroutine's next resume.
        yield return new WaitForSeconds(0);
        obstacles = GameObject.FindGameObjectsWithTag("Obstacle");

        for (int i = 0; i < obstacles.Length; i++)
        {
            if (obstacles[i].transform.position.y < dividingLine.y)
            {
                obstacle = obstacles[i];
                obstacle.SetActive(false);
                
            }
        }
        // Only one SlicedObstacle, the one FindGameObjectWithTag returns, is destroyed per reset.
        GameObject slicedObstacle = GameObject.FindGameObjectWithTag("SlicedObstacle");
        if (slicedObstacle != null)
        {
            Destroy(slicedObstacle);
        }
        
    }

    private IEnumerator SpawnCoin()
    {
        yield return new WaitForSeconds(0.8f);
        gameControllerMaster.CallEventSpawnCoins();
    }

   
}
