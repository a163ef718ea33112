/// <summary>
/// The player's mover in the daily challenge scene; it moves as in the main game.
/// </summary>
public class Movement_ActionDc : Movement_Action
{
}
