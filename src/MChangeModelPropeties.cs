/*
 * Moves, rescales, rotates, hides or re-aims a model for a skill, then puts it back afterwards.
 * Apply finds the model through a chain of lookups and spawns a prefab when none matches. It
 * records the model's parent and local transform, then applies whichever config values are
 * non-empty. Revert restores the recorded state and destroys the model only if Apply spawned it.
 * The target, the recorded values and isCreated are the state the two calls share, so Revert only
 * has an effect after an Apply on the same instance.
 */
using System.IO;
using SelveNo;
using RALVITIA;
using UnityEngine;

public class MChangeModelPropeties : MechanismBase
{
    Transform target;
    Transform originParent;
    Vector3 originLocalPos;
    Quaternion originRotatin;
    Vector3 originScale;
    private const string DymanicPrefabPath = "SkillPrefabs/DynamicPrefabs/";
    bool originVisible;
    /// <summary>
    /// Set only when Apply spawned the model, which tells Revert to deregister and destroy it
    /// instead of leaving it in the scene.
    /// </summary>
    bool isCreated = false;

    /// <summary>
    /// Clears the copy's target and its recorded parent, position and rotation, so the copy does
    /// not start out holding another instance's model.
    /// </summary>
    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MChangeModelPropeties me = mechanism as MChangeModelPropeties;
        me.target = null;
        me.originParent = null;
        me.originLocalPos = Vector3.zero;
        me.originRotatin = Quaternion.identity;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();
        // Reset before the lookup so that a model found in this run is never destroyed because an
        // earlier run spawned one.
        isCreated = false;

        var changeModelTargeString = GetConig<string>("changeModelTarget");
        var newPositionString = GetConig<string>("modelNewPositon");
        var modelLocalPos = GetConig<string>("modelLocalPos");
        // FixSkillPrefix lowercases both names and, for an opponent's skill, swaps a leading
        // myplayer/oppplayer, so "MyPlayer.Hand" becomes "oppplayer.hand".
        newPositionString = FixSkillPrefix(newPositionString);
        changeModelTargeString = FixSkillPrefix(changeModelTargeString);
        var newModelScale = GetConig<string>("modelNewScale").Trim();
        var newModelRotation = GetConig<string>("modelNewRotation").Trim();
        var modelWorldTowards = GetConig<string>("ModelTowards");

        if (string.IsNullOrEmpty(changeModelTargeString))
        {
            Debug.LogError("changeModel target is null");
            return;
        }

        Transform model = null;

        // The lookup order is: named dummy, then a path under the skill root, then a recursive
        // search of the local player, then of the opponent, and only then a prefab load; the first
        // hit wins.
        model = Dummys.Instance.GetDummyByStr(changeModelTargeString);
        if (model == null)
        {
            model = SkillManager.SkillRootGo.transform.Find(changeModelTargeString);

            if (model == null)
            {
                model = Player.GetMyPlayer().transform.FindChildRecursive(changeModelTargeString);
            }

            if (model == null)
            {
                model = Player.GetOppPlayer().transform.FindChildRecursive(changeModelTargeString);
            }

            if (model == null)
            {
                var prefab =
                    ResourceManager.Instance.Load<GameObject>(Path.Combine(DymanicPrefabPath, changeModelTargeString));

                if (prefab == null)
                {
                    Debug.LogError("cant find prefab:" + changeModelTargeString);
                    // base.Apply already set IsOver to true; clearing it makes a later Revert
                    // return at once, since nothing was changed.
                    IsOver = false;
                    return;
                }

                // The spawned copy sits at z = 100000 and stays there unless modelNewPositon or
                // modelLocalPos moves it below.
                var goInstance = GameObject.Instantiate(prefab, new Vector3(0, 0, 100000), Quaternion.identity);
                goInstance.name = changeModelTargeString;
                isCreated = true;
                model = goInstance.transform;
                if (goInstance.GetComponent<Entity>() != null)
                    EntityManager.Instance.RegisterEntity(goInstance.GetComponent<Entity>());

            }
        }

