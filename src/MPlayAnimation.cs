/*
 * Plays a configured animation on one entity and, on Revert, switches it back to the clip that was
 * current before. The target name goes through the player-prefix swap before it is parsed as an
 * Etype. The clip callback turns the end of the drink clip into a game message.
 */
using SelveNo;

public class MPlayAnimation : MechanismBase
{
    AnimationId preAnimatinId;
    Entity entity;

    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MPlayAnimation man = mechanism as MPlayAnimation;
        man.entity = null;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();

        string animationTarget = GetConig<string>("animationTarget");
        animationTarget = FixSkillPrefix(animationTarget);
        Etype type =
            (Etype)System.Enum.Parse(typeof(Etype), animationTarget, true);
        entity = EntityManager.Instance.GetEntity(type);

        string animaionName = GetConig<string>("animationName");
        AnimationId id =
            (AnimationId)System.Enum.Parse(typeof(AnimationId), animaionName, true);
        bool isLoop = GetConig<bool>("isLoop");

        // Captured before SetAnimationClip replaces the current clip, so Revert has something to
        // return to.
        preAnimatinId = entity.GetAnimationCurrentClipId();
        entity.SetAnimationClip(id, true, 1, DefaultAnitionCallBack, isLoop);
    }

    private void DefaultAnitionCallBack(AnimationEventInfo info)
    {
        // Only the "player_use_drink" clip raises MsgDrinkAnimationEnded; all other clips are
        // ignored.
        switch (info.clipName)
        {
            case "player_use_drink":
                var msg = new ClientInnerMsg(OPCODE_GAME.MsgDrinkAnimationEnded);
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
                break;
        }
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (entity != null)
            entity.SetAnimationClip(preAnimatinId, true, -1f);
    }

}
