/*
 * Loads the MTF sheet into a dictionary of MtfText entries keyed by ID and serves them through an
 * indexer. Initial must run before lookups. An unknown ID returns a shared empty entry whose text
 * converts to an empty string.
 */
using System;
using System.Collections.Generic;
using SelveNo;
using System.Data;


public class TextManager : Singleton<TextManager>
{

    private static TextManager instance;

    private const string excelName = "DataDesign/MTF"; 

    //ID, UITEXT, LENGTH_LIM, TYPE

    private Dictionary<string, MtfText> hintTexts = new Dictionary<string, MtfText>();

    private MtfText dumyHintText = new MtfText();
    public void Initial()
    {
        LoadAllHintTexts();
    } 

    // LENGTH_LIMIT:限制字符串截取长度
    // TYPE: text 默认为显示文字  Icon: 代表图片
    private void LoadAllHintTexts()
    {
        DataSet ds = ReadExcel.GameReadExcel(excelName);
        DataTable db = ds.Tables[0]; 
        // Row 0 is skipped, and the columns are ID, text, length limit and type. int.Parse throws
        // on a non-numeric limit, and Enum.Parse is case-sensitive here, so the type must match an
        // enum name such as Text or Icon exactly.
        for (int i = 1; i < db.Rows.Count; i++)
        {
            var id = db.Rows[i][0].ToString().Trim();
            var strUIText = db.Rows[i][1].ToString().Trim();
            var strLengthLimit = db.Rows[i][2].ToString().Trim();
            var LengthLimit = string.IsNullOrEmpty(strLengthLimit) ? 0 : int.Parse(strLengthLimit);
            var strTextType = db.Rows[i][3].ToString().Trim();
            TextType hintType = TextType.None;
            if(!string.IsNullOrEmpty(strTextType))
            {
                hintType = (TextType)Enum.Parse(typeof(TextType), strTextType);
			}
            string[] text = null;;
            if(string.IsNullOrEmpty(strUIText))
            {
                text = new string[] {string.Empty};
			}
            else
            {
                // Variants are split on '|' with empty pieces dropped, so "a||b" gives two
                // variants and "|" gives none.
                text = strUIText.Split(new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries);
            }
            var tex = new MtfText(id, text, LengthLimit, hintType);
            if(!hintTexts.ContainsKey(id))
            {
                hintTexts.Add(id, tex);
            }
            else
            {
                // A repeated ID keeps the entry from its last row.
                hintTexts[id] = tex;
            }
        }
    }

	public MtfText this[string id]
    {
        get
        {
            if(hintTexts.ContainsKey(id))
            {
                return hintTexts[id];
            }
            else
            {
                return dumyHintText;
            }
        }
    }
}
