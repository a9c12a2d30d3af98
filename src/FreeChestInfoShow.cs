/*
 * Shows the free chest popup. ToNoChest and ToOverChest set its state and a time-bearing
 * description, and Init lazily resolves the widgets and the chest name once. onSecondTick
 * refreshes the text only in the NO_CHEST state while the popup is showing. The button closes the
 * container in either state.
 */
using UnityEngine;
using UnityEngine.UI;
using Code.Limbo.Network.Module.Item;

public class FreeChestInfoShow : BaseChestInfoShow
{
    /// <summary>
    /// The localized template is formatted with the time, and the result is written to the
    /// description text.
    /// </summary>
    private string noChestDescStr(string time)
    {
        return string.Format((string)TextManager.Instance["TXT_00114"], time);
    }
    private string okStr
    {
        get
        {
            return (string)TextManager.Instance["TXT_00116"];
        }
    }

    private Transform operateTF;
    private Button operateButton;
    private Text operateText;
    private Text nameText;
    private Text descriptionText;
    private Image iconImage;
    private VC_FreeChest.State state;
    /// <summary>
    /// Makes Init a one-time step, so the listener is added once and the name is set from getFreeId
    /// only on the first call.
    /// </summary>
    private bool inited = false;

    private void Init()
    {
        if (inited == false)
        {
            inited = true;
            operateTF = transform.FindChildRecursive("OperateButton");
            operateText = operateTF.GetComponentInChildren<Text>();
            operateText.text = okStr;
            operateButton = operateTF.GetComponent<Button>();
            operateButton.onClick.AddListener(onOperateClick);
            nameText = transform.FindNextLayerChild("ChestNameText").GetComponent<Text>();
            nameText.text = ChestManager.Instance.getChestName(ChestManager.Instance.getFreeId());
            descriptionText = transform.FindNextLayerChild("DescriptionText").GetComponent<Text>();
            iconImage = transform.FindChildRecursive("ChestIconImage").GetComponentInChildren<Image>();
        }
    }
    private void onOperateClick()
    {
        switch (state)
        {
            // OVER falls through to NO_CHEST, so both states close the container; any other state
            // ignores the click.
            case VC_FreeChest.State.OVER:
                //  目前的状态是进度条已经到终点了  关闭弹窗就好了
            case VC_FreeChest.State.NO_CHEST:
                chestInfoShow.Close();
                break;
        }
    }
    public void onSecondTick(string time)
    {
        // 如果自己就是还没有显示的状态，那么就不用更新了
        if (showing == false)
        {
            return;
        }
        switch (state)
        {
            case VC_FreeChest.State.NO_CHEST:
                descriptionText.text = noChestDescStr(time);
                // The localized text holds literal backslash-n sequences, which are turned into
                // real line breaks here.
                descriptionText.text = descriptionText.text.Replace("\\n", "\n");
                break;

        }
    }

    public override void Show()
    {
        base.Show();
    }

    public void ToNoChest(string time)
    {
        Init();
        state = VC_FreeChest.State.NO_CHEST;
        descriptionText.text = noChestDescStr(time);
        descriptionText.text = descriptionText.text.Replace("\\n", "\n");
    }
    public void ToOverChest(string time)
    {
        Init();
        state = VC_FreeChest.State.OVER;
        descriptionText.text = noChestDescStr(time);
        descriptionText.text = descriptionText.text.Replace("\\n", "\n");
    }
}
