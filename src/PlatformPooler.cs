/*
 * Creates a pool of inactive platform instances at start from six prefabs, each copied its
 * configured number of times, and lends out an inactive one on request. Start fills the list and
 * then activates one pooled platform at startPlatform. GetPooledObject searches from a random
 * index, so which kind comes back is random among the free ones. When none is free, it adds a new
 * platformWood1 copy if willGrow is set, which it is by default. A platform is free again as soon
 * as something deactivates it.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatformPooler : MonoBehaviour
{
    public GameObject platformWood1;
    public int numberPlatformWood1;
    public GameObject platformWood2;
    public int numberPlatformWood2;
    public GameObject platformWood3;
    public int numberPlatformWood3;
    public GameObject platformWood4;
    public int numberPlatformWood4;
    public GameObject platformRock1;
    public int numberPlatformRock1;
    public GameObject platformRock2;
    public int numberPlatformRock2;

    public Transform startPlatform;


    /// <summary>
    /// Every pooled platform in creation order. Being inactive in the hierarchy is what marks one
    /// as free.
    /// </summary>
    public List<GameObject> ListOfPlatforms = new List<GameObject>();

    /// <summary>
    /// Defaults to true, so GetPooledObject returns null only if this is turned off.
    /// </summary>
    public bool willGrow = true;

    private void Start()
    {
        AddPlatformWood1();
        AddPlatformWood2();
        AddPlatformWood3();
        AddPlatformWood4();
        AddPlatformRock1();
        AddPlatformRock2();
        SetTheFirstPlatform();
    }

    private void SetTheFirstPlatform()
    {
        // Relies on the pool having been filled earlier in Start. A null result, possible only
        // with willGrow off, leaves the scene with no first platform.
        GameObject platform = GetPooledObject();
        if (platform == null)
        {
            return;
        }
        // Position and rotation are copied from the marker before activation, so the platform
        // appears in place.
        platform.transform.position = startPlatform.transform.position;
        platform.transform.rotation = startPlatform.transform.rotation;
        platform.SetActive(true);
    }

    private void AddPlatformWood1()
    {
        for (int i = 0; i < numberPlatformWood1; i++)
        {
            GameObject platform1 = Instantiate(platformWood1);
            // Names carry the kind and the index, for example PlatformWood1.0 for the first copy.
            platform1.name = "PlatformWood1." + i;
            platform1.SetActive(false);
            ListOfPlatforms.Add(platform1);
        }
    }

    private void AddPlatformWood2()
    {
        for (int i = 0; i < numberPlatformWood2; i++)
        {
            GameObject platform = Instantiate(platformWood2);
            platform.name = "PlatformWood2." + i;
            platform.SetActive(false);
            ListOfPlatforms.Add(platform);
        }
    }

    private void AddPlatformWood3()
    {
        for (int i = 0; i < numberPlatformWood3; i++)
        {
            GameObject platform = Instantiate(platformWood3);
            platform.name = "PlatformWood3." + i;
            platform.SetActive(false);
            ListOfPlatforms.Add(platform);
        }
    }

    private void AddPlatformWood4()
    {
        for (int i = 0; i < numberPlatformWood4; i++)
        {
            GameObject platform = Instantiate(platformWood4);
            platform.name = "PlatformWood4." + i;
            platform.SetActive(false);
            ListOfPlatforms.Add(platform);
        }
    }

    private void AddPlatformRock1()
    {
        for (int i = 0; i < numberPlatformRock1; i++)
        {
            GameObject platform = Instantiate(platformRock1);
            platform.name = "PlatformRock1." + i;
            platform.SetActive(false);
            ListOfPlatforms.Add(platform);
        }
    }

    private void AddPlatformRock2()
    {
        for (int i = 0; i < numberPlatformRock2; i++)
        {
            GameObject platform = Instantiate(platformRock2);
            platform.name = "PlatformRock2." + i;
            platform.SetActive(false);
            ListOfPlatforms.Add(platform);
        }
    }



    public GameObject GetPooledObject()
    {
        // The scan starts at a random index and wraps round, so the pool grows only when no
        // platform is free.
        int randomNumber = Random.Range(0, ListOfPlatforms.Count);
        // Example: with 12 platforms and a start of 9, indices 9, 10, 11, 0 and on to 8 are tried,
        // each taken modulo the count.
        for (int i = randomNumber; i < randomNumber + ListOfPlatforms.Count; i++)
        {
            if (ListOfPlatforms[i % ListOfPlatforms.Count].activeInHierarchy == false)
            {
                return ListOfPlatforms[i % ListOfPlatforms.Count];
            }
        }
        if (willGrow)
        {
            // A grown platform is always a platformWood1 copy. It is not renamed and keeps the
            // prefab's own position until the caller places it.
            GameObject obj = Instantiate(platformWood1);
            ListOfPlatforms.Add(obj);
            return obj;
        }
        return null;
    }

}
