using System.Collections.Generic;
using Google.Protobuf;
using SelveNo;
using UnityEngine;

/// <summary>
/// A person on the pitch: the Player (shooter or keeper) and the wall players. It moves under its
/// Speed and Acceleration on the logic tick, plays its model's clips, hands its messages to its
/// state machine and offers the collider parts of its model (the children named by the
/// Constants.Col_* names) to the ball.
/// </summary>
public class BasePlayer : Entity
{
    /// <summary>
    /// The finger trail that the keeping views draw along a swipe; one for all players.
    /// </summary>
    public static TrailRenderer trailRenderer;

    private static readonly string[] colliderPartNames =
    {
        Constants.ColHandName, Constants.Col_RupperArmName, Constants.Col_LUperArmName, Constants.Col_RForearmName,
        Constants.Col_LForearmName, Constants.Col_BodyName, Constants.Col_RThighName, Constants.Col_LThighName,
        Constants.Col_RCalfName, Constants.Col_LCalfName, Constants.Col_RFootName, Constants.Col_LFootName,
    };

    protected List<Box> allBoxs = new List<Box>();

    private StateMachineManager stateMachine;

    public Etype PlayerType { get; set; }

    public override Etype GetEntityType()
    {
        return PlayerType;
    }

    protected Ball Ball
    {
        get { return Ball.GetBall(); }
    }

    /// <summary>
    /// Made on first use; it needs the Player on this object and its Animator.
    /// </summary>
    public StateMachineManager StateMachine
    {
        get
        {
            if (stateMachine == null)
            {
                stateMachine = GetComponent<StateMachineManager>();
                if (stateMachine == null)
                {
                    stateMachine = gameObject.AddComponent<StateMachineManager>();
                }
            }
            return stateMachine;
        }
    }

    protected void Awake()
    {
        if (trailRenderer == null)
        {
            trailRenderer = new GameObject("FingerTrail").AddComponent<TrailRenderer>();
        }
    }

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        if (stateMachine != null)
        {
            stateMachine.RecevieMessage(message);
        }
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
        UpdateEntity(deltaTime);
    }

    /// <summary>
    /// Puts the model back at the player's origin, unturned and unscaled.
    /// </summary>
    public void ResetModel()
    {
        if (model == null)
        {
            return;
        }
        model.localPosition = Vector3.zero;
        model.localRotation = Quaternion.identity;
        model.localScale = Vector3.one;
    }

    /// <summary>
    /// World position (engine coordinates) of one of the model's dummies.
    /// </summary>
    public Vector3 GetDummyPos(Dummys.DummyType dummyType)
    {
        return Dummys.Instance.GetDummyTransform(dummyType, GetModel()).position;
    }

    /// <summary>
    /// Sets the alpha of every material of the model that has a colour.
    /// </summary>
    public void SetTransparent(float transparent = 1f)
    {
        foreach (var r in GetModel().GetComponentsInChildren<Renderer>(true))
        {
            if (r.material.HasProperty("_Color"))
            {
                var color = r.material.color;
                r.material.color = new Color(color.r, color.g, color.b, transparent);
            }
        }
    }

    /// <summary>
    /// Each collider part is a box (its position, turned by its rotation, lossyScale wide), seen as
    /// the rectangle it covers on the goal plane (game y and z) at its own depth.
    /// </summary>
    public override List<Polygon2D> GetAllPolygonColliders()
    {
        var polygons = new List<Polygon2D>();
        foreach (var part in GetColliderParts())
        {
            var center = part.position.ToMyVector3();
            float minY = float.MaxValue, maxY = float.MinValue, minZ = float.MaxValue, maxZ = float.MinValue;
            foreach (var corner in BoxCorners(part))
            {
                minY = Mathf.Min(minY, corner.y);
                maxY = Mathf.Max(maxY, corner.y);
                minZ = Mathf.Min(minZ, corner.z);
                maxZ = Mathf.Max(maxZ, corner.z);
            }
            polygons.Add(new Polygon2D
            {
                Name = part.name,
                center = center,
                point1 = new Vector3(center.x, minY, minZ),
                point2 = new Vector3(center.x, maxY, minZ),
                point3 = new Vector3(center.x, maxY, maxZ),
                point4 = new Vector3(center.x, minY, maxZ),
            });
        }
        return polygons;
    }

    /// <summary>
    /// The collider parts as boxes in game coordinates; the list is reused between calls.
    /// </summary>
    public virtual List<Box> GetAllBoxColliders()
    {
        allBoxs.Clear();
        foreach (var part in GetColliderParts())
        {
            var half = (part.lossyScale / 2).ToMyVector3();
            allBoxs.Add(new Box
            {
                Name = part.name,
                Center = part.position.ToMyVector3(),
                Rotation = part.rotation.ToMyRotation(),
                Extends = new Vector3(Mathf.Abs(half.x), Mathf.Abs(half.y), Mathf.Abs(half.z)),
            });
        }
        return allBoxs;
    }

    private List<Transform> GetColliderParts()
    {
        var parts = new List<Transform>();
        foreach (var name in colliderPartNames)
        {
            var part = GetModel().FindChildRecursive(name, false);
            if (part != null)
            {
                parts.Add(part);
            }
        }
        return parts;
    }

    private static IEnumerable<Vector3> BoxCorners(Transform part)
    {
        var half = part.lossyScale / 2;
        for (int i = 0; i < 8; i++)
        {
            var local = new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z);
            yield return (part.position + part.rotation * local).ToMyVector3();
        }
    }
}
