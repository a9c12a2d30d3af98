/*
 * Runs a Lua text resource that defines a function returning a key/value table, and keeps two
 * working parameter sets, "my" and "opp", each with a base copy that the revert methods restore.
 * LoadConfigFile fills my_Parameters and both base sets from the script; opp_Parameters stays
 * empty until a revert, SetOppConfigs or an opp setter fills it. The Change methods rebuild the
 * script with current values, insert extra Lua lines before its return, re-run it and raise events
 * for changed keys. GetAllItems parses the same resource line by line into ConfigItem records that
 * serve as the template for rebuilding and saving.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using XLua;

public class GameConfigurations
{
    //LUA配置文件
    readonly string CONFIGS_FILE_Assets = "Assets/Resources/GameConfigurations.txt";

    /// <summary>
    /// Resource name passed to ResourceManager both for executing the script and for parsing it
    /// into ConfigItem lines.
    /// </summary>
    public readonly string CONFIGS_FILE_ANDROID = "GameConfigurations";

    /// <summary>
    /// Raw table from the last load; the RevertToGlobal methods copy from it, and it is null before
    /// any load.
    /// </summary>
    private Dictionary<string, object> globalParamaters;

    /// <summary>
    /// Working values read by the getters and written by the setters; the base dictionaries below
    /// hold what RevertMyConfigToBase and RevertOppConfigToBase copy back.
    /// </summary>
    private Dictionary<string, object> my_Parameters = new Dictionary<string, object>();

    private Dictionary<string, object> myBaseParameters = new Dictionary<string, object>();

    private Dictionary<string, object> opp_Parameters = new Dictionary<string, object>();

    private Dictionary<string, object> oppBaseParameters = new Dictionary<string, object>();

    /// <summary>
    /// Raised only by ChangeMyConfig, for keys that are new or whose value differs under
    /// object.Equals; the Set methods and reverts raise nothing.
    /// </summary>
    public event Action<String, object> OnMyConfigChanged;

    public event Action<String, object> OnOppConfigChanged;

    /// <summary>
    /// Name of the Lua global function called after each DoString to obtain the parameter table.
    /// </summary>
    const string CONFIGS_FUNCTION = "GetGameConfigurations";

    // 该文件的头部(一般都为consts)
    string configHeader = string.Empty;

    // 该文件的尾部
    string configTail = string.Empty;

    private static GameConfigurations instance;

    private LuaEnv luaenv;

    /// <summary>
    /// Parsed template cached by GetAllItems; GenerateLuaByDic writes new values into these same
    /// objects, so a Value left by one generation can carry into the next.
    /// </summary>
    List<ConfigItem> items;

    public GameConfigurations()
    {
        // Each instance owns one Lua state, released in Dispose; the loaded script and every
        // regenerated script run in it, so a later DoString redefines the same global function.
        luaenv = new LuaEnv();
    }

    public static GameConfigurations Instance
    {
        get
        {
            // Creation and first load happen together on first access, so callers of Instance see
            // my_Parameters filled from the resource.
            if (instance == null)
            {
                instance = new GameConfigurations();
                instance.LoadConfigFile();
            }

            return instance;
        }
    }

    /// <summary>
    /// Reloads from the resource when my_Parameters is empty, for example after SetMyConfigs with
    /// an empty dictionary.
    /// </summary>
    private void CheckParameters()
    {
        if (my_Parameters.Count == 0)
        {
            LoadConfigFile();
        }
    }

    //加载配置表 
    public void LoadConfigFile()
    {
        // Repeated calls re-run the script and merge into my_Parameters: returned keys are
        // overwritten, other keys stay, and both base sets are then reset to copies of the merged
        // result, earlier changes included.
        ReadConfigFromResources(CONFIGS_FILE_ANDROID, CONFIGS_FUNCTION);
    }


    private bool ReadConfigFromResources(string filePath, string funtionName = CONFIGS_FUNCTION)
    {

        string lua = ResourceManager.Instance.Load<TextAsset>(filePath).text;

        luaenv.DoString(lua);

        // XLua binds the Lua function to the GetGameConfigurations delegate; calling it converts
        // the returned table to a Dictionary<string, object>.
        var returnPara = luaenv.Global.Get<GetGameConfigurations>(funtionName);

        globalParamaters = returnPara();


        foreach (var item in globalParamaters)
        {
            if (my_Parameters.ContainsKey(item.Key))
            {
                my_Parameters[item.Key] = item.Value;
            }
            else
            {
                my_Parameters.Add(item.Key, item.Value);
            }
        }


        // New dictionaries, so later writes to my_Parameters leave the bases intact; the opp base
        // starts from the same values as my.
        myBaseParameters = new Dictionary<string, object>(my_Parameters);

        oppBaseParameters = new Dictionary<string, object>(my_Parameters);


        return true;
    }


    /// <summary>
    /// Replaces the dictionary object, so a reference obtained earlier from GetMyParameters still
    /// points at the old values.
    /// </summary>
    public void RevertMyConfigToBase()
    {
        my_Parameters =
            new Dictionary<string, object>(myBaseParameters);

        CheckError();
    }

    private void CheckError()
    {
    }

    public void RevertOppConfigToBase()
    {
        opp_Parameters =
            new Dictionary<string, object>(oppBaseParameters);
    }

    #region Set Config
    //更改参数
    public void ChangeMyConfig(string parasExpression, string funtionName = CONFIGS_FUNCTION)
    {
        // Only CRLF separates lines, so an expression using bare LF stays one line; empty lines
        // are dropped.
        string[] lines = parasExpression.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        // Rebuilds the script from the template with the current my values and places the
        // expression lines before each template line containing "return", so they run after the
        // assignments above it and can override them.
        string lua = GenerateLuaByDic(my_Parameters, lines);

        luaenv.DoString(lua);

        var returnPara = luaenv.Global.Get<GetGameConfigurations>(funtionName);

        // The re-run yields the full table, not just changed keys; keys absent from it are never
        // removed from my_Parameters.
        var parameters = returnPara();

        foreach (var item in parameters)
        {



            if (my_Parameters.ContainsKey(item.Key))
            {
                // Compared before the overwrite: re-running with the same value, e.g. 10 again,
                // stores it but raises no event.
                bool changed = !object.Equals(my_Parameters[item.Key], item.Value);
                my_Parameters[item.Key] = item.Value;

                if (changed)
                {
                    if (OnMyConfigChanged != null)
                    {
                        OnMyConfigChanged(item.Key, item.Value);
                    }
                }
            }
            else
            {
                my_Parameters.Add(item.Key, item.Value);

                if (OnMyConfigChanged != null)
                {
                    OnMyConfigChanged(item.Key, item.Value);
                }
            }
        }

        CheckError();
    }

    //更改参数
    public void ChangeOppConfig(string parasExpression, string funtionName = CONFIGS_FUNCTION)
    {
        string[] lines = parasExpression.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        // Uses opp_Parameters as the value source; template keys missing from it log an error and
        // keep whatever Value the shared ConfigItem last held.
        string lua = GenerateLuaByDic(opp_Parameters, lines);

        luaenv.DoString(lua);

        var returnPara = luaenv.Global.Get<GetGameConfigurations>(funtionName);

        var parameters = returnPara();

        foreach (var item in parameters)
        {



            if (opp_Parameters.ContainsKey(item.Key))
            {
                bool changed = !object.Equals(opp_Parameters[item.Key], item.Value);
                opp_Parameters[item.Key] = item.Value;

                if (changed)
                {
                    if (OnOppConfigChanged != null)
                    {
                        OnOppConfigChanged(item.Key, item.Value);
                    }
                }
            }
            else
            {
                opp_Parameters.Add(item.Key, item.Value);

                if (OnOppConfigChanged != null)
                {
                    OnOppConfigChanged(item.Key, item.Value);
                }
            }
        }

        CheckError();
    }

    #endregion

    #region Get Config

    //获取参数
    public T GetMyConfig<T>(string key)
    {
        // Missing keys and failed conversions both return default(T), so a stored zero and an
        // absent key look alike. Convert.ChangeType does the conversion: a stored 3.7 read as int
        // gives 4, while a stored "abc" read as int throws FormatException inside and yields 0.
        if (!my_Parameters.ContainsKey(key))
            return default(T);
        else
        {
            var r = my_Parameters[key];
            try
            {
                return (T)Convert.ChangeType(my_Parameters[key], typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    /// <summary>
    /// Same lookup and conversion rules as GetMyConfig, applied to opp_Parameters.
    /// </summary>
    public T GetOppConfig<T>(string key)
    {
        if (!opp_Parameters.ContainsKey(key))
            return default(T);
        else
        {
            var r = opp_Parameters[key];
            try
            {
                return (T)Convert.ChangeType(opp_Parameters[key], typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    //获取参数
    public T GetMyBaseConfig<T>(string key)
    {
        if (!myBaseParameters.ContainsKey(key))
            return default(T);
        else
        {
            var r = myBaseParameters[key];

            try
            {
                return (T)Convert.ChangeType(myBaseParameters[key], typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    public T GetOppBaseConfig<T>(string key)
    {
        if (!oppBaseParameters.ContainsKey(key))
            return default(T);
        else
        {
            var r = oppBaseParameters[key];

            try
            {
                return (T)Convert.ChangeType(oppBaseParameters[key], typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }


    #endregion



    #region   Set Game Paramater

    /// <summary>
    /// Adds or replaces without raising OnMyConfigChanged and without touching the base, so
    /// RevertMyConfigToBase undoes it.
    /// </summary>
    public void SetMyConfig(string key, object o)
    {
        my_Parameters[key] = o;
        CheckError();
    }

    //protect from game set config,always could revert to base.
    public void SetMyBaseConfig(string key, object o)
    {
        // Writing both sets makes the value survive RevertMyConfigToBase; RevertMyConfigToGlobal
        // still discards it.
        myBaseParameters[key] = o;
        my_Parameters[key] = o;

        CheckError();
    }


    public void SetOppConfig(string key, object o)
    {
        opp_Parameters[key] = o;
    }

    //protect from game set config,always could revert to base.
    public void SetOppBaseConfig(string key, object o)
    {
        oppBaseParameters[key] = o;
        opp_Parameters[key] = o;
    }

    #endregion


    /// <summary>
    /// Replaces the working set with a copy of newConfigs; the base set is untouched and no events
    /// are raised.
    /// </summary>
    public void SetMyConfigs(Dictionary<string, object> newConfigs)
    {
        my_Parameters = new Dictionary<string, object>(newConfigs);
    }

    public void SetOppConfigs(Dictionary<string, object> newConfigs)
    {
        opp_Parameters = new Dictionary<string, object>(newConfigs);

    }

    /// <summary>
    /// Returns the live dictionary, so caller mutations change what the getters see until the
    /// dictionary is replaced.
    /// </summary>
    public Dictionary<string, object> GetMyParameters()
    {
        return my_Parameters;
    }

    public Dictionary<string, object> GetOppParameters()
    {
        return opp_Parameters;
    }



    #region 生成Lua数据



    //根据一个ConfigItem List生成Lua字符串
    private string GenerateLuaByConfigs(List<ConfigItem> configs)
    {

        StringBuilder stb = new StringBuilder();

        foreach (var config in configs)
        {
            stb.AppendLine(config.ToString());
        }

        return stb.ToString();
    }

    //根据参数字典生成Lua字符串
    private string GenerateLuaByDic(Dictionary<string, object> paraDic, string[] appendLines = null)
    {
        // Uses the cached template, so edits to the resource after the first parse are not picked
        // up.
        items = GetAllItems();

        StringBuilder stb = new StringBuilder();

        foreach (var item in items)
        {
            if (item.IsValidKey)
            {
                try
                {
                    // Strings are wrapped in double quotes without escaping, e.g. abc becomes
                    // "abc"; bools are spelled out because bool.ToString gives True, which Lua
                    // would read as a global name; other values use ToString, e.g. 12 becomes 12.
                    if (paraDic[item.Key] is string)
                    {
                        item.Value = "\"" + paraDic[item.Key].ToString() + "\"";
                    }
                    else if (paraDic[item.Key] is bool)
                    {
                        item.Value = (bool)paraDic[item.Key] ? "true" : "false";
                    }
                    else
                    {
                        item.Value = paraDic[item.Key].ToString();
                    }
                }
                catch (Exception)
                {
                    // A template key absent from paraDic throws KeyNotFoundException above; the
                    // item keeps its previous Value and generation continues.
                    Debug.LogError("key:" + item.Key + " analyze error");
                }
            }

            // The extra lines go before any item whose text contains "return", even if that word
            // is only in a comment line.
            if (item.Content.Contains("return") && appendLines != null)
            {
                foreach (var item1 in appendLines)
                {
                    stb.AppendLine(item1);
                }
            }

            // Key lines are rewritten in the ConfigItem format with tabs, other lines are copied
            // as read; blank lines dropped while parsing do not come back.
            stb.AppendLine(item.ToString());
        }

        return stb.ToString();
    }
    #endregion

    #region 操作文件

    public IEnumerable<string> GetSectionAllKeys(string sectionName)
    {
        // Section header lines and plain lines of the section match too, and their Key is null.
        return GetSectionAllConfig(sectionName).Select(c => c.Key);
    }

    public IEnumerable<ConfigItem> GetSectionAllConfig(string sectionName)
    {
        var configs = GetAllItems();
        // Deferred until enumerated; every item has a non-null SectionName, so Equals never runs
        // on null.
        return configs.Where(c => (c.SectionName.Equals(sectionName)));
    }

    public void ClearMySection(string sectionName)
    {
        var keys = GetSectionAllKeys(sectionName);
        foreach (var key in keys)
        {
            // Skips header and non-key lines, whose Key is null.
            if (string.IsNullOrEmpty(key))
            {
                continue;
            }
            // An empty string, which GenerateLuaByDic later writes as "" in Lua.
            SetMyConfig(key, string.Empty);
        }
    }

    public void ClearOppSection(string sectionName)
    {
        var keys = GetSectionAllKeys(sectionName);
        foreach (var key in keys)
        {
            if (string.IsNullOrEmpty(key))
            {
                continue;
            }
            SetOppConfig(key, string.Empty);
        }
    }

    //存储文件
    public void SaveMyConfig()
    {
        // Regenerates without extra lines and overwrites the file; SaveOppConifg writes the same
        // path, so the last save wins.
        var file = GenerateLuaByDic(my_Parameters);

        File.WriteAllText(CONFIGS_FILE_Assets, file);
    }

    public void SaveOppConifg()
    {
        var file = GenerateLuaByDic(opp_Parameters);

        File.WriteAllText(CONFIGS_FILE_Assets, file);
    }

    public void Dispose()
    {
        if (luaenv != null)
        {
            // Only the Lua state is released; the static instance still refers to this object
            // afterwards.
            luaenv.Dispose();
        }
    }

    #endregion

    public List<ConfigItem> GetAllItems()
    {
        // Parsed once per instance; later calls return the same list with its mutated values.
        if (items != null)
        {
            return items;
        }

        items = new List<ConfigItem>();

        //正则表达式解析{代码分解 p[pValueName]=number}
        Regex reg = new Regex("(p\\[\"(.+?)\"\\]\\s*=)\\s*(.+)?(--.*)");

        string lua =  ResourceManager.Instance.Load<TextAsset>(CONFIGS_FILE_ANDROID).text;

        // Only CRLF counts as a line break, so a resource with LF endings parses as one line;
        // blank lines never become items.
        string[] lines = lua.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var line in lines)
        {

            ConfigItem configItem = new ConfigItem();

            // Content keeps the line as read; only conLine gets the " --" suffix for matching.
            var conLine = line;

            configItem.Content = conLine;

            // The pattern needs a "--" comment, so lines without one get an empty one; a bare
            // "--" is later stored as no comment.
            if (!conLine.Contains("--"))
            {
                conLine += " --";
            }

            Match m = reg.Match(conLine);

            if (m.Success)
            {
                configItem.IsValidKey = true;

                var key = m.Groups[2].Value.Trim();
                var value = (m.Groups[3].Value).Trim();
                var comment = m.Groups[4].Value == "--" ? String.Empty : m.Groups[4].Value;


                configItem.Key = key;
                configItem.Value = value;
                configItem.Comment = comment;

                // A key belongs to the nearest section header above it, or to none before the
                // first header.
                var keySection = items.FindLast(c => c.IsSection);
                configItem.SectionName = keySection != null ? keySection.SectionName : String.Empty;
            }
            else
            {
                configItem.IsValidKey = false;

                // Headers look like --[Movement], giving section Movement; --[[ and --[= open Lua
                // long comments and are excluded.
                if (line.Trim().StartsWith("--[") && !line.Trim().StartsWith("--[[") && !line.Trim().StartsWith("--[="))
                {
                    configItem.IsSection = true;
                    var configNeed = line.Trim();

                    int left = configNeed.IndexOf("[");
                    int right = configNeed.IndexOf("]");
                    // Takes the text between the first [ and the first ]; a header without ] gives
                    // a negative length and Substring throws.
                    configItem.SectionName = configNeed.Substring(left + 1, right - left - 1);
                }
                else
                {

                    configItem.IsSection = false;


                    // Non-key lines also inherit the current section, which is why
                    // GetSectionAllKeys can return null keys.
                    var section = items.FindLast(c => c.IsSection);

                    if (section != null)
                    {
                        configItem.SectionName = section.SectionName;
                    }
                    else
                    {
                        configItem.SectionName = String.Empty;
                    }
                }
            }

            items.Add(configItem);
        }

        return items;
    }


    /// <summary>
    /// CSharpCallLua lets XLua bind a Lua function to this delegate type.
    /// </summary>
    [CSharpCallLua]
    public delegate Dictionary<string, object> GetGameConfigurations();

    public void RevertMyConfigToGlobal()
    {
        // Discards SetMyBaseConfig values and all working changes, restoring the table from the
        // last load; before any load globalParamaters is null and the Dictionary constructor
        // throws ArgumentNullException.
        myBaseParameters = new Dictionary<string, object>(globalParamaters);

        my_Parameters = new Dictionary<string, object>(myBaseParameters);


    }



    public void RevertOppConfigToGlobal()
    {
        oppBaseParameters = new Dictionary<string, object>(globalParamaters);


        opp_Parameters = new Dictionary<string, object>(oppBaseParameters);
    }
}

/// <summary>
/// One parsed line of the config: a key line with Key, Value and Comment, a section header, or
/// other text kept only in Content.
/// </summary>
public class ConfigItem
{
    //是否为有效key
    public Boolean IsValidKey { get; set; }

    //参数名
    public String Key { get; set; }

    //参数值
    public String Value { get; set; }

    //备注
    public String Comment { get; set; }

    //行内容
    public string Content { get; set; }

    //是否是标题
    public Boolean IsSection { get; set; }

    //参数所属块
    public String SectionName { get; set; }

    //重写ToString方法，将一个配置项转成字符串
    public override string ToString()
    {
        string strResult = String.Empty;

        if (!IsValidKey)
        {
            return Content;
        }

        // Example: Key Speed, Value 10, Comment --move gives a tab, p["Speed"]=10, a tab, then
        // --move; the original spacing around = is not kept.
        strResult = "\tp[\"" + Key + "\"]=" + Value + "\t" + Comment;

        return strResult;
    }
}
