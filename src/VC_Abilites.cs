/*
 * Runs the abilities panel for four skills. On Intial it paints every skill slot as locked, using
 * SkillManager data. It then binds the four skill buttons and the back button, and finally
 * overlays the levels held in skillsInfo, the local map from skill id to level (0 to 5). A skill
 * button click sends a LearnSkillMsg asking for the next level. The server's OpLearnSkill reply
 * comes back through ReciveMessage and is stored in DataCenter; on success AllowLearnSkill updates
 * skillsInfo and the labels, and UpdateUI redraws. Both the send path and the receive path read
 * and write skillsInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SelveNo;

public class VC_Abilites : ViewComponetBase
{
    Button abilitiesBackBtn;

    /// <summary>
    /// skill1Btn 其他的按钮
    /// </summary>
    Button skill1Btn;
    Button skill2Btn;
    Button skill3Btn;
    Button skill4Btn;

    /// <summary>
    /// skillsInfo 存储技能Id以及技能Level的字典
    /// </summary>
    Dictionary<int, int> skillsInfo = new Dictionary<int, int>();

	#region ***   public method.


    /// <summary>
    /// The order matters: LoadSkillMsg first paints every slot as locked, and UpdateUI then
    /// repaints only the slots that have an entry in skillsInfo. On a fresh instance skillsInfo is
    /// empty, so UpdateUI returns at once and every slot stays locked.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial();

        this.transform.FindChildRecursive("AbilitiesBackButton").GetComponent<Button>().onClick.AddListener(OnBackButton);

        //加载技能信息
        LoadSkillMsg();
                
        SkillBtnIntial();

        UpdateUI();

    }

    /// <summary>
    /// Child objects are found by name with the 1-based slot number appended: slot 2 uses
    /// Description2, Icon2, Skill2Name, Skill2Level, fans2 and Skill2Button. The panel therefore
    /// needs one such set for each skill in allSkills and for each table row read below.
    /// </summary>
    public void LoadSkillMsg()
    {
        int i;
		List<Skill> allskills = Singleton<SkillManager>.Instance.allSkills;
        for (i = 1; i <= allskills.Count; i++)
        {
            // Slot i shows allSkills[i-1], and its icon is loaded from UI/Icons/ followed by that
            // skill's SkillIcon value.
            Skill skill = allskills[i-1];
            Text description = this.transform.FindChildRecursive("Description" + i).GetComponent<Text>();
            description.text = skill.Description;
            Image skillIcon = this.transform.FindChildRecursive("Icon" + i).GetComponent<Image>();
            string skillStrIcon =  "UI/Icons/";
            skillStrIcon +=skill.SkillIcon;
            skillIcon.sprite = ResourceManager.Instance.Load<Sprite>(skillStrIcon);
            Text skillName = this.transform.FindChildRecursive("Skill" + i + "Name").GetComponent<Text>();
            skillName.text = skill.SkillName;
            Text levelState = this.transform.FindChildRecursive("Skill" + i + "Level").GetComponent<Text>();
            // Each slot starts as locked, with a red fans label and the inactive button sprite;
            // UpdateUI or AllowLearnSkill later replace these for learned skills.
            levelState.text = "未解锁";
            Text fansState = this.transform.FindChildRecursive("fans" + i).GetComponent<Text>();
            fansState.color = Color.red; 
            Image skillButtonImage = this.transform.FindChildRecursive("Skill" + i + "Button").GetComponent<Image>();
            skillButtonImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Common/Button02_inactive");


		}

        // A second pass rewrites the same slots from the first table of skillData, using column 7
        // for the description, column 5 for the icon name and column 1 for the name. It starts at
        // row 1, so row 0 is never read, and with N rows it covers slots 1 to N-1, replacing what
        // the first loop wrote there.
        for (int j = 1, num = Singleton<SkillManager>.Instance.skillData.Tables[0].Rows.Count; j < num; j++)
        {

            Text description = this.transform.FindChildRecursive("Description" + j).GetComponent<Text>();
            string str = Singleton<SkillManager>.Instance.skillData.Tables[0].Rows[j][7].ToString();
            description.text = str;
            Image skillIcon = this.transform.FindChildRecursive("Icon" + j).GetComponent<Image>();
            string skillStrIcon = "UI/Icons/";
            skillStrIcon += Singleton<SkillManager>.Instance.skillData.Tables[0].Rows[j][5].ToString();
            skillIcon.sprite = ResourceManager.Instance.Load<Sprite>(skillStrIcon);
            Text skillName = this.transform.FindChildRecursive("Skill" + j + "Name").GetComponent<Text>();
            skillName.text = Singleton<SkillManager>.Instance.skillData.Tables[0].Rows[j][1].ToString();
            Text levelState = this.transform.FindChildRecursive("Skill" + j + "Level").GetComponent<Text>();
            levelState.text = "未解锁";
            Text fansState = this.transform.FindChildRecursive("fans" + j).GetComponent<Text>();
            fansState.color = Color.red;
            Image skillButtonImage = this.transform.FindChildRecursive("Skill" + j + "Button").GetComponent<Image>();
            skillButtonImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Common/Button02_inactive");

        }
    }

    /// <summary>
    /// Binds the four fixed slot buttons. Each lambda passes its own literal slot number, so slot
    /// numbers serve as the skill ids sent to the server and as the keys of skillsInfo.
    /// </summary>
    public void SkillBtnIntial()
    {
        skill1Btn = this.transform.FindChildRecursive("Skill1Button").GetComponent<Button>();
        skill2Btn = this.transform.FindChildRecursive("Skill2Button").GetComponent<Button>();
        skill3Btn = this.transform.FindChildRecursive("Skill3Button").GetComponent<Button>();
        skill4Btn = this.transform.FindChildRecursive("Skill4Button").GetComponent<Button>();

        skill1Btn.onClick.AddListener(() =>
                {
                    UpgradeOnClick(1);
                });
        skill2Btn.onClick.AddListener(() =>
                {
                    UpgradeOnClick(2);
                });
        skill3Btn.onClick.AddListener(() =>
                {
                    UpgradeOnClick(3);
                });
        skill4Btn.onClick.AddListener(() =>
                {
                    UpgradeOnClick(4);
                });
    }

    /// <summary>
    /// 向服务器发送升级技能等级信息
    /// </summary>
    private void UpgradeOnClick(uint id)
    {
		// The requested level is one above the locally known level, capped at 5: a stored 2 asks
		// for 3, and a stored 5 asks for 5 again.
		LearnSkillMsg learnSkillMsg = new LearnSkillMsg();
        learnSkillMsg.SkillId = id;

        // An id with no entry is first recorded at level 0, so the first click on a skill asks for
        // level 1, and UpdateUI treats that slot as known from then on.
        if (skillsInfo.Count == 0 || !skillsInfo.ContainsKey((int)learnSkillMsg.SkillId))
        {
            skillsInfo.Add((int)id, 0);
            Debug.LogWarning("skillsinfo count==0 or  dont contains skill earnSkillMsg.SkillId");
        }
        
		foreach (var item in skillsInfo)
		{
			if(item.Key==id)
            learnSkillMsg.SkillLevel = item.Value < 5 ?(uint) (item.Value + 1) :5;
		}
        
		
		Debug.Log("send learnSkillMsg");
        // Apart from that level-0 entry, skillsInfo is not advanced here; the level only moves
        // when the reply reaches AllowLearnSkill.
        Singleton<Game>.Instance.SendExternalMsg(learnSkillMsg);
    }

    
    /// <summary>
    /// Only the learn and load replies are handled; any other opcode does nothing beyond the base
    /// handling.
    /// </summary>
    public override void ReciveMessage(Google.Protobuf.IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpLearnSkill:
                {
                    LearnSkillMsg learnSkillMsg = message as SelveNo.LearnSkillMsg;
                    Singleton<DataCenter>.Instance.MyLearnSkillMsg = learnSkillMsg;
                    // The reply is stored in DataCenter before AllowLearnSkill runs, because that
                    // method and LearnSkillExp read State, SkillLevel and Error from DataCenter
                    // rather than from the argument.
                    AllowLearnSkill(Singleton<DataCenter>.Instance.MyLearnSkillMsg.SkillId);
                    UpdateUI();

                }
                break;
            case OPCODE_GAME.OpLoadSkills:
                {
                    LoadSkillMsg loadSkillMsg = message as SelveNo.LoadSkillMsg;
                    // The skill list reply is only stored; nothing on this panel is redrawn from
                    // it here.
                    Singleton<DataCenter>.Instance.MyLoadSkillMsg = loadSkillMsg;
                }
                break;
        }
    }

    //成功可学习该等级技能
    public void AllowLearnSkill(uint skillId)
    {//判断是否可以学习到对应等级技能
        // The unlock sound plays for every OpLearnSkill reply, failed ones included, because it
        // comes before the state check.
        Singleton<SoundsManger>.Instance.Play(SoundID.Unlockability);

        if (Singleton<DataCenter>.Instance.MyLearnSkillMsg.State == RESPONSE_STATES.ResponseSuccess)
        {
            Debug.Log("RESPONSE_STATES is ResponseSuccess");
			Text levelState = this.transform.FindChildRecursive("Skill" + skillId + "Level").GetComponent<Text>();
			levelState.text = "Lv." + Singleton<DataCenter>.Instance.MyLearnSkillMsg.SkillLevel;
			Text buttonState = this.transform.FindChildRecursive("Btn" + skillId + "Text").GetComponentInChildren<Text>();
			buttonState.text = "升级";
            // Looks up growth data for the level after the granted one; if such a level exists,
            // the fans label is coloured red.
            SkillGrowthData data = Singleton<SkillManager>.Instance.GetGrowthData((int)skillId, (int)Singleton<DataCenter>.Instance.MyLearnSkillMsg.SkillLevel + 1);
            if (data != null)
            {
                Text fansState = this.transform.FindChildRecursive("fans" + skillId).GetComponent<Text>();
                fansState.color = Color.red;
            }
			//添加本地保存
            if (skillsInfo.Count == 0 || !skillsInfo.ContainsKey((int)skillId))
            {
                // The granted level from the server is written into skillsInfo whether the id is
                // new or already present, so the next click asks for one level above it.
                SkillInfo istime = new SkillInfo();
                istime.SkillId = skillId;
                istime.SkillLevel = Singleton<DataCenter>.Instance.MyLearnSkillMsg.SkillLevel;
                skillsInfo.Add((int)istime.SkillId, (int)istime.SkillLevel);
            }
            else
            {
                skillsInfo[(int)skillId]=(int)Singleton<DataCenter>.Instance.MyLearnSkillMsg.SkillLevel;
                
            }
        }
        
        // LearnSkillExp runs for success and failure alike and only acts on ResponseFailed.
        LearnSkillExp();
    }


    /// <summary>
    /// Logs the reason a learn request was refused; other error codes and other states produce no
    /// output.
    /// </summary>
    private void LearnSkillExp()
    { 
        switch (Singleton<DataCenter>.Instance.MyLearnSkillMsg.State)
        {

            case RESPONSE_STATES.ResponseFailed:
                {
                    {
                        Debug.Log("RESPONSE_STATES is ResponseFailed");
                        switch (Singleton<DataCenter>.Instance.MyLearnSkillMsg.Error)
                        {
                            case E_LEARN_SKILL_ERROR.LseNotEnoughFans:
                                {
                                    Debug.Log("E_LEARN_SKILL_ERROR is LseNotEnoughFans");
                                }
                                break;
                            case E_LEARN_SKILL_ERROR.LseLevelIsWrong:
                                {
                                    Debug.Log("E_LEARN_SKILL_ERROR is LseLevelIsWrong");
                                }
                                break;
                        }
                    }
                }
                break;

        }
    }

    /// <summary>
    /// Redraws each slot that has a skillsInfo entry, using SkillManager's description as a format
    /// string filled with the nine growth parameters.
    /// </summary>
    public void UpdateUI()
    {
        if (skillsInfo.Count == 0)
        {
            return;
        }

        foreach(var num in skillsInfo)
        {
            
            
            Text fansState = this.transform.FindChildRecursive("fans" + num.Key).GetComponent<Text>();
            Text levelState = this.transform.FindChildRecursive("Skill" + num.Key + "Level").GetComponent<Text>();
            Text buttonState = this.transform.FindChildRecursive("Btn" + num.Key + "Text").GetComponentInChildren<Text>();
            Button skillBtn = this.transform.FindChildRecursive("Skill" + num.Key + "Button").GetComponent<Button>();
            Image skillImgBtn = this.transform.FindChildRecursive("Skill" + num.Key + "Button").GetComponent<Image>();
            Text skillDescription = this.transform.FindChildRecursive("Description" + num.Key).GetComponent<Text>();
            string str = Singleton<SkillManager>.Instance[num.Key].Description;
            // The description uses the current level's growth data; if that level has none, it
            // falls back to level 1's data. If data exists but the level is 0, the description is
            // left as LoadSkillMsg wrote it.
            SkillGrowthData dataTemp = Singleton<SkillManager>.Instance.GetGrowthData(num.Key, num.Value);
            if (dataTemp != null)
            {
                if (num.Value != 0)
                {
                    skillDescription.text = (string.Format(str, dataTemp.param1, dataTemp.param2, dataTemp.param3, dataTemp.param4, dataTemp.param5, dataTemp.param6, dataTemp.param7, dataTemp.param8, dataTemp.param9));
                }


            }
            else
            {
                SkillGrowthData data = Singleton<SkillManager>.Instance.GetGrowthData(num.Key, 1);
                skillDescription.text = (string.Format(str, data.param1, data.param2, data.param3, data.param4, data.param5, data.param6, data.param7, data.param8, data.param9));
            }

            
            
            // The next level is the current one plus one, except that 5 stays 5, so level 3 looks
            // up 4 and level 5 looks up 5.
            int level = num.Value < 5 ?  num.Value + 1 : num.Value ;

            SkillGrowthData skintencity = Singleton<SkillManager>.Instance.GetGrowthData(num.Key, level);

            // Without growth data for that level, this slot's level and button labels are not
            // updated and the loop moves on to the next skill.
            if (skintencity == null)
            {
                Debug.LogError("excel or server error");
                continue;
            }
            if (num.Value > 0 && num.Value < 5)
            {
                levelState.text = "Lv." + num.Value;
                buttonState.text = "升级";
            }
            else if (num.Value == 5)
            {
                levelState.text = "Lv." + num.Value;
                buttonState.text = "满级";
                // At level 5 the button switches to the active sprite and the fans label to a
                // fixed blue.
                skillImgBtn.sprite = ResourceManager.Instance.Load<Sprite>("UI/Common/Button02");
                fansState.color = new Color(19 / 255f, 89 / 255f, 156 / 255f, 1f);
            }
            else if (num.Value == 0)
            {
                levelState.text = "未解锁";
            }
        }
    }

    #endregion
    #region      public Callback.


    void OnBackButton()
    {
        // Returns to the main view, passing the four numbers to SwitchView as they stand.
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, 1, 2, 3, 4);
    }


    #endregion
}
