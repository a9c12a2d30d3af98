/*
 * Holds an ordered list of mechanisms that act together as one step of a skill. Each message and
 * fixed-update tick is forwarded to every mechanism in list order, and Revert undoes them in
 * reverse order. The group counts as finished only when it has at least one mechanism and all of
 * them report IsOver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;


/// <summary>
/// 跨度也可以是组合
/// </summary>
public class MechanismGroup : IGameMessageReceiver, IFixedUpdate
{
    public List<MechanismBase> mechanisms = new List<MechanismBase>();

    public MechanismGroup()
    {
    }

    public void AddMechanism(MechanismBase m)
    {
        mechanisms.Add(m);
    }

    public void RemoveMechanism(MechanismBase m)
    {
        mechanisms.Remove(m);
    }

    /// <summary>
    /// 还原机制
    /// </summary>
    public void Revert()
    {
        // Walks from last to first, so mechanisms are undone in the opposite order to the one they
        // were added in.
        for (int i = mechanisms.Count - 1; i >= 0 ; i-- )
        {
            mechanisms[i].Revert();
        }
    }

    /// <summary>
    /// 第一个机制
    /// </summary>
    /// <returns></returns>
    public MechanismBase First()
    {
        return mechanisms.FirstOrDefault();
    }

    public MechanismBase Last()
    {
        return mechanisms.LastOrDefault();
    }

    /// <summary>
    /// 组合机制使用结束链过程来触发
    /// </summary>
    public bool IsOver
    {
        get
        {
            // An empty group is never over, so in Skill.ReciveMessage the message chain stops at
            // it instead of moving past it.
            if (mechanisms.Count <= 0)
            {
                //不建议没有任何机制的技能
                return false;
            }
            return mechanisms.All(m=>m.IsOver);
        }
    }

    /// <summary>
    /// 清空群组机制
    /// </summary>
    public void Clear()
    {
        mechanisms.Clear();
    }


    #region IGameMessageReceiver Implementation
    public void ReciveMessage(IMessage message)
    {
        //正常过程 串行
        foreach(var item in mechanisms)
        {
            // Every mechanism gets the message, including ones already over; the group itself does
            // no filtering.
            item.ReciveMessage(message);
        }
    }
    #endregion


    #region IFixedUpdate Implementation
    public void OnFixedUpdate(uint deltaTime)
    {
        foreach(var item in mechanisms)
        {
            item.OnFixedUpdate(deltaTime);
        }
    }
    #endregion

}
