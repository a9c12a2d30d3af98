/*
 * Message receiver that also applies an effect by level and user, and cancels it.
 */
using Google.Protobuf;

public interface IUIEffect : IGameMessageReceiver
{
    void ApplyEffect(int level, SkillUser user);
    void CancelEffect();
}
