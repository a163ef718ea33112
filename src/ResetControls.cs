/*
 * Gives the player back control after a reset. Both handlers subscribe to the controller's
 * ResetControls event: one reparents motor under the player, and the other calls ResetControls on
 * the player's movement component. Which movement component is called depends on the active
 * scene's name, which is read once in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetControls : MonoBehaviour
{
    public GameControllerMaster gameControllerMaster;
    private Scene activeScene;
    public GameObject motor;

    private void OnEnable()
    {
        gameControllerMaster.ResetControls += CallResetPlayerControls;
        gameControllerMaster.ResetControls += ResetParent;

    }

    private void OnDisable()
    {
        gameControllerMaster.ResetControls -= CallResetPlayerControls;
        gameControllerMaster.ResetControls -= ResetParent;

    }

    void Start()
    {
        activeScene = SceneManager.GetActiveScene();
    }

    private void ResetParent()
    {
        motor.transform.SetParent(ReferencesMaster.player.transform);
    }

    private void CallResetPlayerControls()
    {
        // Only a scene named GameScene uses Movement_Action. Any other scene uses
        // Movement_ActionDc, so the player there must carry that component.
        if (activeScene.name == "GameScene")
        {
            ReferencesMaster.player.GetComponent<Movement_Action>().ResetControls();
        }
        else // when in developer Console
        {
            ReferencesMaster.player.GetComponent<Movement_ActionDc>().ResetControls();
        }
        
    }
   
}
