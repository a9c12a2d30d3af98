/*
 * Base for equipment views: subclasses supply Replace, Upgrade and id, while SetParams and
 * SetOnlyShowOwner default to no-ops and GetIconTF to null.
 */
using UnityEngine;

public abstract class VC_BaseEquip : MonoBehaviour {

    public abstract void Replace (uint id);
    public abstract void Upgrade (uint id);

    public abstract uint id { get; }

    public virtual void SetParams (uint id, Equipment equipment = null) { }
    public virtual void SetOnlyShowOwner (bool b) { }
    public virtual Transform GetIconTF () {
        return null;
    }
}
