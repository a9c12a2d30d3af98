/*
 * Loads the skill enhancement sheet and builds one SkillLevel per data row, keeping the skill id,
 * level and fans required for that level.
 */
using UnityEngine;
using System;
using System.Data;
using System.Collections.Generic;

/// <summary>
/// 技能强化类
/// </summary>
public class SkillLevel
{
    public int skillID;   //技能ID
    public int skillLevel;//技能等级
    public float param1;  //参数
    public float param2;
    public float param3;
    public string valueList;
    public int fansNeeded;    //强化需要消耗的粉丝 
    public System.Data.DataSet skillEnhancementData;
    public List<SkillLevel> skillLevelList;
    private static string skillEnhancementPath = "DataDesign/Skill_Enhancement";
    public SkillLevel()
    {
    }

    public void ReadSkillLevel()
    {
        skillLevelList = new List<SkillLevel>();
        skillEnhancementData = ReadExcel.GameReadExcel (skillEnhancementPath);
		// i holds the row count and j starts at 1, so row 0 of the first table is never parsed.
		for (int i = skillEnhancementData.Tables [0].Rows.Count, j = 1; j < i; j++) 
		{
			SkillLevel skilllevel = new SkillLevel ();
			skilllevel.skillID = int.Parse (skillEnhancementData.Tables [0].Rows [j] [0].ToString ().Trim ());
			skilllevel.skillLevel = int.Parse (skillEnhancementData.Tables [0].Rows [j] [1].ToString ().Trim ());
			// Column 12 holds the fans cost; a blank or non-numeric cell makes int.Parse throw and
			// stops the whole load.
			skilllevel.fansNeeded = int.Parse (skillEnhancementData.Tables [0].Rows [j] [12].ToString ().Trim ());
			skillLevelList.Add (skilllevel);
		}
    }
}
