/*
 * Shows one attribute name above two horizontal bars, a right and a left, each filled to a
 * fraction of its own background width, with optional markers for a maximum and an increased
 * level. Init caches the named child objects and each background's width. Every SetValue overload
 * re-runs Init if it has not run yet, then clamps each fraction to 0..1 and turns it into a width.
 * The overloads differ only in how many layers they set: the value alone, the value plus the
 * maximum, or the value, maximum and increased level together.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class VC_AttributeContrast : MonoBehaviour {

    #region properties

    public bool showMax {
        get {
            return _showMax;
        }
        set {
            _showMax = value;
            // The maximum markers of both sides are toggled together, so setting this for one side
            // also shows or hides the other side's marker.
            rMaxRectTF.gameObject.SetActive (_showMax);
            lMaxRectTF.gameObject.SetActive (_showMax);
        }
    }

    public bool rShowIncreated {
        get {
            return r_showIncreated;
        }
        set {
            // This setter toggles the right side's increased marker; the left one keeps its own flag.
            r_showIncreated = value;
            rIncreasedRectTF.gameObject.SetActive (r_showIncreated);
            lIncreasedRectTF.gameObject.SetActive (l_showIncreated);
        }
    }

    public bool lShowIncreated {
        get {
            return l_showIncreated;
        }
        set {
            // Unlike rShowIncreated, this setter touches only the left marker.
            l_showIncreated = value;
            lIncreasedRectTF.gameObject.SetActive (l_showIncreated);
        }
    }

    #endregion properties

    private Text attrNameText;
    public const string ATTR_NAME = "AttributeName";
    private Text rValueText;
    private RectTransform rValueRectTF;
    private RectTransform rMaxRectTF;
    private RectTransform rIncreasedRectTF;
    /// <summary>
    /// Read once in Init; every right-side fraction is multiplied by it to get a bar width.
    /// </summary>
    private float r_bg_width;

    private Text lValueText;
    private RectTransform lValueRectTF;
    private RectTransform lMaxRectTF;
    private RectTransform lIncreasedRectTF;
    private float l_bg_width;

    private bool _showMax;
    private bool r_showIncreated;
    private bool l_showIncreated;

    private void Awake () {
        Init ();
    }

    private void Init () {
        attrNameText = transform.FindChildRecursive (ATTR_NAME).GetComponent<Text> ();
        var tmp = transform.FindChildRecursive ("R_BG_SliderImage");
        rValueText = tmp.FindChildRecursive ("ValueText").GetComponent<Text> ();
        rValueRectTF = tmp.FindChildRecursive ("ValueImage") as RectTransform;
        rMaxRectTF = tmp.FindChildRecursive ("MaxValueImage") as RectTransform;
        rIncreasedRectTF = tmp.FindChildRecursive ("IncreasedImage") as RectTransform;
        var tmp1 = transform.FindChildRecursive ("L_BG_SliderImage");
        lValueText = tmp1.FindChildRecursive ("ValueText").GetComponent<Text> ();
        lValueRectTF = tmp1.FindChildRecursive ("ValueImage") as RectTransform;
        lMaxRectTF = tmp1.FindChildRecursive ("MaxValueImage") as RectTransform;
        lIncreasedRectTF = tmp1.FindChildRecursive ("IncreasedImage") as RectTransform;
        // Background widths are cached here once, so if the layout resizes a background later, the
        // bars keep using the width read at this point.
        r_bg_width = ((this.transform.FindChildRecursive ("R_BG_SliderImage")) as RectTransform).rect.width;
        // Value and maximum bars start at zero width, so they show nothing until SetValue runs.
        rValueRectTF.sizeDelta = Vector2.zero;
        rMaxRectTF.sizeDelta = Vector2.zero;
        l_bg_width = ((this.transform.FindChildRecursive ("L_BG_SliderImage")) as RectTransform).rect.width;
        lValueRectTF.sizeDelta = Vector2.zero;
        lMaxRectTF.sizeDelta = Vector2.zero;
    }

    /// <summary>
    /// 显示属性
    /// </summary>
    public void SetValue (bool isLeft, int value, float slider, string name) {
        // attrNameText serves as the initialized flag, because SetValue can reach an object whose
        // Awake has not run yet, such as one that is still inactive.
        if (attrNameText == null) {
            Init ();
        }
        attrNameText.text = name;

        if (isLeft == false) {
            rValueText.text = value.ToString ();
            // Example: a slider of 0.4 with a 250-wide background gives a bar 100 wide, while 1.3
            // is clamped to 1 and fills all 250. The y delta of 0 leaves the height to the
            // anchors.
            slider = Mathf.Clamp (slider, 0, 1);
            rValueRectTF.sizeDelta = new Vector2 (slider * r_bg_width, 0);
        }
        else {
            lValueText.text = value.ToString ();
            slider = Mathf.Clamp (slider, 0, 1);
            lValueRectTF.sizeDelta = new Vector2 (slider * l_bg_width, 0);
        }
    }

    public void SetValue (bool isLeft, int value, float slider, float maxSlide, string name) {
        if (attrNameText == null) {
            Init ();
        }
        attrNameText.text = name;
        // Only this overload activates the whole object; the other two leave its active state as
        // it was.
        this.gameObject.SetActive (true);
        if (isLeft == false) {
            rValueText.text = value.ToString ();
            slider = Mathf.Clamp (slider, 0, 1);
            rValueRectTF.sizeDelta = new Vector2 (slider * r_bg_width, 0);
            // showMax switches on the maximum markers of both sides, even though only the right
            // bar's width is set here.
            showMax = true;
            maxSlide = Mathf.Clamp (maxSlide, 0, 1);
            rMaxRectTF.sizeDelta = new Vector2 (maxSlide * r_bg_width, 0);
            // The increased marker is hidden because this overload gives it no width.
            rShowIncreated = false;
        }
        else {
            lValueText.text = value.ToString ();
            slider = Mathf.Clamp (slider, 0, 1);
            lValueRectTF.sizeDelta = new Vector2 (slider * l_bg_width, 0);
            showMax = true;
            maxSlide = Mathf.Clamp (maxSlide, 0, 1);
            lMaxRectTF.sizeDelta = new Vector2 (maxSlide * l_bg_width, 0);
            lShowIncreated = false;
        }
    }

    public void SetValue (bool isLeft, int value, float slider, float maxSlide, float increasedSlide, string name) {
        if (attrNameText == null) {
            Init ();
        }
        attrNameText.text = name;
        if (isLeft == false) {
            rValueText.text = value.ToString ();
            slider = Mathf.Clamp (slider, 0, 1);
            rValueRectTF.sizeDelta = new Vector2 (slider * r_bg_width, 0);
            showMax = true;
            maxSlide = Mathf.Clamp (maxSlide, 0, 1);
            rMaxRectTF.sizeDelta = new Vector2 (maxSlide * r_bg_width, 0);
            // Each layer is sized on its own, and nothing forces the increased fraction to lie
            // between the value and the maximum.
            rShowIncreated = true;
            increasedSlide = Mathf.Clamp (increasedSlide, 0, 1);
            rIncreasedRectTF.sizeDelta = new Vector2 (increasedSlide * r_bg_width, 0);
        }
        else {
            lValueText.text = value.ToString ();
            slider = Mathf.Clamp (slider, 0, 1);
            lValueRectTF.sizeDelta = new Vector2 (slider * l_bg_width, 0);
            showMax = true;
            maxSlide = Mathf.Clamp (maxSlide, 0, 1);
            lMaxRectTF.sizeDelta = new Vector2 (maxSlide * l_bg_width, 0);
            lShowIncreated = true;
            increasedSlide = Mathf.Clamp (increasedSlide, 0, 1);
            lIncreasedRectTF.sizeDelta = new Vector2 (increasedSlide * l_bg_width, 0);
        }
    }
}
