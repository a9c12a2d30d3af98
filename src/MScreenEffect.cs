/*
 * Spawns a UI effect prefab for the skill's level and user, then cancels and destroys it on
 * Revert.
 */
using System.IO;
using SelveNo;
using UnityEngine;

public class MScreenEffect : MechanismBase
{
    IUIEffect uiEffect;
    string uiEffectBaseDir = "SkillPrefabs/UIEffects/";
    GameObject uieffectGo;
    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MScreenEffect se = mechanism as MScreenEffect;
        se.uiEffect = null;
        se.uieffectGo = null;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();

        string effectName = GetConig<string>("UiEffectName");

        // UiEffectName is a file name under the base folder, so "Flash" loads
        // "SkillPrefabs/UIEffects/Flash".
        string uiPrefabPath = Path.Combine(uiEffectBaseDir, effectName);

        var prefab =
             ResourceManager.Instance.Load<GameObject>(uiPrefabPath);

        uieffectGo = GameObject.Instantiate(prefab);
        
        // The prefab's root must carry an IUIEffect component, which receives the skill level and
        // user.
        uiEffect = uieffectGo.GetComponent<IUIEffect>();
        uiEffect.ApplyEffect(belongedSkill.SkillLevel,belongedSkill.SkillUser);
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (uiEffect != null)
        {
            // The effect is cancelled before its GameObject is destroyed.
            uiEffect.CancelEffect();
            GameObject.Destroy(uieffectGo);
        }
    }
}
