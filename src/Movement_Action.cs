using UnityEngine;

/// <summary>
/// Moves the player right while the screen is held and drops it when let go; the controls stay off
/// from the drop until ResetControls turns them on again. Moving resets the idle timer.
/// </summary>
public class Movement_Action : MonoBehaviour
{
    private PlayerMaster playerMaster;
    private GameControllerMaster gameControllerMaster;
    private Rigidbody2D rb;

    public GameObject motor;
    public float speed;
    public bool controlsOn = true;

    void OnEnable()
    {
        SetInitialReferences();
        playerMaster.Move += MovePlayer;
        playerMaster.Fall += FallPlayer;
        playerMaster.DisableMovement += DisableControls;
    }

    void OnDisable()
    {
        playerMaster.Move -= MovePlayer;
        playerMaster.Fall -= FallPlayer;
        playerMaster.DisableMovement -= DisableControls;
    }

    void Start()
    {
        gameControllerMaster = ReferencesMaster.gameController.GetComponent<GameControllerMaster>();
    }

    void SetInitialReferences()
    {
        playerMaster = GetComponent<PlayerMaster>();
        rb = GetComponent<Rigidbody2D>();
    }

    void MovePlayer()
    {
        if (controlsOn)
        {
            // The motor is a child of the player, so it moves along.
            transform.position += Vector3.right * speed * Time.deltaTime;
            // A moving player is not idle: DeathFromNotMoving starts counting again.
            gameControllerMaster.CallEventResetGameOverTimer();
        }
    }

    void FallPlayer()
    {
        // Once per drop: the motor stays up and the player falls.
        if (controlsOn)
        {
            controlsOn = false;
            motor.transform.SetParent(null);
            rb.isKinematic = false;
        }
    }

    void DisableControls()  //game over
    {
        controlsOn = false;
    }

    public void ResetControls()
    {
        controlsOn = true;
    }
}
