/*
 * Toggles a "bg" panel from a single button. The button's label is the only state: "Open" means
 * the panel is hidden. Closing the panel refreshes the parent GW_ParasArea, and the A key does the
 * same as a click.
 */
using UnityEngine;
using UnityEngine.UI;

public class GW_ShowAttributes : GlobalWidgetBase {
    private Button open;

    private Text buttonText;

    private Transform bg;

    private GW_ParasArea paraArea;

    public override void Intial(params object[] paras) {
        base.Intial(new object[0]);
        open = CoordinateSysExt.FindChildRecursive(transform,"Open",false).GetComponent<Button>();
        buttonText = open.GetComponentInChildren<Text>(true);
        paraArea = GetComponentInParent<GW_ParasArea>();

        bg = CoordinateSysExt.FindChildRecursive(transform, "bg", false);
        // Derives the initial panel visibility from the label, so the label and panel agree from
        // setup onward.
        if (buttonText.text == "Open") {
            bg.gameObject.SetActive(false);
        } else {
            bg.gameObject.SetActive(true);
        }
        open.onClick.AddListener(OnClick);
    }

    void OnClick() {
        if (buttonText.text == "Open") {
            bg.gameObject.SetActive(true);
            buttonText.text = "Close";
            // Moves the button last among its siblings so it draws above the shown panel.
            open.transform.SetAsLastSibling();
        } else {
            if(paraArea == null)
            {
                // The parent lookup is retried here because it may have returned null during
                // Intial.
                paraArea = GetComponentInParent<GW_ParasArea>();
            }
            bg.gameObject.SetActive(false);
            buttonText.text = "Open";
            paraArea.Refresh();
        }
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.A)) {
            OnClick();
        }
    }
}
