/// <summary>
/// Holds one localized text entry: an ID, its text variants, a length limit and a TextType. The
/// string and string[] conversions, the indexer and ToString all treat a null or empty Text array
/// as empty, so callers get empty strings instead of nulls.
/// </summary>
public enum TextType
{
    None,
    Text,
    Icon,
}

public class MtfText
{
    public MtfText(){}
    public MtfText(string id, string[] text, int lengthLimit, TextType textType)
    {
        ID = id;
        Text = text;
        LengthLimit = lengthLimit;
        TextType = textType;
    }

	public string ID
    {
        get;
        set; 
    }

	public string[] Text
    {
        get;
        set; 
    }

	public int LengthLimit
    {
        get;
        set; 
    }

	public TextType TextType
    {
        get;
        set; 
    }

	public static implicit operator string(MtfText text)
    {
        if(text.Text == null || text.Text.Length == 0)
        {
            return string.Empty;
        }
        return text.Text[0];
    }

	/// <summary>
	/// With no variants this returns the shared four-element array of empty strings, so code that
	/// reads positions 0 to 3 still gets values.
	/// </summary>
	public static implicit operator string[](MtfText text)
    {
        if(text.Text == null || text.Text.Length == 0)
        {
            return dummyStrs;
        }
        return text.Text;
    }

	public string this[int id]
    {
        get
        {
            if(Text == null || Text.Length == 0)
        {
            return string.Empty;
            }
            return Text[id];
        }
    }

    public override string ToString()
    {
        if(Text == null || Text.Length == 0)
        {
            return string.Empty;
        }
        return Text[0];
    }

    private static string[] dummyStrs = new string[4]{string.Empty, string.Empty, string.Empty, string.Empty};
}
