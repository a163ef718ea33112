/*
 * Uses one stored sword to cut obstacles. CutTheObstacle spends a sword from LoadData, saves, then
 * finds active objects tagged Obstacle that lie below dividingLine.y. Each one whose name matches
 * a known obstacle name is replaced by its sliced prefab, spawned at its position plus the paired
 * offset, then deactivated with a sword sound. Prefab and offset fields pair by suffix.
 */
using UnityEngine;

public class Sword : MonoBehaviour
{
    //sound master
    public SoundMaster soundMaster;

    //saving
    public SaveData saveData;



    /// <summary>
    /// Refilled on each CutTheObstacle call; between calls it holds only the last search result.
    /// </summary>
    private GameObject[] obstacles;
    private GameObject obstacle;

    public GameObject slicedObstacle1;
    public GameObject slicedObstacle2;
    public GameObject slicedObstacle3;
    public GameObject slicedObstacleLong;
    public GameObject slicedObstacle5;
    public GameObject slicedObstacle6;

    public Vector3 offset1;
    public Vector3 offset2;
    public Vector3 offset3;
    public Vector3 offsetLong;
    public Vector3 offset5;
    public Vector3 offset6;


    //dividing line is the same as the player y offset ... used to split the value in two back and front
    public Transform obstaclePosition;
    public Vector3 dividingLine;
    
    private void OnEnable()
    {
        SetInitialReferences();
    }//on enable ends

    private void OnDisable()
    {
    
    }//on disable ends

    // Update is called once per frame
    void Update()
    {
       
    }

    private void SetInitialReferences()
    {
        
    }


    #region sword

    public void CutTheObstacle()
    {
        // With no swords the call does nothing: no save, no search and no cut.
        if (LoadData.swords > 0)
        {
            // The sword is spent and saved before the search, so it is used up even when no
            // obstacle is below the line.
            LoadData.swords--;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies,
            LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            // FindGameObjectsWithTag returns only active objects, so obstacles that were already
            // cut and deactivated are not found again.
            obstacles = GameObject.FindGameObjectsWithTag("Obstacle");

            for (int i = 0; i < obstacles.Length; i++)
            {

                // Only y is compared: with a dividingLine.y of -2, an obstacle at -3 is cut, while
                // one at -1 or exactly -2 is kept.
                if (obstacles[i].transform.position.y < dividingLine.y)
                {
                    obstacle = obstacles[i];

                    // Names must match exactly. Both variants of obstacle 1 use the same prefab
                    // and offset, and an object matching none of the names is left in place.
                    if (obstacle.name == ("Obstacle1.0") || obstacle.name == ("Obstacle1.1"))
                    {
                        Instantiate(slicedObstacle1, obstacle.transform.position + offset1, Quaternion.identity);
                        obstacle.SetActive(false);
                        soundMaster.PlaySwordSound();

                    }

                    if (obstacle.name == ("Obstacle2.0"))
                    {
                        Instantiate(slicedObstacle2, obstacle.transform.position + offset2, Quaternion.identity);
                        obstacle.SetActive(false);
                        soundMaster.PlaySwordSound();
                    }

                    if (obstacle.name == ("Obstacle3.0"))
                    {
                        Instantiate(slicedObstacle3, obstacle.transform.position + offset3, Quaternion.identity);
                        obstacle.SetActive(false);
                        soundMaster.PlaySwordSound();
                    }

                    if (obstacle.name == ("ObstacleLong.0"))
                    {
                        Instantiate(slicedObstacleLong, obstacle.transform.position + offsetLong, Quaternion.identity);
                        obstacle.SetActive(false);
                        soundMaster.PlaySwordSound();
                    }

                    // ObstacleLong2.0 pairs with slicedObstacle5 and offset5, not with the Long
                    // fields.
                    if (obstacle.name == ("ObstacleLong2.0"))
                    {
                        Instantiate(slicedObstacle5, obstacle.transform.position + offset5, Quaternion.identity);
                        obstacle.SetActive(false);
                        soundMaster.PlaySwordSound();
                    }

                    if (obstacle.name == ("Obstacle6.0"))
                    {
                        Instantiate(slicedObstacle6, obstacle.transform.position + offset6, Quaternion.identity);
                        obstacle.SetActive(false);
                        // The sound plays once per cut obstacle, so cutting three at once plays it
                        // three times.
                        soundMaster.PlaySwordSound();
                    }
                }


            }//for loop ends


        }
    }//cut obstacle method ends

    #endregion sword

}//sword class ends
