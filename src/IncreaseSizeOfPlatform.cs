/*
 * Spends one stored platform-widening charge, saves the new totals through saveData, then widens
 * every object tagged "Platform" left of dividingLine and plays a sound. IncreasePlatform does all
 * of this when called from outside.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IncreaseSizeOfPlatform : MonoBehaviour
{
    public SoundMaster soundMaster;
    public SaveData saveData;
    private GameObject[] platforms;
    private GameObject platform;
    public Vector3 dividingLine;

    private void OnEnable()
    {
        SetInitialReferences();
    }

    private void OnDisable()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void SetInitialReferences()
    {
    }

    public void IncreasePlatform()
    {
        // With no charges left nothing happens, not even the sound.
        if (LoadData.increasePlatforms > 0)
        {
            LoadData.increasePlatforms--;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                                    LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            // Platforms are looked up again on each call, so ones spawned since the last use are
            // included.
            platforms = GameObject.FindGameObjectsWithTag("Platform");

            for (var i = 0; i < platforms.Length; i++)
            {
                // Only platforms strictly left of dividingLine.x grow; one exactly on the line is
                // skipped.
                if (platforms[i].transform.position.x < dividingLine.x)
                {
                    platform = platforms[i];
                    Vector3 temp = platform.transform.localScale;
                    // Scaling compounds across uses: a width of 2 becomes 3, then 4.5.
                    temp.x *= 1.5f;
                    platform.transform.localScale = temp;
                }
            }

            //play sound
            soundMaster.PlayIncreasePlatformSound();
        }
    }
}
