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
        // The search starts at a random index and does not wrap, so a free coin below that index
        // is missed. The pool can then grow or return null while free coins remain.
        int randomNumber = Random.Range(0, ListOfCoins.Count);
        for (int i = randomNumber; i < ListOfCoins.Count; i++)
        {
            if (ListOfCoins[i].activeInHierarchy == false)
            {
                return ListOfCoins[i];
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
