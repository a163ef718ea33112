/*
 * Places a pooled platform when the controller raises SpawnPlatform, at a random x between minX
 * and maxX with fixed y and z. The handler is subscribed in OnEnable, so gameControllerMaster must
 * be assigned before this object is enabled.
 */
using UnityEngine;

// Spawns a platform ahead of the player.
public class SpawnPlatform : MonoBehaviour
{
    public PlatformPooler platformPooler;
    public GameControllerMaster gameControllerMaster;
    public GameObject spawnPlatformPosition;
    public Vector3 spawnPlatformVector;

    public float randomXs;
    public float minX;
    public float maxX;
    public float y;
    public float z;

    void OnEnable()
    {
        SetInitialReferences();
        gameControllerMaster.SpawnPlatform += SpawnAPlatform;

    }

    void OnDisable()
    {
        gameControllerMaster.SpawnPlatform -= SpawnAPlatform;
    }

    private void SetInitialReferences()
    {
        
    }

	void Update ()
    {
		
	}

    private void SpawnAPlatform()
    {
        GameObject platform = platformPooler.GetPooledObject();
        if (platform == null)
        {
            return;
        }
        // Random.Range on floats can return minX or maxX itself. For example, with minX 3 and maxX
        // 6 the platform lands anywhere from x 3 to 6.
        randomXs = Random.Range(minX, maxX);
        spawnPlatformVector = new Vector3(randomXs, y, z);
        platform.transform.position = spawnPlatformVector;
        platform.transform.rotation = Quaternion.identity;
        platform.SetActive(true);
    }
}
