/*
 * A goal entity that looks up its scene transforms through the Dummys registry on first use and
 * keeps them, then derives the net's edges, width and height from the net renderer's bounds and
 * keeps those too. Game messages toggle the back net and reset the scale. A "goalnet" model change
 * clears the stored geometry so it is measured again. The collision box and the random edge points
 * are built from the same stored data.
 */
using UnityEngine;


using System;

using System.Linq;



using Google.Protobuf;

using Google.Protobuf.Collections;




using SelveNo;



public class Goal : Entity
{
    private Animator goalAnimator;

    private Transform dummyGoalNet;

    private Transform net;

    /// <summary>
    /// Null means not yet measured; MaxEdge fills it on first read, and a goalnet model change sets
    /// it back to null.
    /// </summary>
    private Vector3? maxEdge;

    private Box box;

    private Transform goalBounds;

    private Vector3? minEdge;

    private Transform netBack;

    /// <summary>
    /// -1 means not yet computed; Width and Height fill these on first read and the goalnet
    /// model-change message resets them.
    /// </summary>
    private float width = -1, height = -1;

    public Goal() { }

    public override Etype GetEntityType()
    {
        return Etype.Goal;
    }

    public Animator GoalAnimator
    {
        get
        {
            if (goalAnimator == null)
            {
                var goalNetTransform = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGoalNet);

                goalAnimator = goalNetTransform.GetComponent<Animator>();
            }
            return goalAnimator;
        }
    }

    public enum GoalAniID
    {
        Goal,
        Normal,
    }

    private Transform DummyGoalNet
    {
        get
        {
            if (dummyGoalNet == null)
            {
                dummyGoalNet = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGoalNet);
            }
            return dummyGoalNet;
        }
    }


    public override Vector3 Scale
    {
        get
        {
            return DummyGoalNet.transform.localScale;
        }
        // Cloth children are turned off for any scale other than exactly Vector3.one and on again
        // at one. The dummy net and this entity's own transform get the same scale.
        set
        {
            if (value != Vector3.one)
            {
                DummyGoalNet.GetComponentsInChildren<Cloth>(true).ToList().ForEach(c => c.enabled = false);
            }
            else
            {
                DummyGoalNet.GetComponentsInChildren<Cloth>(true).ToList().ForEach(c => c.enabled = true);
            }
            DummyGoalNet.localScale = value;

            transform.localScale = value;
        }
    }

    public static Goal GetGoal()
    {
        return (Goal)EntityManager.Instance.GetEntity(Etype.Goal);
    }

    /// <summary>
    /// The base class handles the message first; only the opcodes listed below change the goal.
    /// </summary>
    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);

        switch (message.OpCode())
        {
            case OPCODE_GAME.OpStartShooting:
                {
                    NetBack.gameObject.SetActive(true);

                    Scale = Vector3.one;
                }
                break;

            case OPCODE_GAME.OpStartGoalkeeping:
                {
                    NetBack.gameObject.SetActive(false);

                    Scale = Vector3.one;
                }
                break;

            case OPCODE_GAME.MsgPlayRoundAnimation:
                {
                    NetBack.gameObject.SetActive(true);
                }
                break;

            case OPCODE_GAME.MsgHaveModelPropetyChanged:
                {
                    var message1 = message as ClientInnerMsg;

                    var changeModelName = message1.Get<string>("name");

                    if (changeModelName.Equals("goalnet"))
                    {
                        // Assigning the current scale again reapplies the Cloth on/off rule to the
                        // new model's children. Clearing the stored values makes the next read of
                        // Width, Height, MinEdge or MaxEdge measure the new net's bounds.
                        Scale = Scale;

                        width = -1;

                        height = -1;

                        minEdge = null;

                        maxEdge = null;
                    }
                }
                break;

            case OPCODE_GAME.MsgDisconnected:
                {
                    Scale = Vector3.one;
                }
                break;
        }
    }



    public Vector3 GetTowardDir()
    {
        return new Vector3(-1, 0, 0);
    }

    public Transform Net
    {
        get
        {
            if (net == null)
            {
                net = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyNet);
            }
            return net;
        }
    }

    public float Width
    {
        get
        {
            if (width == -1)
            {
                // Only the y extent of MaxEdge is used, doubled, so a max y of 3 gives a width of
                // 6.
                width = Mathf.Abs(MaxEdge.y) * 2;
            }
            return width;
        }
    }

    public float Height
    {
        get
        {
            if (height == -1)
            {
                // Height is the absolute z of MaxEdge.
                height = Mathf.Abs(MaxEdge.z);
            }
            return height;
        }
    }

    public Vector3 MaxEdge
    {
        get
        {
            if (maxEdge == null)
            {
                var maxVec3 = Net.GetComponent<Renderer>().bounds.max;

                //左右球门是一样的 z y没有变化 x*-1
                var old = new Vector3(-maxVec3.x, maxVec3.y, maxVec3.z);

                // Stored so that later reads skip the renderer bounds lookup.
                maxEdge = (old).ToMyVector3();
            }

            return maxEdge.Value;
        }
    }



    /// <summary>
    /// Extents and rotation are read once, on the first call, and kept in the Box. The center is
    /// refreshed on every call, so moving the goal is followed but a later rotation or resize is
    /// not.
    /// </summary>
    public Box GetCollideBox()
    {
        if (goalBounds == null)
        {
            goalBounds = transform.Find("GoalBounds");
        }

        if (box == null)
        {
            box = new Box();

            box.Extends = goalBounds.GetComponent<Renderer>().bounds.extents;

            box.Rotation = goalBounds.transform.rotation;
        }

        box.Center = goalBounds.transform.position;

        return box;
    }

    public Vector3 MinEdge
    {
        get
        {

            if (minEdge == null)
            {
                var minVec3 = Net.GetComponent<Renderer>().bounds.min;

                //左右球门是一样的 z y没有变化 x*-1
                var old = new Vector3(-minVec3.x , minVec3.y , minVec3.z);

                // Stored like maxEdge, and also cleared by a goalnet model change.
                minEdge = (old).ToMyVector3();
            }

            return minEdge.Value;
        }
    }

    public Vector3 GetKeeperPos()
    {
        var dummy = Dummys.Instance.GetDummyTransform(Dummys.DummyType.DummyGK);

        return dummy.GetPosition();
    }

    /// <summary>
    /// Only the alpha changes; renderers without a _Color property are skipped. The default of 1
    /// makes the net fully opaque again.
    /// </summary>
    public void SetTransparent(float transparent = 1f)
    {
        var temp = Net.GetComponentsInChildren<Renderer>(true).ToList();

        foreach (var r in temp)
        {
            if (r.material.HasProperty("_Color"))
            {
                var color = r.material.color;

                r.material.color = new Color(color.r, color.g, color.b, transparent);
            }
        }
    }

    public Transform NetBack
    {
        get
        {
            if (netBack == null)
            {
                // The back net is a sibling of Net, found by name under Net's parent.
                netBack = Net.transform.parent.Find("mesh_net_back");
            }
            return netBack;
        }
    }

    public void SetAnimationClip(GoalAniID aniID)
    {
        // The enum value's name is used as the animator state name, so each GoalAniID member must
        // match a state of that name.
        GoalAnimator.Play(aniID.ToString(), -1, 0 /*此参数表示 播放的起始时间*/);
    }

    public enum RandPosType
    {
        EASY_BALL,
        SHOES,
        NORMAL_BALL,
    }

    /// <summary>
    /// The integer Random.Range excludes its upper bound, so randomType is 1, 2 or 3. Every result
    /// uses MinEdge.x. Case 1 varies y between the edges at z = MaxEdge.z; case 2 varies z at y =
    /// MaxEdge.y; case 3 varies z at y = MinEdge.y.
    /// </summary>
    public Vector3 GetRandPosOnPole()
    {
        var min = MinEdge;

        var max = new Vector3(min.x, MaxEdge.y, MaxEdge.z);

        float max_y = max.y;
        float min_y = min.y;

        float max_z = max.z;
        float min_z = min.z;
        int randomType = UnityEngine.Random.Range(1, 4);

        if (randomType == 1)
        {
            var y = min_y + (max_y - min_y) * UnityEngine.Random.Range(0f, 1f);

            return new Vector3(max.x, y, max.z);
        }
        else if (randomType == 2)
        {
            var z = min_z + (max_z - min_z) * UnityEngine.Random.Range(0f, 1f);

            return new Vector3(max.x, max.y, z);
        }
        else
        {
            var z = min_z + (max_z - min_z) * UnityEngine.Random.Range(0f, 1f);

            return new Vector3(max.x, min.y, z);
        }
    }

    /// <summary>
    /// Returns the same x that GetRandPosOnPole uses for every point it makes.
    /// </summary>
    public float GetPlaneX()
    {
        return MinEdge.x;
    }
}
