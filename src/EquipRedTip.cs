/*
 * Keeps the ids of equipment and facades that should show a red dot, mirrored in RedTip.txt under
 * the persistent data path. Instance creates the single object lazily and loads the file once, and
 * every change rewrites the whole file. ClickedEquip and AddNewEquipId also broadcast
 * MsgRedTipUpdate so that views can refresh. The HaveNew queries split ids at
 * EquipManager.facadeStart: lower ids are looked up as equipment and higher ones as facades.
 */
using System.Text;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SelveNo;

public class EquipRedTip
{
    static EquipRedTip instance;
    /// <summary>
    /// Pending ids in insertion order. The list can hold duplicates when they are added through
    /// AddNewEquipIds.
    /// </summary>
    List<uint> ids = new List<uint>();
    /// <summary>
    /// 清除红点缓存
    /// </summary>
    public void Clear()
    {
        Debug.Log("red tip cleared!");
        ids.Clear();
        if (!File.Exists(path))
        {
            return;
        }
        File.Delete(path);
    }
    /// <summary>
    /// The file holds one line of ids joined by ';', so "12;40;7" gives ids 12, 40 and 7. An empty
    /// first line leaves the list empty, and a non-numeric entry makes uint.Parse throw.
    /// </summary>
    void LoadNewEquipData()
    {
        if (!File.Exists(path))
        {
            return;
        }
        using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
        {
            string v = sr.ReadLine();
            if (v == null || v.Length <= 0)
                return;
            var strs = v.Split(';');
            for (int i = 0; i < strs.Length; i++)
            {
                ids.Add(uint.Parse(strs[i]));
            }
            sr.Close();
        }
    }
    /// <summary>
    /// 点击装备，并更新界面
    /// </summary>
    public void ClickedEquip(uint id)
    {
        // Remove drops only the first matching id. An id that is not in the list still causes a
        // save and a broadcast.
        ids.Remove(id);
        SaveNewEquipData();
        var msg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgRedTipUpdate);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
    }
    public void AddNewEquipIds(uint[] equipIds)
    {
        // Appends the ids without checking for duplicates and sends no update message.
        ids.AddRange(equipIds);
        SaveNewEquipData();
    }
    /// <summary>
    /// 更新红点数据
    /// </summary>
    public void AddNewEquipId(uint equipId)
    {
        // Duplicate ids are ignored, so nothing is saved or broadcast for them.
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] == equipId)
                return;
        }
        ids.Add(equipId);
        SaveNewEquipData();
        var msg = new SelveNo.ClientInnerMsg(OPCODE_GAME.MsgRedTipUpdate);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(msg);
    }
    void SaveNewEquipData()
    {
        // The old file is deleted first because FileMode.CreateNew fails when the file already
        // exists.
        if (File.Exists(path))
        {
            File.Delete(path);
        }
        using (FileStream fs = new FileStream(path, FileMode.CreateNew))
        {
            var builder = new StringBuilder();
            for (int i = 0; i < ids.Count; i++)
            {
                // The last id gets no trailing ';', which matches the split in LoadNewEquipData.
                if (i < ids.Count - 1)
                {
                    builder.Append(ids[i].ToString()).Append(";");
                }
                else
                {
                    builder.Append(ids[i].ToString());
                }
            }
            var data = Encoding.UTF8.GetBytes(builder.ToString());
            fs.Write(data, 0, data.Length);
            fs.Flush();
            fs.Close();
        }
    }
    static string path = Application.persistentDataPath + "/RedTip.txt";
    public bool HaveNewEquip()
    {
        if (ids.Count > 0)
        {
            return true;
        }
        return false;
    }
    public bool HaveNewEquip(uint id)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            if(id == ids[i])
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 部位还有类型都满足显示红点要求
    /// </summary>
    public bool HaveNewEquip(HomeType type, FacadePart part)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            // Ids above facadeStart are facades and are not passed to GetEquipment.
            if (ids[i] > EquipManager.facadeStart)
                continue;
            Equipment e = EquipManager.Instance.GetEquipment(ids[i]);
            if (e.type == type && e.part == part)
            {
                return true;
            }
        }
        return false;
    }
    public bool HaveNewEquip(HomeType type)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] > EquipManager.facadeStart)
                continue;
            Equipment e = EquipManager.Instance.GetEquipment(ids[i]);
            if (e.type == type)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 检查 部位Panel 的按钮是否应该有红点
    /// </summary>
    public bool HaveNewFacade(FacadePart part)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] < EquipManager.facadeStart)
                continue;
            var f = EquipManager.Instance.GetFacade(ids[i]);
            // Only the first entry returned by GetFacade decides the slot.
            if (f[0].part == part)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 检查 HomePanel.EquipButton 是否应该有红点
    /// </summary>
    public bool HaveNewFacade()
    {
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] > EquipManager.facadeStart)
                return true;
        }
        return false;
    }

    public static EquipRedTip Instance
    {
        get
        {
            // The first access builds the instance and reads the file, and later accesses reuse
            // it.
            if (instance == null)
            {
                instance = new EquipRedTip();
                instance.LoadNewEquipData();
            }
            return instance;
        }
    }
}
