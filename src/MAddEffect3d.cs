using SelveNo;
using UnityEngine;

/// <summary>
/// Attaches a 3D effect to a dummy while the skill lasts: effectName (an EffectID name, any case)
/// on effectTarget (a dummy such as "MyPlayer" or "Ball.DummyBall1", swapped for an opponent user),
/// looping when effectLoop is set. Revert stops it; an empty name or target does nothing.
/// </summary>
public class MAddEffect3d : MechanismBase
{
    EffectID effectId;
    bool playing = false;

    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MAddEffect3d me = mechanism as MAddEffect3d;
        me.playing = false;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();

        string effectName = GetConig<string>("effectName");
        string effectTarget = GetConig<string>("effectTarget");
        if (string.IsNullOrEmpty(effectName) || string.IsNullOrEmpty(effectTarget))
            return;
        effectId = (EffectID)System.Enum.Parse(typeof(EffectID), effectName, true);
        Transform target = Dummys.Instance.GetDummyByStr(FixSkillPrefix(effectTarget));
        Effects.Instance.AttachParticle(effectId, target.gameObject, GetConig<bool>("effectLoop"));
        playing = true;
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (playing)
        {
            Effects.Instance.Stop(effectId);
            playing = false;
        }
    }
}