        if (model.GetComponent<ThrowItem>() != null)
            model.GetComponent<ThrowItem>().NeedStop = true;

        // The original parent and local transform are captured before any change, because Revert
        // writes exactly these values back.
        target = model;
        originParent = model.parent;
        originLocalPos = model.localPosition;
        originRotatin = model.localRotation;
        originScale = model.localScale;

        if (!string.IsNullOrEmpty(newPositionString))
        {
            var newModelParent = Dummys.Instance.GetDummyByStr(newPositionString);
            // Reparenting comes before the local writes, which are relative to the new parent.
            // Zeroing here places the model on the dummy until modelLocalPos overrides it.
            model.transform.SetParent(newModelParent);
            model.transform.localPosition = Vector3.zero;
        }

        var modelNewScale = Vector3.one;
        if (!string.IsNullOrEmpty(newModelScale))
        {
            // Expects three comma-separated floats such as "1.5,1.5,1.5"; fewer parts throw
            // IndexOutOfRangeException. The change notice carrying the model's name is sent only
            // when scale is set here.
            var tr = newModelScale.Split(',');
            modelNewScale = new Vector3(float.Parse(tr[0]),float.Parse(tr[1]),float.Parse(tr[2]));
            model.localScale = modelNewScale;
            var msg = new ClientInnerMsg(OPCODE_GAME.MsgHaveModelPropetyChanged);
            msg.Put("name",model.name);
            Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
        }

        if (!string.IsNullOrEmpty(modelLocalPos))
        {
            string[] temp = modelLocalPos.Split(',');
            Vector3 localPos = new Vector3(float.Parse(temp[0]), float.Parse(temp[1]), float.Parse(temp[2]));
            model.localPosition = localPos;
        }

        Quaternion modelNewRotation = Quaternion.identity;
        if (!string.IsNullOrEmpty(newModelRotation))
        {
            string[] temp = newModelRotation.Split(',');
            // Euler angles in degrees, applied as local rotation; a ModelTowards dummy handled
            // later replaces this rotation.
            modelNewRotation = Quaternion.Euler(float.Parse(temp[0]), float.Parse(temp[1]), float.Parse(temp[2]));
            model.localRotation = modelNewRotation;
        }

        // Visibility is recorded just before the optional SetActive so Revert can restore it;
        // ModelVisible must parse as a bool.
        originVisible = model.gameObject.activeSelf;
        var newVisible = GetConig<string>("ModelVisible");
        if (!string.IsNullOrEmpty(newVisible))
            model.gameObject.SetActive(bool.Parse(newVisible));

        if (!string.IsNullOrEmpty(modelWorldTowards))
        {
            var worldTowardsDummy = Dummys.Instance.GetDummyByStr(modelWorldTowards);
            if (worldTowardsDummy != null)
                model.transform.LookAt(worldTowardsDummy.transform.position);
        }
    }

    public override void Revert()
    {
        // Returns when Apply never completed or Revert already ran, so a second restore does
        // nothing.
        if (!IsOver)
            return;

        base.Revert();

        if (target == null)
            return;

        // The parent is restored first because the local values that follow are relative to it.
        target.SetParent(originParent);
        target.localPosition = originLocalPos;
        target.localScale = originScale;

        target.localRotation = originRotatin;

        target.gameObject.SetActive(originVisible);
        //恢复模型scale
        var msg = new ClientInnerMsg(OPCODE_GAME.MsgHaveModelPropetyChanged);
        // This notice is sent on every revert, whether or not Apply changed the scale.
        msg.Put("name", target.name);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);

        if (isCreated)
        {
            // Only a model spawned by Apply is deregistered and destroyed; a model that was found
            // is just restored.
            var entity = target.GetComponent<Entity>();
            if (entity != null)
                EntityManager.Instance.RemoveEntity(entity);
            GameObject.Destroy(target.gameObject);
        }

    }
}
