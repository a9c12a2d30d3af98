/*
 * Keeps one cached ParticleSystem instance per EffectID, loaded from the Effects resource folder,
 * and reuses it on each request rather than spawning copies. The lazily created singleton also
 * builds a root "Effects" GameObject at the origin, which parents preloaded and world-placed
 * effects. Initial can preload every id, and Play and AttachParticle load any missing id on
 * demand. Because each id has a single instance, playing or attaching an id again moves that same
 * instance, and Stop hides it.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

/// <summary>
/// 特效管理
/// </summary>
public class Effects
{
    private static Effects instance;

    private readonly string effectDir = "Effects";
    private static GameObject effectParent;
    /// <summary>
    /// Cache keyed by EffectID. An entry can hold a Unity object destroyed elsewhere, which
    /// compares equal to null, so Play, AttachParticle and Stop drop such entries before use.
    /// </summary>
    Dictionary<EffectID, ParticleSystem> allEffects = new Dictionary<EffectID, ParticleSystem>();

    public Effects()
    {
    }

    public static Effects Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Effects();

                if (effectParent == null)
                {
                    effectParent = new GameObject("Effects");
                    effectParent.transform.position = Vector3.zero;
                    effectParent.transform.rotation = Quaternion.identity;
                }
            }
            return instance;
        }
    }
    public void Initial()
    {
        // Ids with no prefab under Effects are skipped. Dictionary.Add throws if an id is already
        // cached, so this must run before Play or AttachParticle loads the same id.
        foreach (var obj in System.Enum.GetValues(typeof(EffectID)))
        {
            EffectID effectID = (EffectID)obj;
            var loadEffect = ResourceManager.Instance.Load<GameObject>(Path.Combine(effectDir, effectID.ToString()));
            if (loadEffect == null)
            {
                continue;
            }

            var inst = GameObject.Instantiate<GameObject>(loadEffect);
            inst.name = effectID.ToString();
            inst.transform.SetParent(effectParent.transform);
            inst.gameObject.SetActive(false);
            var ps = inst.GetComponent<ParticleSystem>();
            allEffects.Add(effectID, ps);
        }
    }

    public ParticleSystem GetParticleSystem(EffectID id)
    {
        ParticleSystem ps;
        // Returns null when the id has never been loaded.
        allEffects.TryGetValue(id,out ps);
        return ps;
    }

    /// <summary>
    /// The default rotation is the all-zero quaternion, not Quaternion.identity.
    /// </summary>
    public ParticleSystem Play(EffectID effectId, Vector3 effectPosition, float scale = 1f,
                                                Quaternion rotation = new Quaternion(), bool loop = false)
    {
        // Removing a destroyed entry lets the next step reload the prefab instead of touching a
        // dead object.
        if (allEffects.ContainsKey(effectId) && allEffects[effectId] == null)
        {
            allEffects.Remove(effectId);
        }

        if (!allEffects.ContainsKey(effectId))
        {

            var loadEffect = ResourceManager.Instance.Load<GameObject>(Path.Combine(effectDir, effectId.ToString()));
            GameObject effect = GameObject.Instantiate(loadEffect);
            effect.name = effectId.ToString();

            effect.transform.SetParent(effectParent.transform);

            var particleSystem = effect.GetComponent<ParticleSystem>();
            var main = particleSystem.main;
            main.playOnAwake = false;

            allEffects.Add(effectId, particleSystem);
        }
        ParticleSystem findEffect = allEffects[effectId];
        findEffect.gameObject.SetActive(true);
        findEffect.transform.position = effectPosition;
        findEffect.transform.rotation = rotation;

        var main1 = findEffect.main;
        main1.loop = loop;

        // The list includes inactive children and the root's own system. Scale is assigned, not
        // multiplied, so repeated calls with scale 2 stay at 2 instead of compounding.
        ParticleSystem[] childrenSystem = findEffect.GetComponentsInChildren<ParticleSystem>(true);
        if (childrenSystem != null && childrenSystem.Length > 0)
        {
            foreach (ParticleSystem item in childrenSystem)
            {
                var main2 = item.main;
                main2.loop = loop;
                item.transform.localScale = Vector3.one * scale;
                // Converts the rotation's Euler degrees to radians for the start rotation; for
                // example, 90 becomes about 1.5708. With a zero rotation, start-rotation settings
                // from an earlier call are left as they were.
                if (!rotation.eulerAngles.Equals(Vector3.zero))
                {
                    main2.startRotation3D = true;
                    var euler = rotation.eulerAngles;
                    main2.startRotationX = euler.x * Mathf.PI / 180f;
                    main2.startRotationY = euler.y * Mathf.PI / 180f;
                    main2.startRotationZ = euler.z * Mathf.PI / 180f;
                }
            }
        }
        // Rewinding to 0 and calling Play(true) restart the root and every child from the
        // beginning, even if the effect was still running.
        findEffect.time = 0;
        findEffect.Play(true);

        return findEffect;
    }

    /// <summary>
    /// Unlike Play, this multiplies rather than assigns: with scale 2, a start size of 0.5 becomes
    /// 1 and a local scale of (1,1,1) becomes (2,2,2), so calling it twice compounds. The root's
    /// local scale is then set outright to the scale, but only when at least one ParticleSystem was
    /// found.
    /// </summary>
    public static void ScaleParticleSystem(GameObject gameObj, float scale)
    {
        bool scaled = false;

        foreach (var particleSystem in gameObj.GetComponentsInChildren<ParticleSystem>(true))
        {
            if (particleSystem == null)
            {
                continue;
            }

            scaled = true;

            particleSystem.startSize *= scale;
            particleSystem.startSpeed *= scale;
            particleSystem.startRotation *= scale;
            particleSystem.transform.localScale *= scale;
        }

        if (scaled)
        {
            gameObj.transform.localScale = new Vector3(scale, scale, scale);
        }
    }

    /// <summary>
    /// Attaches the particle.
    /// </summary>
    /// <returns>The particle.</returns>
    /// <param name="effectId">Effect identifier.</param>
    /// <param name="effectTarget">Effect target.</param>
    /// <param name="loop">If set to <c>true</c> loop.</param>
    /// <param name="particleZoom">Particle zoom.</param>
    /// <param name="needReplace">If set to <c>true</c> need replace.</param>
    public ParticleSystem AttachParticle(EffectID effectId, GameObject effectTarget, bool loop = false, float particleZoom = 1f,
                                                    bool needReplace = false,bool autoPlay = true)
    {
        // Uses the same destroyed-entry cleanup as Play. A newly loaded instance is not parented
        // to the Effects root here, because it is reparented to the target below.
        if (allEffects.ContainsKey(effectId) && allEffects[effectId] == null)
        {
            allEffects.Remove(effectId);
        }

        if (!allEffects.ContainsKey(effectId))
        {
            GameObject loadEffect = ResourceManager.Instance.Load<GameObject>(Path.Combine(effectDir, effectId.ToString()));
            GameObject effect = GameObject.Instantiate(loadEffect);
            effect.name = effectId.ToString();
            effect.transform.localScale = Vector3.one * particleZoom;

            var particleSystem = effect.GetComponent<ParticleSystem>();
            var main = particleSystem.main;

            allEffects.Add(effectId, particleSystem);
        }

        //特效替换
        if (needReplace)
        {
            // Hides each effect under the target whose name matches an EffectID value from 1 to
            // EffectMax-1, relying on instances being named after their id. The requested effect
            // is reactivated just below.
            for (int i = 1; i < (int)EffectID.EffectMax; i++)
            {
                string tmp = ((EffectID)i).ToString();
                Transform findChild = effectTarget.transform.FindChildRecursive(tmp, false);
                if (findChild != null)
                {
                    findChild.gameObject.SetActive(false);
                }
            }
        }

        ParticleSystem findEffect = allEffects[effectId];
        findEffect.gameObject.SetActive(true);
        // Reparenting moves the single cached instance, so attaching the same id to a second
        // target takes it off the first.
        findEffect.transform.SetParent(effectTarget.transform);
        findEffect.transform.localPosition = Vector3.zero;
        findEffect.transform.localRotation = Quaternion.identity;
        findEffect.transform.localScale = Vector3.one * particleZoom;

        var main1 = findEffect.main;
        main1.loop = true;

        // Without the include-inactive flag only active systems are set. The just-activated root
        // is among them, so all of them end with the passed loop value.
        ParticleSystem[] childrenSystem = findEffect.GetComponentsInChildren<ParticleSystem>();
        if (childrenSystem != null && childrenSystem.Length > 0)
        {
            foreach (ParticleSystem item in childrenSystem)
            {
                var main2 = item.main;
                main2.loop = loop;
            }
        }
        findEffect.time = 0;

        // With autoPlay false, the effect is shown and rewound but left for the caller to play.
        if (autoPlay)
        {
            findEffect.Play(true);
        }

        return findEffect;
    }

    public void Stop(EffectID effectId)
    {
        // Unknown ids are ignored, and a destroyed entry is only removed from the cache.
        if (allEffects.ContainsKey(effectId))
        {
            var ps = allEffects[effectId];
            if (ps == null)
            {
                allEffects.Remove(effectId);
                return;
            }

            ps.Stop(true);
            ps.gameObject.SetActive(false);
        }
    }
}
