/*
 * A configured skill runs its mechanism groups as a chain. UseSkill snapshots both sides' game
 * parameters, clears every mechanism's IsOver flag, sends a MsgUseSkill message into the chain and
 * plays a start effect. Messages go only to the first group that is not over, while fixed-update
 * ticks go to every group. Revert undoes the groups from last to first and then writes the
 * snapshots back, so it relies on UseSkill having run first.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using SelveNo;
using Google.Protobuf;

/// <summary>
/// 技能表
/// </summary>
public class Skill : IFixedUpdate, IGameMessageReceiver
{
    #region Data Configs

    /// <summary>
    /// id
    /// </summary>
    public int SkillID = 0;

    /// <summary>
    /// 名称
    /// </summary>
    string _nameId;

    /// <summary>
    /// 满级
    /// </summary>
    public int MaxLevel;
    
    /// <summary>
    /// 等级
    /// </summary>
    int skillLevel = 0;

    /// <summary>
    /// 主要是技能释放的顺序
    /// </summary>
    public int TriggerType;

    /// <summary>
    /// 技能属性 普通回合，技能回合、挂起回合
    /// </summary>
    public int TurnType = 0;
   
    /// <summary>
    /// 图标名称
    /// </summary>
    public string SkillIcon;

    /// <summary>
    /// 品质 0红 1黄 2蓝
    /// </summary>
    public int Quality = 0;

    /// <summary>
    /// 技能描述
    /// </summary>
    string _descId;

    /// <summary>
    /// 技能消耗激情
    /// </summary>
    public int PassionCost = 0;

    /// <summary>
    /// 有哪个几个机制参与技能
    /// </summary>
    public List<int> MechanismIds = new List<int>();

    /// <summary>
    /// 策划使用技能名称
    /// </summary>
    public string CName;

    public SkillUser SkillUser;

    #endregion

    /// <summary>
    /// 使用技能时的配置快照，用于还原
    /// </summary>
    Dictionary<string, object> myConfigSnapShoot;
    /// <summary>
    /// Filled in UseSkill and handed back to GameConfigurations in Revert.
    /// </summary>
    Dictionary<string, object> oppConfigSnapShoot;

    /// <summary>
    /// 配置servermessage表的参数
    /// </summary>
    Dictionary<string, object> myConfigs;
    Dictionary<string, object> oppConfigs;

    /// <summary>
    /// 机制表
    /// 跨度也可以是一个机制组合
    /// </summary>

    public List<MechanismGroup> MechanismGroups = new List<MechanismGroup>();

    #region Property

    public string SkillName
    {
        get
        {
            // The stored id is a TextManager key, not display text; an empty id returns an empty
            // string without a lookup.
            if (string.IsNullOrEmpty(_nameId))
            {
                return string.Empty;
            }

            return (string)Singleton<TextManager>.Instance[this._nameId];
        }
        set
        {
            _nameId = value;
        }
    }

    public int SkillLevel
    {
        set
        {
            // Out-of-range levels are pulled into 1..MaxLevel, e.g. with MaxLevel 5 a value of 9
            // becomes 5 and 0 becomes 1.
            skillLevel = Mathf.Clamp(value, 1, MaxLevel);
        }
        get
        {
            return skillLevel;
        }
    }

    public string Description
    {
        get
        {
            if (string.IsNullOrEmpty(_descId))
            {
                return string.Empty;
            }

            var result = (string)Singleton<TextManager>.Instance[this._descId];
            if (string.IsNullOrEmpty(result))
            {
                return result;
            }

            // Growth data for the current level fills the {0}..{4} placeholders, e.g. "Heals {0}"
            // with param1 30 gives "Heals 30"; without growth data the unformatted text is
            // returned.
            SkillGrowthData data = Singleton<SkillManager>.Instance.GetGrowthData(SkillID, SkillLevel);
            if (data == null)
            {
                return (string)Singleton<TextManager>.Instance[this._descId];
            }

            var tidyDescription = string.Format(result, data.param1, data.param2
                                    , data.param3, data.param4, data.param5);
            return tidyDescription; 
        }
        set
        {
            _descId = value;
        }
    }

    public SkillType SkillType
    {
        get
        {
            // TurnType 0, 1 and 2 map to common, shoot and keep skills; any other value gives
            // Unknow.
            if (TurnType == 0)
            {
                return SkillType.CommonSkill;
            }
            else if (TurnType == 1)
            {
                return SkillType.ShootSkill;
            }
            else if (TurnType == 2)
            {
                return SkillType.KeepSkill;
            }

            return SkillType.Unknow;
        }
    }

    public string getIconPath()
    {
        return "UI/AbilityIcons/" + SkillIcon;
    }

    public bool IsItemSKill
    {
        get 
        {
            // A skill without an icon counts as an item skill, and ApplyDefaultUseSkillEffect
            // plays no start effect for it.
            return string.IsNullOrEmpty(SkillIcon);
        }
    }

    #endregion

    public void UseSkill()
    {
        // New dictionaries are built, so adding or replacing entries in the live parameters later
        // does not change what Revert restores.
        myConfigSnapShoot = new Dictionary<string, object>(GameConfigurations.Instance.GetMyParameters());
        oppConfigSnapShoot = new Dictionary<string, object>(GameConfigurations.Instance.GetOppParameters());

        //重置所有阶段的机制
        InitialAllSKillMecahism();

        //先尝试触发技能
        ClientInnerMsg msg = new ClientInnerMsg(OPCODE_GAME.MsgUseSkill);
        // Must come after the reset above, otherwise groups finished in an earlier use would be
        // passed over and the message would land in a later group.
        ReciveMessage(msg);

        ApplyDefaultUseSkillEffect();
    }

    private void InitialAllSKillMecahism()
    {
        foreach (var item in MechanismGroups)
        {
            foreach (var mechanism in item.mechanisms)
            {
                // Clears the flag on every mechanism in every group, so the chain restarts at the
                // first group.
                mechanism.IsOver = false;
            }
        }

    }

    private void ApplyDefaultUseSkillEffect()
    {
        if (string.IsNullOrEmpty(SkillIcon))
        {
            return;
        }

        if (SkillUser == SkillUser.My)
        {
            Effects.Instance.Play(EffectID.Effect_StartSkill, Player.GetMyPlayer().transform.position);
        }
        else
        {
            Effects.Instance.Play(EffectID.Effect_StartSkill, Player.GetOppPlayer().transform.position);
        }
    }

    public void Revert()
    {
        // 机制互斥还原 从后往前恢复
        for (int i = MechanismGroups.Count - 1; i >= 0;i--)
        {
            // Groups are undone before parameters are restored, so the snapshot values replace
            // anything a group's Revert writes.
            MechanismGroups[i].Revert();
        }

        // 参数还原
        GameConfigurations.Instance.SetMyConfigs(myConfigSnapShoot);
        GameConfigurations.Instance.SetOppConfigs(oppConfigSnapShoot);
    }

    #region IFixedUpdate Impelemantation
    public void OnFixedUpdate(uint deltaTime)
    {
        foreach(var item in MechanismGroups)
        {
            item.OnFixedUpdate(deltaTime);
        }
    }
    #endregion

    #region IGameMessageReceiver Implementation
    public void ReciveMessage(IMessage message)
    {
        // Only the first group that is not over receives the message, after which the loop stops.
        // Example: with group A over and group B's first mechanism not over, B's first mechanism
        // gets a MsgUseSkill and the loop continues. Because B is then not over, B also receives
        // this message and the walk ends.
        for (int i = 0; i < MechanismGroups.Count; i++)
        {
            if (!MechanismGroups[i].IsOver)
            {
                MechanismGroups[i].ReciveMessage(message);
                break;
            }
            else
            {
                // When group i is over and the next group's first mechanism has not finished,
                // MsgUseSkill starts that group, which then receives this message too.
                if (i != MechanismGroups.Count - 1)
                {
                    // Only the next group's first mechanism is probed, and only when group i is
                    // not the last group.
                    var tried = MechanismGroups[i+1].First();
                    //试探一下
                    if (!tried.IsOver)
                    {
                        ClientInnerMsg msgSkill = new ClientInnerMsg(OPCODE_GAME.MsgUseSkill);
                        tried.ReciveMessage(msgSkill);
                    }
                }
                continue;
            }
        }
    }
    #endregion
}
