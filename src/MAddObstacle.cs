using System.IO;
using SelveNo;
using UnityEngine;

/// <summary>
/// Puts an obstacle on the pitch while the skill lasts: the prefab
/// SkillPrefabs/Obstacles/&lt;obstacleName&gt;, whose IObstacle component (a PlayerWallGenerater or a
/// Streaker) generates obstacleCount pieces and steps with this effect's fixed updates. Revert
/// clears and destroys it; an empty name does nothing.
/// </summary>
public class MAddObstacle : MechanismBase
{
    IObstacle obstacle;
    GameObject obstacleObject;
    private const string ObstaclePrefabPath = "SkillPrefabs/Obstacles/";

    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MAddObstacle me = mechanism as MAddObstacle;
        me.obstacle = null;
        me.obstacleObject = null;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();

        string obstacleName = GetConig<string>("obstacleName");
        if (string.IsNullOrEmpty(obstacleName))
            return;
        var prefab = ResourceManager.Instance.Load<GameObject>(Path.Combine(ObstaclePrefabPath, obstacleName));
        obstacleObject = GameObject.Instantiate(prefab);
        obstacleObject.name = obstacleName;
        obstacle = obstacleObject.GetComponent<IObstacle>();
        obstacle.Generate(GetConig<int>("obstacleCount"));
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        if (obstacle != null)
        {
            obstacle.OnFixedUpdate(deltaTime);
        }
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (obstacle != null)
        {
            obstacle.Clear();
            GameObject.Destroy(obstacleObject);
            obstacle = null;
            obstacleObject = null;
        }
    }
}
