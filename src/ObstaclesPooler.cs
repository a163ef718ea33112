/*
 * Builds a pool of inactive obstacle instances at start, from seven prefab kinds each copied its
 * own configured number of times, and hands out an inactive one on request. Start fills the list
 * and then places one pooled obstacle at obstacleStartPosition, so the list must be filled before
 * SetTheFirstPlatform runs. An obstacle counts as free while it is inactive in the hierarchy.
 * Callers take one, position it and activate it, and it returns to the pool when something
 * deactivates it. Instance names carry the kind and the index, and SpawnObstacles matches on those
 * names.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObstaclesPooler : MonoBehaviour
{
    /// <summary>
    /// When set, a request that finds no free obstacle instantiates one more copy of obstacle1
    /// instead of returning null.
    /// </summary>
    public bool willGrow;
    public Transform obstacleStartPosition;

    public GameObject obstacle1;
    public int amountToPool1;
    public GameObject obstacle2;
    public int amountToPool2;
    public GameObject obstacle3;
    public int amountToPool3;
    public GameObject obstacleLong;
    public int amountToPoolLong;
    public GameObject blankObstacle;
    public int amountToPoolBlank;
    public GameObject obstacle5;
    public int amountToPool5;
    public GameObject obstacle6;
    public int amountToPool6;

    /// <summary>
    /// Holds every pooled instance in creation order. activeInHierarchy is the only marker of free
    /// or busy.
    /// </summary>
    public List<GameObject> ListOfObstacles = new List<GameObject>();

    void Start()
    {
        // The order of these calls fixes the list indices. A count of zero for any kind adds
        // nothing.
        AddObstacle1ToPool();
        AddObstacle2ToPool();
        AddObstacle3ToPool();
        AddObstacle4LongToPool();
        AddBlankObstacleToPool();
        AddObstacle5ToPool();
        AddObstacle6ToPool();
        SetTheFirstPlatform();


    }

    void AddObstacle1ToPool()
    {
        for (int i = 0; i < amountToPool1; i++)
        {
            GameObject obstacle = Instantiate(obstacle1);
            // Names end in the index within this kind, so the third copy is Obstacle1.2.
            obstacle.name = "Obstacle1." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    void AddObstacle2ToPool()
    {
        for (int i = 0; i < amountToPool2; i++)
        {
            GameObject obstacle = Instantiate(obstacle2);
            obstacle.name = "Obstacle2." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    void AddObstacle3ToPool()
    {
        for (int i = 0; i < amountToPool3; i++)
        {
            GameObject obstacle = Instantiate(obstacle3);
            obstacle.name = "Obstacle3." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    void AddObstacle4LongToPool()
    {
        for (int i = 0; i < amountToPoolLong; i++)
        {
            GameObject obstacle = Instantiate(obstacleLong);
            // Only the first long copy is named ObstacleLong.0, the exact name SpawnObstacles
            // checks to choose its narrower x range.
            obstacle.name = "ObstacleLong." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    void AddBlankObstacleToPool()
    {
        for (int i = 0; i < amountToPoolBlank; i++)
        {
            GameObject obstacle = Instantiate(blankObstacle);
            obstacle.name = "BlankObstacle." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    void AddObstacle5ToPool()
    {
        for (int i = 0; i < amountToPool5; i++)
        {
            GameObject obstacle = Instantiate(obstacle5);
            // Copies of obstacle5 are named ObstacleLong2, and SpawnObstacles treats
            // ObstacleLong2.0 the same way as ObstacleLong.0.
            obstacle.name = "ObstacleLong2." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    void AddObstacle6ToPool()
    {
        for (int i = 0; i < amountToPool6; i++)
        {
            GameObject obstacle = Instantiate(obstacle6);
            obstacle.name = "Obstacle6." + i;
            obstacle.SetActive(false);
            ListOfObstacles.Add(obstacle);
        }
    }

    /// <summary>
    /// Places one random free obstacle at the start marker, or returns quietly if the pool gives
    /// nothing.
    /// </summary>
    void SetTheFirstPlatform()
    {
        GameObject obstacle = ReturnGameObjectFromPool();
        // Null comes back when no obstacle is free and willGrow is off, which includes an empty
        // pool.
        if (obstacle == null)
        {
            return;
        }
        obstacle.transform.position = obstacleStartPosition.position;
        obstacle.transform.rotation = obstacleStartPosition.rotation;
        obstacle.SetActive(true);
    }

    /// <summary>
    /// The search starts at a random index and wraps round, so the pool grows or returns null only
    /// when no obstacle is free.
    /// </summary>
    public GameObject ReturnGameObjectFromPool()
    {
        // Example: with 10 obstacles and a start of 7, indices 7, 8, 9, 0 and on to 6 are checked.
        // On an empty list Random.Range(0, 0) gives 0 and the loop body never runs.
        int randomNumber = Random.Range(0, ListOfObstacles.Count);
        for (int i = randomNumber; i < randomNumber + ListOfObstacles.Count; i++)
        {
            if (ListOfObstacles[i % ListOfObstacles.Count].activeInHierarchy == false)
            {
                return ListOfObstacles[i % ListOfObstacles.Count];
            }
        }
        if (willGrow)
        {
            // A grown obstacle is always an obstacle1 copy, placed at the start marker and not
            // renamed like the pooled ones.
            GameObject obj = Instantiate(obstacle1, obstacleStartPosition.position, Quaternion.identity);
            ListOfObstacles.Add(obj);
            return obj;
        }
        return null;
    }



}
