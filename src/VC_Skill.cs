/*
 * Builds the skill button row from the player's ability levels and turns button clicks into
 * ability uses. Intial collects id-to-level pairs into skillsInfo, or a fixed test set when the
 * TestSkill config flag is on. LoadSkills then instantiates one button prefab per usable skill and
 * wires its click to ClickBtn. ClickBtn disables the button, dispatches a local MsgSkillUsed
 * message, calls SkillManager.UseAbility and sends a UseSkillMsg over the network, in that order.
 * ReciveMessage greys out buttons the player can no longer afford and shows or hides the panel,
 * and OnLeave destroys the created buttons. The static dropDwonCurrentVal carries the last used
 * level into the next instance's dropdown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Google.Protobuf;
using SelveNo;
using DG.Tweening;
using System;

public class VC_Skill : ViewComponetBase
{
    Dictionary<int, int> skillsInfo;
    Transform skillsParent;
    Dropdown dropDown;
    bool testSkill;
    /// <summary>
    /// Maps each created button to its Skill so passion changes can be checked against each skill's
    /// PassionCost.
    /// </summary>
    Dictionary<Button, Skill> skillBtnDic = new Dictionary<Button, Skill>();
    List<GameObject> allSkillGo = new List<GameObject>();
    public List<Vector3> playerWallPos = new List<Vector3>();
    /// <summary>
    /// Zero-based dropdown index, equal to the last used level minus one.
    /// </summary>
    public static int dropDwonCurrentVal = 0;
    
    public VC_Skill()
    { }

    /// <summary>
    /// In beginner mode the view reports that it needs no initialisation.
    /// </summary>
    public override bool NeedInitial
    {
        get
        {
            if (Singleton<Game>.Instance.IsBeginner)
            {
                return false;
            }
            return true;
        }
    }

    public override void Intial(params object[] paras)
    {
        base.Intial();
        gameObject.SetActive(true);
        skillsParent = CoordinateSysExt.FindChildRecursive(transform, "Skills");

        Transform skillLevel = CoordinateSysExt.FindChildRecursive(transform, "SkillLevel");
        // Test mode uses a fixed skill list, ignores passion cost, labels buttons with skill names
        // and takes the level from the dropdown.
        testSkill = GameConfigurations.Instance.GetMyConfig<bool>("TestSkill");
        if (skillLevel != null)
        {
            dropDown = skillLevel.GetComponent<Dropdown>();
        }
        else
        {
            dropDown = null;
        }

        if (dropDown != null)
        {
            // Restores the level chosen last time, so level 3 used before reopens with index 2
            // selected.
            dropDown.value = dropDwonCurrentVal;
        }

        skillsInfo = new Dictionary<int, int>();
        var abilityInfos = Singleton<DataCenter>.Instance.MyAttributes.Abilitys;
        if (abilityInfos != null)
        {
            // If an ability id appears twice, the later entry's level overwrites the earlier one.
            foreach (var info in abilityInfos)
            {
                if (skillsInfo.ContainsKey((int)info.Id))
                {
                    skillsInfo[(int)info.Id] = (int)info.Lv;
                }
                else
                {
                    skillsInfo.Add((int)info.Id, (int)info.Lv);
                }
            }
        }

        if (skillsInfo.Count <= 0)
        {
            Debug.Log("dont have any skill");
        }

        if (testSkill)
        {
            // Server levels are discarded. Every id from 1 to 33 not in removeId gets level 4,
            // which leaves 27 skills because the list holds 6 distinct ids.
            skillsInfo.Clear();
            List<int> removeId = new List<int>();
            removeId.Add(14);
            removeId.Add(15);
            removeId.Add(17);
            removeId.Add(14);
            removeId.Add(28);
            removeId.Add(30);
            removeId.Add(32);
            for (int i = 1; i <= 33; i++)
            {
                if (removeId.Contains(i))
                {
                    continue;
                }
                skillsInfo.Add(i, 4);
            }
        }

        LoadSkills();
    }

    void LoadSkills()
    {
        skillBtnDic.Clear();
        foreach (KeyValuePair<int, int> info in skillsInfo)
        {
            // Skills at level 0 or below are not shown.
            if (info.Value <= 0)
            {
                continue;
            }

            int turnType = 0;
            string url = "UI/AbilityIcons/";
            int passionCost = 0;
            Skill le = Singleton<SkillManager>.Instance.GetSkillById(info.Key);
            // Outside test mode, a skill without an icon gets no button.
            if (string.IsNullOrEmpty(le.SkillIcon) && !testSkill)
            {
                continue;
            }

            // NEW GENERATE SKILL
            GameObject go = GameObject.Instantiate(ResourceManager.Instance.Load<GameObject>("UIPrefab/ViewComponet/VC_SkillButton"),
                skillsParent);
            go.gameObject.SetActive(true);

            var oldPos = go.transform.localPosition;
            // Resets the local z to 0 so the button lies in the plane of skillsParent.
            go.transform.localPosition = new Vector3(oldPos.x, oldPos.y, 0);
            allSkillGo.Add(go);

            Button btn = go.GetComponentInChildren<Button>();
            Image btnIcon = btn.GetComponentInChildren<Image>();

            Skill skill = null;
            // Finds the matching definition for its icon path, turn type and cost. skill stays
            // null if no definition matches.
            foreach (var aSkill in Singleton<SkillManager>.Instance.allSkills)
            {
                if (aSkill.SkillID == info.Key)
                {
                    skill = aSkill;
                    url += aSkill.SkillIcon;
                    turnType = aSkill.TurnType;
                    passionCost = aSkill.PassionCost;
                    if (testSkill)
                    {
                        btn.GetComponentInChildren<Text>().text = aSkill.CName;
                    }
                }
            }
            btnIcon.sprite = Singleton<SpritePool>.Instance.GetSprite(url);

            // An unaffordable skill keeps a disabled button with no listener. An affordable one
            // gets a click handler and its AbilityEnabled particle is restarted by Stop then Play.
            if (Singleton<DataCenter>.Instance.MyPassion < passionCost && !testSkill)
            {
                btn.interactable = false;
            }
            else
            {
                btn.onClick.AddListener(() =>
                {
                    ClickBtn(btn, info.Key, info.Value);
                });
                Transform effect = btn.transform.Find("AbilityEnabled");
                effect.gameObject.SetActive(true);
                var partSys = effect.GetComponent<ParticleSystem>();
                effect.gameObject.SetActive(true);
                partSys.Stop();
                partSys.Play();
            }

            if (testSkill)
            {
                // Test mode replaces the normal handler. The level is the dropdown index plus one,
                // so index 2 uses level 3.
                btn.onClick.RemoveAllListeners();
                if (dropDown != null)
                {
                    btn.onClick.AddListener(() =>
                       {
                           ClickBtn(btn, info.Key, dropDown.value + 1);
                       });
                }
                else
                {
                    btn.onClick.AddListener(() =>
                      {
                          ClickBtn(btn, info.Key, info.Value);
                      });
                }
            }

            // Turn type 2 is shown only to the keeper and turn type 1 only to the other role.
            // Hidden buttons still go into skillBtnDic.
            if ((!Player.GetMyPlayer().IsKeeper && turnType == 2) || (Player.GetMyPlayer().IsKeeper && turnType == 1))
            {
                go.SetActive(false);
            }
            skillBtnDic.Add(btn, skill);
        }
    }

    void ClickBtn(Button btn, int id, int level)
    {
        // Stored so the next Intial presets the dropdown to this level.
        dropDwonCurrentVal = level - 1;
        Singleton<SoundsManger>.Instance.Play(SoundID.UseAbility);
        // Each button is single use: no shown code makes it interactable again.
        btn.interactable = false;
        SendLocalSkillUsedMsg(id, level);
        Singleton<SkillManager>.Instance.UseAbility(id, level);
        SendUseSkillMsg(id, level);
    }

    static void SendLocalSkillUsedMsg(int id, int level)
    {
        //抛一个本地消息, 准备给UI的相关处理
        ClientInnerMsg localMsg = new ClientInnerMsg(OPCODE_GAME.MsgSkillUsed);
        localMsg.Put("SkillId", id);
        localMsg.Put("SkillLevel", level);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(localMsg);
    }

    void SendUseSkillMsg(int id, int level)
    {
        //抛一个网络消息, 用于两端同步
        UseSkillMsg msg = new UseSkillMsg();
        msg.SkillId = id;
        msg.SkillLevel = level;
        Singleton<Game>.Instance.SendExternalMsg(msg);
        Debug.Log("send useSkillMsg");
    }

    public override void ReciveMessage(IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgPassionChanged:
                if (testSkill)
                {
                    return;
                }

                // This only disables buttons. A passion increase does not re-enable them.
                foreach (var pair in skillBtnDic)
                {
                    if (Singleton<DataCenter>.Instance.MyPassion < pair.Value.PassionCost)
                    {
                        pair.Key.interactable = false;
                    }
                }
                break;

            case OPCODE_GAME.MsgHideSkill:
                // The message must be a ClientInnerMsg that carries a bool under "hide".
                ClientInnerMsg msg = message as ClientInnerMsg;
                var hide = msg.Get<bool>("hide");
                if (hide)
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    gameObject.SetActive(true);
                }
                break;

            case OPCODE_GAME.MsgShooterStartRun:
                this.gameObject.SetActive(false);
                break;
        }
    }

    public override void OnLeave()
    {
        base.OnLeave();
        // skillBtnDic is not cleared here. LoadSkills clears it on the next build.
        allSkillGo.ForEach(s =>
       {
           Destroy(s);
       });
        allSkillGo.Clear();
    }
}
