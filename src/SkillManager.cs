/*
 * Loads skill definitions, effect mechanisms and per-level growth rows from spreadsheet data sets,
 * then applies and reverts skills as game messages arrive. Initial must read the three data sets
 * first, because the first CheckData call parses them through LoadAllSkillsFromExcel, guarded by
 * the static loaded flag. FindSkill builds allSkills and fills each skill's mechanism groups with
 * deep copies of prototypes. FindMechismByid creates those prototypes from the effect sheet on
 * first lookup. Used skills go into currentSkills, which receives every incoming message and
 * fixed-update tick until ReleaseSkill reverts and clears it. Lookups by id, and by id plus level,
 * build dictionaries the first time they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelveNo;
using Google.Protobuf;
using System.Linq;
using UnityEngine;

public class SkillManager : Singleton<SkillManager>, IGameMessageReceiver, IFixedUpdate
{


    /// <summary>
    /// Holds the same Skill objects stored in allSkills, not copies, so using one id again adds the
    /// same object twice and overwrites its level and user.
    /// </summary>
    public List<Skill> currentSkills = new List<Skill>();
    public List<Skill> allSkills;

    /// <summary>
    /// Static, so once set, no later CheckData call parses the sheets again.
    /// </summary>
    public static bool loaded = false;
    public static GameObject SkillRootGo;

    // for skill xlsx
    private static string skillPath = "DataDesign/Skill";
    public DataSet skillData; 
    // for skillinst.xlsx
    private static string skillEffectInstPath = "DataDesign/Skill_EffectInst";
    private DataSet skillEffectInstData;
    //for skill_enhacemtent.xlsx
    private static string skillEnhancementPath = "DataDesign/Skill_Enhancement";
    public DataSet skillEnhancementData;
    public List<SkillGrowthData> skillGrowthDatas;
    /// <summary>
    /// Built from skillGrowthDatas on the first GetGrowthData call. A duplicate id and level pair
    /// makes Dictionary.Add throw.
    /// </summary>
    private Dictionary<int, Dictionary<int, SkillGrowthData>> skillGrowthDatasDic;

    /// <summary>
    /// Built on the first GetSkillById call. A duplicate SkillID makes Dictionary.Add throw.
    /// </summary>
    private Dictionary<int, Skill> idToSkillDic;

    /// <summary>
    /// Item skills currently applied for each side, remembered so ApplyAllUseItems can revert them
    /// before applying the next items.
    /// </summary>
    private Skill myItemSKill = null;
    private Skill oppItemSkill = null;
    
    /// <summary>
    /// Prototype mechanisms keyed by effect id. Skills receive deep copies of these entries, never
    /// the entries themselves.
    /// </summary>
    private Dictionary<Int32, MechanismBase> Mt2MechaismMap = new Dictionary<Int32, MechanismBase>();
    public SkillManager()
    {
        allSkills = new List<Skill>();
    }

    /// <summary>
    /// Only the three listed skill types have localized text; any other value yields an empty
    /// string.
    /// </summary>
    public string getTurnTypeStr(SkillType type)
    {
        switch (type)
        {
            case SkillType.ShootSkill:
                return TextManager.Instance["TXT_00220"];
            case SkillType.KeepSkill:
                return TextManager.Instance["TXT_00221"];
            case SkillType.CommonSkill:
                return TextManager.Instance["TXT_00222"];
        }

        return string.Empty;
    }


    /// <summary>
    /// The data sets must be read before CheckData, because FindSkill and LoadSkillGrowthData read
    /// skillData and skillEnhancementData.
    /// </summary>
    public void Initial()
    {
        skillData = ReadExcel.GameReadExcel(skillPath);
        skillEffectInstData = ReadExcel.GameReadExcel(skillEffectInstPath);
        skillEnhancementData = ReadExcel.GameReadExcel(skillEnhancementPath);
        SkillRootGo = new GameObject("Skill");

        GameConfigurations.Instance.OnMyConfigChanged += Instance_OnMyConfigChanged;

        CheckData();
    }

    /// <summary>
    /// Only the PassionValue key is handled. DataCenter is written only when the value actually
    /// differs.
    /// </summary>
    private static void Instance_OnMyConfigChanged(string key, object value)
    {
        switch (key)
        {
            case "PassionValue":
                Int32 myPassion = GameConfigurations.Instance.GetMyConfig<Int32>("PassionValue");
                if (myPassion != DataCenter.Instance.MyPassion)
                {
                    DataCenter.Instance.MyPassion = myPassion;
                }
                break;
        }
    }

    private void CheckData()
    {

        if (!loaded)
        {
            LoadAllSkillsFromExcel();
        }
    }

    /// <summary>
    /// Linear search that takes the first skill with a matching ID. The skill is added to
    /// currentSkills before UseSkill runs. For an unknown ID nothing is added and null is returned.
    /// </summary>
    public Skill UseAbility(int ID, int level, SkillUser skillUser = SkillUser.MyPlayer)
    {
        CheckData();
        foreach (Skill skill in allSkills)
        {
            if (skill.SkillID == ID)
            {
                skill.SkillLevel = level;
                currentSkills.Add(skill);
                skill.SkillUser = skillUser;
                skill.UseSkill();
                return skill;
            }
        }
        return null;

    }

    /// <summary>
    /// Both steps go through the singleton instance. loaded is set only after both finish without
    /// throwing.
    /// </summary>
    public void LoadAllSkillsFromExcel()
    {
        Singleton<SkillManager>.Instance.FindSkill();
        LoadSkillGrowthData();
        loaded = true;
    }

    /// <summary>
    /// Example: rows (101, level 1) and (101, level 2) give skillGrowthDatasDic[101] = {1, 2}, so
    /// GetGrowthData(101, 3) returns null.
    /// </summary>
    public SkillGrowthData GetGrowthData(int skillId, int skillLevel)
    {
        CheckData();

        if (skillGrowthDatasDic == null)
        {
            skillGrowthDatasDic = new Dictionary<int, Dictionary<int, SkillGrowthData>>();
            foreach (SkillGrowthData sgd in skillGrowthDatas)
            {
                if (skillGrowthDatasDic.ContainsKey(sgd.id))
                {
                    skillGrowthDatasDic[sgd.id].Add(sgd.level, sgd);
                }
                else
                {
                    skillGrowthDatasDic.Add(sgd.id, new Dictionary<int, SkillGrowthData>());
                    skillGrowthDatasDic[sgd.id].Add(sgd.level, sgd);
                }
            }
        }


        if (skillGrowthDatasDic.ContainsKey(skillId) && skillGrowthDatasDic[skillId].ContainsKey(skillLevel))
        {
            return skillGrowthDatasDic[skillId][skillLevel];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Row 0 is a header. Column 0 is the id, column 2 the level, and columns 3 to 11 become param1
    /// to param9 as raw text; column 1 is not read.
    /// </summary>
    private void LoadSkillGrowthData()
    {
        skillGrowthDatas = new List<SkillGrowthData>();
        DataTable dataTable = skillEnhancementData.Tables[0];
        for (int i = 1; i < dataTable.Rows.Count; ++i)
        {
            SkillGrowthData sgd = new SkillGrowthData();
            // The id is parsed before the level check, so a row with an empty id throws
            // FormatException even when its level cell is empty.
            int id = int.Parse(dataTable.Rows[i][0].ToString());
            string levelText = dataTable.Rows[i][2].ToString();
            // Rows without a level are skipped rather than stored.
            if (string.IsNullOrEmpty(levelText))
            {
                continue;
            }
            int level = int.Parse(levelText);
            string param1 = dataTable.Rows[i][3].ToString();
            string param2 = dataTable.Rows[i][4].ToString();
            string param3 = dataTable.Rows[i][5].ToString();
            string param4 = dataTable.Rows[i][6].ToString();
            string param5 = dataTable.Rows[i][7].ToString();
            string param6 = dataTable.Rows[i][8].ToString();
            string param7 = dataTable.Rows[i][9].ToString();
            string param8 = dataTable.Rows[i][10].ToString();
            string param9 = dataTable.Rows[i][11].ToString();

            sgd.id = id;
            sgd.level = level;
            sgd.param1 = param1;
            sgd.param2 = param2;
            sgd.param3 = param3;
            sgd.param4 = param4;
            sgd.param5 = param5;
            sgd.param6 = param6;
            sgd.param7 = param7;
            sgd.param8 = param8;
            sgd.param9 = param9;

            skillGrowthDatas.Add(sgd);
        }
    }

    public Skill GetSkillById(int id)
    {
        CheckData();

        if (idToSkillDic == null)
        {
            idToSkillDic = new Dictionary<int, Skill>();
            foreach (Skill skill in allSkills)
            {
                idToSkillDic.Add(skill.SkillID, skill);
            }
        }

        Skill skill2 = null;
        // TryGetValue leaves skill2 null for an unknown id.
        idToSkillDic.TryGetValue(id, out skill2);
        return skill2;
    }

    public Skill this[int id]
    {
        get
        {
            return GetSkillById(id);
        }
    }

    /// <summary>
    /// Every active skill sees the message before the manager reacts to it, so on a round or end
    /// message each skill gets the message and is then reverted.
    /// </summary>
    public void ReciveMessage(IMessage message)
    {
        if (null != currentSkills)
        {
            currentSkills.ForEach((Skill v) =>
            {
                v.ReciveMessage(message);
            });
        }
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpUseSkill:
                UseSkillMsg msg = message as UseSkillMsg;
                // A skill id of 0 means no skill was used.
                if (msg.SkillId == 0)
                {
                    return;
                }
                // For a robot opponent, passion is deducted here for non-item skills. The id must
                // name a loaded skill, because the indexer result is dereferenced.
                if (Player.GetOppPlayer().Profile.BasicData.IsRobot && ! Singleton<SkillManager>.Instance[msg.SkillId].IsItemSKill)
                {
                    Singleton<DataCenter>.Instance.OppPassion -= Singleton<SkillManager>.Instance[msg.SkillId].PassionCost;
                }
                UseAbility(msg.SkillId, msg.SkillLevel, SkillUser.OppPlayer);
                break;
            case OPCODE_GAME.MsgPlayRoundAnimation:
                ReleaseSkill();
                break;
            case OPCODE_GAME.OpYouWin:
            case OPCODE_GAME.OpYouLost:
                // ReleaseSkill first restores the configs to base; the two calls below then
                // restore them to global.
                ReleaseSkill();
                GameConfigurations.Instance.RevertMyConfigToGlobal();
                GameConfigurations.Instance.RevertOppConfigToGlobal();
                break;
            case OPCODE_GAME.MsgUseItem:
                ApplyAllUseItems();
                break;
            case OPCODE_GAME.MsgDisconnected:
            case OPCODE_GAME.OpOppcancelgame:
                ReleaseSkill();
                break;
            case OPCODE_GAME.MsgGameServerConnectSucess:
                ReleaseSkill();
                break;
        }

    }

    /// <summary>
    /// Reverts and removes the previous item skills before applying new ones, so item effects do
    /// not stack across rounds. The item chosen depends on role: the ball item for a shooter and
    /// the glove item for a keeper. It is always applied at level 1.
    /// </summary>
    private void ApplyAllUseItems()
    {
        if (myItemSKill != null)
        {
            myItemSKill.Revert();
            currentSkills.Remove(myItemSKill);
        }
        if (oppItemSkill != null)
        {
            oppItemSkill.Revert();
            currentSkills.Remove(oppItemSkill);
        }

        Player player = Player.GetMyPlayer();
        if (player.IsShooter && ItemSelecter.Instance.GetMyBallItem != null)
        {
            Equipment item = ItemSelecter.Instance.GetMyBallItem;
            myItemSKill = UseAbility(item.abilityId, 1, SkillUser.MyPlayer);
        }
        if (player.IsKeeper && ItemSelecter.Instance.GetMyGloveItem != null)
        {
            Equipment item = ItemSelecter.Instance.GetMyGloveItem;
            myItemSKill = UseAbility(item.abilityId, 1, SkillUser.MyPlayer);
        }
        
        Player oppPlayer = Player.GetOppPlayer();
        if (oppPlayer.IsShooter && ItemSelecter.Instance.GetOppBallItem != null)
        {
            Equipment item = ItemSelecter.Instance.GetOppBallItem;
            oppItemSkill = UseAbility(item.abilityId, 1, SkillUser.OppPlayer);
        }
        if (oppPlayer.IsKeeper && ItemSelecter.Instance.GetOppGloveItem != null)
        {
            Equipment item = ItemSelecter.Instance.GetOppGloveItem;
            oppItemSkill = UseAbility(item.abilityId, 1, SkillUser.OppPlayer);
        }
    }

    /// <summary>
    /// Reverts every active skill, empties the list, and then resets both players' configs to base
    /// values.
    /// </summary>
    private void ReleaseSkill()
    {
        currentSkills.ForEach(delegate (Skill s)
        {
            s.Revert();
        });
        currentSkills.Clear();
        GameConfigurations.Instance.RevertMyConfigToBase();
        GameConfigurations.Instance.RevertOppConfigToBase();
    }

    /// <summary>
    /// Forwards the tick to active skills in the order they were used.
    /// </summary>
    public void OnFixedUpdate(uint deltaTime)
    {
        if (null != currentSkills)
        {
            foreach (var skill in currentSkills)
            {
                skill.OnFixedUpdate(deltaTime);
            }
        }
    }

    /// <summary>
    /// Maps column names from header row 0 to column positions. A header that is missing leaves its
    /// position at 0, so that field is read from the first column. SkillID, MaxLevel, TriggerType
    /// and TurnType must parse as integers, while a blank Quality or PassionCost becomes 0.
    /// </summary>
    public void FindSkill()  
	{  
		Int32 rowLen = skillData.Tables[0].Rows.Count;//包括了标题  
		DataTable dataTable = skillData.Tables[0];  
		DataRow dataRow = dataTable.Rows[0];

        Int32 SkillIDRow = 0;
        Int32 SkillNameRow = 0;
        Int32 MaxLevelRow = 0;
        Int32 TriggerTypeRow = 0;
        Int32 TurnTypeRow = 0;
        Int32 SkillIconRow = 0;
        Int32 QualityRow = 0;
        Int32 DescriptionRow = 0;
        Int32 PassionCostRow = 0;
        Int32 EffectInstIDRow = 0;
        Int32 CNNameRow = 0;


        for (Int32 k = 0; k < dataRow.ItemArray.Length; k++)
            switch (dataRow.ItemArray[k].ToString())
            {
                case "SkillID":
                    SkillIDRow = k;
                    break;
                case "SkillName":
                    SkillNameRow = k;
                    break;
                case "MaxLevel":
                    MaxLevelRow = k;
                    break;
                case "TriggerType":
                    TriggerTypeRow = k;
                    break;
                case "TurnType":
                    TurnTypeRow = k;
                    break;
                case "SkillIcon":
                    SkillIconRow = k;
                    break;
                case "Quality":
                    QualityRow = k;
                    break;
                case "Description":
                    DescriptionRow = k;
                    break;
                case "PassionCost":
                    PassionCostRow = k;
                    break;
                case "EffectInstID":
                    EffectInstIDRow = k;
                    break;
                case "CNName":
                    CNNameRow = k;
                    break;
        }
        DataTable dataRows = skillData.Tables[0];
		for (Int32 i = 1; i < rowLen; i++)  // 从第二行开始读取数据   
        {
            Skill skill = new Skill();
            skill.SkillID = Int32.Parse(dataRows.Rows[i][SkillIDRow].ToString().Trim());
            skill.SkillName = dataRows.Rows[i][SkillNameRow].ToString().Trim();
            skill.MaxLevel = Int32.Parse(dataRows.Rows[i][MaxLevelRow].ToString().Trim());
            skill.TriggerType = Int32.Parse(dataRows.Rows[i][TriggerTypeRow].ToString().Trim());
            skill.TurnType = Int32.Parse(dataRows.Rows[i][TurnTypeRow].ToString().Trim());
            skill.SkillIcon = dataRows.Rows[i][SkillIconRow].ToString().Trim();
            skill.CName = dataRows.Rows[i][CNNameRow].ToString().Trim();
            string qualityValue = dataRows.Rows[i][QualityRow].ToString().Trim();
            if (string.IsNullOrEmpty(qualityValue))
            {
                skill.Quality = 0;
            }
            else
            {
                skill.Quality = Int32.Parse(qualityValue);
            }
            
            skill.Description = dataRows.Rows[i][DescriptionRow].ToString().Trim();
            string passionCostValue = dataRows.Rows[i][PassionCostRow].ToString().Trim();
            if (string.IsNullOrEmpty(passionCostValue))
            {
                skill.PassionCost = 0;
            }
            else
            {
                skill.PassionCost = Int32.Parse(passionCostValue);
            }
            // EffectInstID lists groups separated by '>' and ids within a group separated by ',';
            // quotes are removed. For example, "1001,1002>1003" gives two groups, the first
            // holding 1001 and 1002 and the second holding 1003. An empty cell reaches
            // int.Parse("") and throws.
            string EffectInstIdStr = dataRows.Rows[i][EffectInstIDRow].ToString().Trim();
            string[] eInstGroupIDs = EffectInstIdStr.Split('>');
            for (Int32 j = 0; j < eInstGroupIDs.Length; j++)
            {
                MechanismGroup mg = new MechanismGroup();
                string groupInstId = eInstGroupIDs[j];
                groupInstId = groupInstId.Replace("\"", string.Empty);
                if (groupInstId.Contains(","))
                {
                    string[] mGroup = groupInstId.Split(new string[] { "," },
                                      StringSplitOptions.RemoveEmptyEntries);
                    int[] arr = mGroup.Select(int.Parse).ToArray();
                    foreach (var id in arr)
                    {
                        MechanismBase mechanism = FindMechismByid(id);
                        if(mechanism == null)
                        {
                            Debug.LogWarning(skill.SkillName + "  cant find mechism:" + id);
                            // In a comma list, an unknown id is only left out, and the group is
                            // still added.
                            continue;
                        }
                        // belongedSkill is set on the shared prototype right before copying, so
                        // each copy is taken with the current skill assigned.
                        mechanism.belongedSkill = skill;
                        mg.AddMechanism(mechanism.DeepCopy());

                    }
                }
                else
                {
                    int id = int.Parse(groupInstId);
                    MechanismBase mechanism = FindMechismByid(id);
                    if (mechanism == null)
                    {
                        Debug.LogWarning(skill.SkillName + "cant find mechism " + id );
                        // With a single id, an unknown id skips adding the whole group, so the
                        // skill ends up with one group fewer.
                        continue;
                    }
                    else
                    {
                        mechanism.belongedSkill = skill;
                        mg.AddMechanism(mechanism.DeepCopy());
                    }

                }

                skill.MechanismGroups.Add(mg);
            }
            Singleton<SkillManager>.Instance.allSkills.Add(skill);  
        }
        // After this the data set is disposed, so FindSkill can parse it only once.
        skillData.Dispose(); 
	}

    /// <summary>
    /// Reads the effect sheet from row 1 onward: column 0 is the id, column 3 the mechanism type,
    /// column 5 the trigger message and column 6 the expression.
    /// </summary>
    private void FillAllMechisms()
    {

        Int32 rowLen = skillEffectInstData.Tables[0].Rows.Count;//包括了标题  
        MechanismBase mechanismBase = null;
        for (Int32 i = 1; i < rowLen; i++)   
        {
            // Reset for every row, because a type with no case leaves it unassigned and the
            // previous row's object must not be stored again.
            mechanismBase = null;
            DataTable dataRows = skillEffectInstData.Tables[0];
            String MechismType = dataRows.Rows[i][3].ToString().Trim();
            String id = dataRows.Rows[i][0].ToString().Trim();
            String triggerMsg = dataRows.Rows[i][5].ToString().Trim();
            int type;
            bool succeed = Int32.TryParse(MechismType, out type);
            // A non-integer type is logged and the row is skipped. An integer type with no case
            // below is skipped without a log.
            if (!succeed)
            {
                Debug.LogWarning("skill_effectinst.xlsx  id:" + id + " format error");
                continue;
            }
            MechanismType mType = (MechanismType)(Int32.Parse(MechismType));
            String expression = dataRows.Rows[i][6].ToString().Trim();
            switch (mType)
            {
                case MechanismType.MUpdateSelfData:
                    MUpdateSelfData MUpdateSelfData = new MUpdateSelfData();
                    mechanismBase = MUpdateSelfData;
                    break;
                case MechanismType.MUpdateOPPData:
                    MUpdateOPPData MUpdateOPPData = new MUpdateOPPData();
                    mechanismBase = MUpdateOPPData;
                    break;
                case MechanismType.MAddObstacle:
                    MAddObstacle MAddObstacle = new MAddObstacle();
                    mechanismBase = MAddObstacle;
                    break;
                case MechanismType.MAddEffect:
                    MAddEffect3d MAddEffect = new MAddEffect3d();
                    mechanismBase = MAddEffect;
                    break;
                case MechanismType.MChangeModelProperties:
                    MChangeModelPropeties MChangeModelPropeties = new MChangeModelPropeties();
                    mechanismBase = MChangeModelPropeties;
                    break;
                case MechanismType.MThrowItem:
                    MThrowItem MThrowItem = new MThrowItem();
                    mechanismBase = MThrowItem;
                    break;
                case MechanismType.MScreenEffect:
                    MScreenEffect MScreenEffect = new MScreenEffect();
                    mechanismBase = MScreenEffect;
                    break;
                case MechanismType.MPlayAnimation:
                    MPlayAnimation MPlayAnimation = new MPlayAnimation();
                    mechanismBase = MPlayAnimation;
                    break;
                case MechanismType.MIgnoreCollider:
                    MIgroneCollider MIgnroneCollider = new MIgroneCollider();
                    mechanismBase = MIgnroneCollider;
                    break;
                case MechanismType.MPlaysound:
                    MPlaySound MPlaySound = new MPlaySound();
                    mechanismBase = MPlaySound;
                    break;
                case MechanismType.MTimeScale:
                    MTimeScale MTimeScale = new MTimeScale();
                    mechanismBase = MTimeScale;
                    break;
                case MechanismType.MChangeBallAcc:
                    MChangeBallAcc MChangeBallAcce = new MChangeBallAcc();
                    mechanismBase = MChangeBallAcce;
                    break;
                case MechanismType.MStopEffect:
                    MStopEffect3d MStopEffect = new MStopEffect3d();
                    mechanismBase = MStopEffect;
                    break;
                default:
                    break;
              }

            if (mechanismBase != null)
            {
                mechanismBase.Expression = expression;
                mechanismBase.Id = Int32.Parse(id);
                // A duplicate id makes Add throw.
                Mt2MechaismMap.Add(mechanismBase.Id, mechanismBase);
                mechanismBase.MechiaismType = mType;
                // A blank trigger defaults to MsgUseSkill. Otherwise the text must be an exact
                // OPCODE_GAME name, or Enum.Parse throws.
                if (String.IsNullOrEmpty(triggerMsg))
                {
                    mechanismBase.TriggerMsg = OPCODE_GAME.MsgUseSkill;
                } else
                {
                    mechanismBase.TriggerMsg = (OPCODE_GAME)Enum.Parse(typeof(OPCODE_GAME), triggerMsg);
                }
            }
    }
    }

    public MechanismBase FindMechismByid(int id)
    {
        // The map is filled only while it is empty, so a sheet that yields no mechanisms is read
        // again on every lookup.
        if (Mt2MechaismMap.Count == 0)
        {
            FillAllMechisms();
        }
        MechanismBase mb = null;
        Mt2MechaismMap.TryGetValue(id, out mb);
        return mb;
    }
}

/// <summary>
/// One growth row per skill id and level. The param fields keep the raw cell text for other code to
/// interpret.
/// </summary>
public class SkillGrowthData
{
    public int id;
    public int level;
    public string param1;
    public string param2;
    public string param3;
    public string param4;
    public string param5;
    public string param6;
    public string param7;
    public string param8;
    public string param9;
}
