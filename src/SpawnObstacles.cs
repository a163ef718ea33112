/*
 * Takes a free obstacle from the pool whenever the controller on the same object raises
 * SpawnObstacle, and activates it at rangeSpawnValues with a random x. The y and z of
 * rangeSpawnValues stay as set, and only x is rewritten on each spawn.
 */
using UnityEngine;

public class SpawnObstacles : MonoBehaviour
{
    private GameControllerMaster gameControllerMaster;

    public ObstaclesPooler obstaclesPooler;
    public Transform obstaclesSpawnPosition;
    public Vector3 rangeSpawnValues;
    public float xMax;
    public float xMin;


    private Animator anim;

    void OnEnable()
    {
        SetInitialReferences();
        gameControllerMaster.SpawnObstacle += SpawnAObstacle;

    }

    void OnDisable()
    {
        gameControllerMaster.SpawnObstacle -= SpawnAObstacle;
    }

    void Update()
    {

    }

    private void SetInitialReferences()
    {
        gameControllerMaster = GetComponent<GameControllerMaster>();
    }
    private void SpawnAObstacle()
    {
        GameObject obstacle = obstaclesPooler.ReturnGameObjectFromPool();
        // Only the first copy of each long kind, matched by its pool name, gets the x range -0.5
        // to 2. Other copies, including ObstacleLong.1, use xMin to xMax.
        if (obstacle.name == "ObstacleLong.0" || obstacle.name == "ObstacleLong2.0")
        {
            rangeSpawnValues.x = Random.Range(-0.5f, 2f);
            obstacle.transform.position = rangeSpawnValues;
            obstacle.transform.rotation = Quaternion.identity;
            obstacle.SetActive(true);
        }
        else
        {
            rangeSpawnValues.x = Random.Range(xMin, xMax);
            obstacle.transform.position = rangeSpawnValues;
            obstacle.transform.rotation = Quaternion.identity;
            obstacle.SetActive(true);
        }

    }
}
