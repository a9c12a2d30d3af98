/*
 * Two-state selection marker that shows either its Seleted or its NoSeleted child image, with
 * optional sprites replacing theirs.
 */
using UnityEngine;
using UnityEngine.UI;

public class VC_Toggle : ViewComponetBase
{
    public Sprite seletedSprite;
    public Sprite noSeltedSprite;
    private Image noSeleted;
    private Image seleted;

    /// <summary>
    /// Must run before Toggle is set, since the setter uses the images found here; a sprite left
    /// unassigned keeps the prefab's own.
    /// </summary>
    public override void Intial(params object[] paras)
    {
        base.Intial(new object[0]);
        this.noSeleted = base.transform.FindChildRecursive("NoSeleted", false).GetComponent<Image>();
        this.seleted = base.transform.FindChildRecursive("Seleted", false).GetComponent<Image>();
        if (this.seletedSprite != null)
        {
            this.seleted.sprite = this.seletedSprite;
        }
        if (this.noSeltedSprite != null)
        {
            this.noSeleted.sprite = this.noSeltedSprite;
        }
    }

    public bool Toggle
    {
        // Write-only: true shows the selected image and hides the other, false does the reverse.
        set
        {
            if (value)
            {
                this.seleted.gameObject.SetActive(true);
                this.noSeleted.gameObject.SetActive(false);
            }
            else
            {
                this.seleted.gameObject.SetActive(false);
                this.noSeleted.gameObject.SetActive(true);
            }
        }
    }
}
