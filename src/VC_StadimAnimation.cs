/*
 * Drives one page of a horizontal stadium carousel from its on-screen x position each frame.
 * Initial caches the child elements, sets localized texts and reads the page index from the "ID"
 * text. Later calls to Initial only re-read that index. Update projects the page through the UI
 * camera and, near the centre, shows its entry in VC_StadiumView.pageAllList with either the enter
 * button or the locked state. Elsewhere RevertToNormalState hides those. Scale and mask darkness
 * grow with distance from the centre.
 */
using UnityEngine;
using UnityEngine.UI;

public class VC_StadimAnimation : MonoBase
{
    Vector2 screenCenter;
    Vector2 left;
    Vector2 right;
    RectTransform myRect;
    Camera uicamrea;
    RectTransform matchFeeImage;
    Text id;
    int index;
    Button enterBtn;
    Text enterText;
    Text unlockTipText;
    RectTransform fansIsNotEnough;
    Image maskImage;
    Image locks;
    bool initial;

    public VC_StadimAnimation()
    {}

    public void Initial()
	{
	    // Once initialised, a repeat call only refreshes the index, for example after the ID text
	    // changes.
	    if (initial)
	    {
	        id = CoordinateSysExt.FindChildRecursive(transform, "ID").GetComponent<Text>();
	        index = int.Parse(id.text);
	        return;
	    }
        id = CoordinateSysExt.FindChildRecursive(transform, "ID").GetComponent<Text>();
        matchFeeImage = CoordinateSysExt.FindChildRecursive(transform, "MatchFeeImage").GetComponent<RectTransform>();

	    enterBtn = CoordinateSysExt.FindChildRecursive(transform, "Enter").GetComponent<Button>();
	    enterText = CoordinateSysExt.FindChildRecursive(enterBtn.transform, "text").GetComponent<Text>();
	    enterText.text = (string)Singleton<TextManager>.Instance["TXT_00228"];

	    fansIsNotEnough = CoordinateSysExt.FindChildRecursive(transform, "FansIsNotEnough").GetComponent<RectTransform>();
	    unlockTipText = CoordinateSysExt.FindChildRecursive(fansIsNotEnough, "Text").GetComponent<Text>();
	    unlockTipText.text = (string)Singleton<TextManager>.Instance["TXT_00229"];

        // Reference points for a 1200-pixel-wide screen: left is 200, centre 600 and right 1000.
        screenCenter = new Vector2(Screen.width/2.0f, Screen.height/2.0f);
        myRect = GetComponent<RectTransform>();
        left = new Vector2(Screen.width/6.0f, Screen.height/2.0f);
        right = new Vector2(Screen.width*5.0f/6, Screen.height/2.0f);

	    maskImage = CoordinateSysExt.FindChildRecursive(transform, "MaskImage").GetComponent<Image>();
	    maskImage.gameObject.SetActive(true);
	    locks = CoordinateSysExt.FindChildRecursive(transform, "Lock").GetComponent<Image>();

	    uicamrea = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);

	    index = int.Parse(id.text);
	    initial = true;
	}

    void Update()
    {
        if (!initial)
        {
            return;
        }
        OnRenderUpdate();
        var screenPos = uicamrea.WorldToScreenPoint(transform.position);

        // The focus band lies halfway between centre and each side point, so on a 1200-wide screen
        // it is 400 < x < 800.
        if (screenPos.x > ((left.x + screenCenter.x)/2) && screenPos.x < ((right.x + screenCenter.x)/2))
        {
	        // Index 0 has no pageAllList entry. Index n uses element n - 1.
	        if (index!=0)
	        {
                VC_StadiumView.pageAllList[index - 1].gameObject.SetActive(true);
                // Pages at or beyond VC_StadiumView.max show the lock and the fans-not-enough tip
                // instead of the enter button.
                if (index >= VC_StadiumView.max)
	            {
	                enterBtn.gameObject.SetActive(false);
	                matchFeeImage.gameObject.SetActive(false);
	                locks.gameObject.SetActive(true);
                    fansIsNotEnough.gameObject.SetActive(true);
	            }
	            else
	            {
	                enterBtn.gameObject.SetActive(true);
	                matchFeeImage.gameObject.SetActive(true);
                    fansIsNotEnough.gameObject.SetActive(false);
                }
	        }
        }
        else
        {
            RevertToNormalState();
        }
        float lerp = 0f;
        if (screenPos.x > screenCenter.x)
        {
            // lerp is 0 at the centre and 1 at the side point, and it exceeds 1 beyond that. At x
            // = 800 on a 1200 screen, lerp = 200/400 = 0.5.
            lerp = (screenPos.x - screenCenter.x)/(right.x - screenCenter.x);
        }
        else
        {
            lerp = (screenCenter.x - screenPos.x)/(screenCenter.x - left.x);
        }

        // With lerp 0.5 the scale is 0.9 and the mask alpha is 0.25. With lerp 1 they are 0.8 and
        // 0.5.
        transform.localScale = Vector3.one*(1 - lerp*0.2f);

        float maskAlpha = 1f*(1 - lerp*0.5f);
        maskImage.color = new Color(0, 0, 0, 1 - maskAlpha);


        int edgeWidth = Screen.width/7;

        // Pages near the left edge or past the right edge get a fixed mask alpha in place of the
        // computed one.
        if (screenPos.x < edgeWidth || screenPos.x > Screen.width)
        {
            maskImage.color = new Color(0, 0, 0, 0.52156862745098039215686274509804f);
        }
    }


    void RevertToNormalState()
    {
        // Each element is hidden only if currently active, which avoids repeated SetActive calls
        // every frame.
        if (index != 0 && VC_StadiumView.pageAllList[index - 1].gameObject.activeSelf)
        {
            VC_StadiumView.pageAllList[index - 1].gameObject.SetActive(false);
        }
        if (matchFeeImage.gameObject.activeSelf)
        {
            matchFeeImage.gameObject.SetActive(false);
        }
        if (enterBtn.gameObject.activeSelf)
        {
            enterBtn.gameObject.SetActive(false);
        }
        if (fansIsNotEnough.gameObject.activeSelf)
        {
            fansIsNotEnough.gameObject.SetActive(false);
        }
    }
}
