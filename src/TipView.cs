/*
 * Shows a reusable confirmation dialog whose title, message and button label are picked from
 * localized text according to the tip kind. Child controls are found by name once when the object
 * wakes. SetParams then sets the texts and rewires the confirm button. Confirming runs the given
 * action, refreshes the store menu for the given part and hides the dialog.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TipView : MonoBehaviour
{
    StoreView storeView;

    Text Title;

    Text Tip;

    Button Sure;

    Text ButtonText;

    Button Close;

    void Awake()
    {
        // Confirm later calls UpdataMenu on this store view, so a StoreView must already be in the
        // scene at wake-up.
        storeView = FindObjectOfType<StoreView>();
        Title = transform.FindChildRecursive("Title").GetComponent<Text>();
        Tip = transform.FindChildRecursive("Tip").GetComponent<Text>();
        Sure = transform.FindChildRecursive("ConfirmBtn").GetComponent<Button>();
        ButtonText = Sure.transform.FindChildRecursive("Text").GetComponent<Text>();
        Close = transform.FindChildRecursive("CloseButton").GetComponent<Button>();
        Close.onClick.AddListener(delegate { 
            transform.gameObject.SetActive(false);
        });
    }

    public void SetParams(TipType type,StorePart part, Action handler)
    {
        switch (type)
        {
            case TipType.Consumables:
                Title.gameObject.SetActive(false);
                Tip.text = Singleton<TextManager>.Instance["TXT_00286"];
                ButtonText.text = Singleton<TextManager>.Instance["TXT_00289"];
                break;
            case TipType.Refresh:
                // Re-enabled here because an earlier Consumables call may have hidden the title.
                Title.gameObject.SetActive(true);
                Title.text = Singleton<TextManager>.Instance["TXT_00287"];
                Tip.text = Singleton<TextManager>.Instance["TXT_00288"];
                ButtonText.text = Singleton<TextManager>.Instance["TXT_00290"];
                break;
        }

        // Clearing old listeners keeps repeated calls from stacking, so one press runs only the
        // latest handler.
        Sure.onClick.RemoveAllListeners();
        Sure.onClick.AddListener(delegate {
            switch (type)
            {
                case TipType.Consumables:
                    // A null handler skips both the action and the menu refresh, but the dialog
                    // still closes.
                    if (handler != null) {
                        handler();
                        storeView.UpdataMenu(part);
                    }
                    this.transform.gameObject.SetActive(false);
                    break;
                case TipType.Refresh:
                    if (handler != null)
                    {
                        handler();
                        storeView.UpdataMenu(part);
                    }
                    this.transform.gameObject.SetActive(false);
                    break;
            }
        });
    }
}
