using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The parameter widget (key C): lists my current config values, one "key = value" line each, in
/// its ParasText, each time it is shown. Refresh rewrites the list, e.g. after a GW_ShowAttributes
/// panel inside it closes.
/// </summary>
public class GW_ParasArea : GlobalWidgetBase
{
    private Text parasText;

    public override bool Actived
    {
        get { return base.Actived; }
        set
        {
            base.Actived = value;
            if (value)
            {
                Refresh();
            }
        }
    }

    public override void Intial(params object[] paras)
    {
        base.Intial();
        parasText = transform.FindChildRecursive("ParasText").GetComponent<Text>();
        Refresh();
    }

    public void Refresh()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var para in GameConfigurations.Instance.GetMyParameters().OrderBy(p => p.Key))
        {
            sb.AppendLine(para.Key + " = " + para.Value);
        }
        parasText.text = sb.ToString();
    }
}
