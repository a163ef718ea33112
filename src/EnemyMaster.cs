/*
 * Event hub for enemies: other scripts subscribe to EnemyAttack1 or DisableAttack, and the
 * CallEvent methods raise them, doing nothing when no handler is attached.
 */
using UnityEngine;

public class EnemyMaster : MonoBehaviour
{
    //Enemy events
    public event EnemyAttackEventHandler EnemyAttack1;
    public delegate void EnemyAttackEventHandler();

    public event EnemyGameOverEventHandler DisableAttack;
    public delegate void EnemyGameOverEventHandler();


    public void CallEventEnemyAttack1()
    {
        if (EnemyAttack1 != null)
        {
            EnemyAttack1();
        }
    }

    public void CallEventDisableAttack()
    {
        if (DisableAttack != null)
        {
            DisableAttack();
        }
    }

}
