/*
 * Copies the inspector tag strings into static fields on enable and finds the tagged player and
 * game controller, which Item_Coin reads in Start; with no active match, FindGameObjectWithTag
 * returns null.
 */
using UnityEngine;

public class ReferencesMaster : MonoBehaviour
{
    //tag variables
    public string playerTag;
    public static string _playerTag;
    public string gameControllerTag;
    public static string _gameControllerTag;


    public static GameObject player;
    public static GameObject gameController;


    private void OnEnable()
    {
        _playerTag = playerTag;
        _gameControllerTag = gameControllerTag;

        player = GameObject.FindGameObjectWithTag(_playerTag);
        gameController = GameObject.FindGameObjectWithTag(_gameControllerTag);
    }//on enable ends
}//class ends
