/*
 * Makes one entity kinematic while the mechanism is active, and on Revert restores the kinematic
 * flag it had before.
 */
using SelveNo;

public class MIgroneCollider : MechanismBase
{
    bool preIsKinemic = false;
    Entity entity;

    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MIgroneCollider mec = mechanism as MIgroneCollider;
        mec.preIsKinemic = false;
        mec.entity = null;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();
        string triggerTarget = GetConig<string>("triggerEnityType");
        // Case-insensitive parse of triggerEnityType; an unknown name throws, and no
        // myplayer/oppplayer swap is applied here.
        Etype type =
            (Etype)System.Enum.Parse(typeof(Etype), triggerTarget, true);

        entity = EntityManager.Instance.GetEntity(type);
        // The previous flag is saved so that Revert restores it rather than forcing false.
        preIsKinemic = entity.IsKinematic;
        entity.IsKinematic = true;
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (entity != null)
            entity.IsKinematic = preIsKinemic;
    }
}
