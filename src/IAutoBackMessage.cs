/// <summary>
/// Marks a game-core command that Game.SendExternalMsg also loops straight back into the sender's
/// own ReciveMessage (SyncShootingCmdMsg, SyncGKeepingCmdMsg, SyncMovingCmdMsg).
/// </summary>
public interface IAutoBackMessage
{
}
