/*
 * Spawns a thrown item that flies from one dummy toward another, and drives its motion from this
 * mechanism's fixed updates. Apply resolves the start and end points, creates and registers the
 * item, tells it which player it targets, and launches it. OnFixedUpdate forwards each tick to the
 * item, and Revert deregisters and destroys it.
 */
using System.IO;
using SelveNo;
using UnityEngine;

public class MThrowItem : MechanismBase
{
    ThrowItem throwItem;
    string throwItemBaseDir = "SkillPrefabs/ThrowItems/";

    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MThrowItem thi = mechanism as MThrowItem;
        thi.throwItem = null;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();

        var throwItemName = GetConig<string>("throwItemName");
        var throwItemTarget = GetConig<string>("throwTarget");
        var throwInitalPos = GetConig<string>("throwInitalPos");
        var itemRadius = GetConig<string>("ItemRadius");

        throwItemTarget = FixSkillPrefix(throwItemTarget);
        throwInitalPos = FixSkillPrefix(throwInitalPos);

        Vector3 endPos = Vector3.zero;
        // After FixSkillPrefix the name is already lowercase; "goalrandom" leaves endPos at zero
        // instead of reading a dummy.
        if (!throwItemTarget.ToLower().Equals("goalrandom"))
            endPos = Dummys.Instance.GetDummyByStr(throwItemTarget).GetPosition();

        Vector3 initalPos = Dummys.Instance.GetDummyByStr(throwInitalPos).GetPosition();
        float time = GetConig<float>("throwItemFlyTime");
        
        string throwItemPrefabPath = Path.Combine(throwItemBaseDir, throwItemName);
        var prefab =
             ResourceManager.Instance.Load<GameObject>(throwItemPrefabPath);

        var goInstance = GameObject.Instantiate(prefab);
        goInstance.name = throwItemName;
        
        throwItem = goInstance.GetComponent<ThrowItem>();
        // ItemRadius is stored as text in config and must parse as a float.
        throwItem.Radius = float.Parse(itemRadius);
        throwItem.SetPosition(initalPos);
        EntityManager.Instance.RegisterEntity(throwItem);

        // Only the part before the first dot selects the target: "myplayer.hand" gives
        // Etype.MyPlayer, and any other prefix leaves Etype.None.
        var titemTarget = throwItemTarget.Split('.');
        Etype target = Etype.None;
        if (titemTarget.Length > 0)
        {
            var itemTarget = titemTarget[0];
            switch (itemTarget.ToLower())
            {
                case "myplayer":
                    target = Etype.MyPlayer;
                    break;
                case "oppplayer":
                    target = Etype.OppPlayer;
                    break;

            }
        }
        // Steup receives the end point, flight time and target before Throw starts the flight.
        throwItem.Steup(endPos, time, target);
        throwItem.Throw();

    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (throwItem != null)
        {
            EntityManager.Instance.RemoveEntity(throwItem);
            throwItem.Destroy();
            // Nulling the field stops OnFixedUpdate from ticking an item that has been destroyed.
            throwItem = null;
        }
            
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        if (throwItem != null)
        {
            throwItem.OnFixedUpdate(deltaTime);
        }
    }

}
