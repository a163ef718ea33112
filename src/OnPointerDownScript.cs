/*
 * Turns a held press on a UI element into continuous player movement and the release into a fall,
 * sending both as events through PlayerMaster.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OnPointerDownScript : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public PlayerMaster playerMaster;
    public GameObject player;

    public bool _pressed = false;
    public bool moved = false;  //use for qualifing

    public void OnPointerDown(PointerEventData eventData)
    {
        _pressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _pressed = false;
    }

    void Update()
    {
        if (_pressed)
        {
            MovePlayer();
        }

        // The moved flag makes the fall event fire once after a release instead of on every idle
        // frame.
        if (!_pressed && moved)
        {
            FallPlayer();
        }

        // Past an x of 5, a fall is sent every frame, after any move in the same frame, and moved
        // is cleared.
        if (player.transform.position.x > 5)  //blocks the player from going right
            FallPlayer();
    }

    void MovePlayer()
    {
            playerMaster.CallEventMove();
            moved = true;
    }
    void FallPlayer()
    { 
            playerMaster.CallEventMoveFall();
            moved = false;
    }
}
