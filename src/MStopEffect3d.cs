/*
 * Stops one 3D effect named in config and does nothing when the name is empty.
 */
using SelveNo;
using UnityEngine;

public class MStopEffect3d : MechanismBase
{
    protected override void Apply()
    {
        base.Apply();

        string stopEffectname = GetConig<string>("stopEffectName");
        if (string.IsNullOrEmpty(stopEffectname))
            return;
        // Case-insensitive match against EffectID; an unknown name throws.
        EffectID id = 
            (EffectID)System.Enum.Parse(typeof(EffectID), stopEffectname, true);

        Effects.Instance.Stop(id);

    }
}
