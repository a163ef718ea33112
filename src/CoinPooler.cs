using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Serves coins from a fixed set of scene objects.
/// </summary>
public class CoinPooler : MonoBehaviour
{
    public bool willGrow;
    public GameObject[] coins;
    public List<GameObject> ListOfCoins = new List<GameObject>();

    void Start()
    {
        for (int i = 0; i < coins.Length; i++)
        {
            ListOfCoins.Add(coins[i]);
        }
    }

    public GameObject ReturnGameObjectFromPool()
    {
        // The search starts at a random index and wraps round, so any free coin is found before
        // the pool grows or returns null.
        int randomNumber = Random.Range(0, ListOfCoins.Count);
        for (int i = randomNumber; i < randomNumber + ListOfCoins.Count; i++)
        {
            if (ListOfCoins[i % ListOfCoins.Count].activeInHierarchy == false)
            {
                return ListOfCoins[i % ListOfCoins.Count];
            }
        }
        if (willGrow)
        {
            // Any new coin is a copy of the first array entry.
            GameObject obj = Instantiate(coins[0], transform.position, Quaternion.identity);
            ListOfCoins.Add(obj);
            return obj;
        }
        return null;
    }
}
