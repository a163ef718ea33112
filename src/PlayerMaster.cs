/*
 * Event hub for the player: movement, falling, health changes and disabling movement are announced
 * through events. Callers raise them with the CallEvent methods, which skip the call when nothing
 * is subscribed.
 */
using UnityEngine;

public class PlayerMaster : MonoBehaviour
{
     //events
    public event MovePlayerEventHandler Move;
    public event MovePlayerEventHandler Fall;

    public event PlayerHealthEventHandler DeductHealth;
    public event PlayerHealthEventHandler IncresaeHealth;

    public event PlayerGameOverEventHandler DisableMovement;

    //delegates
    public delegate void MovePlayerEventHandler();
    public delegate void PlayerGameOverEventHandler();
    /// <summary>
    /// Only the health events carry a value. The float given to CallEventDeductHealth or
    /// CallEventIncreaseHealth is passed unchanged to every subscriber.
    /// </summary>
    public delegate void PlayerHealthEventHandler(float value);
    

    //event call methods
    public void CallEventMove()
    {
        if(Move != null)
        {
            Move();
        }
    }

    public void CallEventMoveFall()
    {
        if (Fall != null)
        {
            Fall();
        }
    }

    public void CallEventDeductHealth(float damageValue)
    {
        if (DeductHealth != null)
        {
            DeductHealth(damageValue);
        }
    }//event call method ends

    public void CallEventIncreaseHealth(float increaseValue)
    {
        if (IncresaeHealth != null)
        {
            IncresaeHealth(increaseValue);
        }
    }//event call method ends

    public void CallEventDisableMovement()
    {
        if (DisableMovement != null)
        {
            DisableMovement();
        }
    }
}
