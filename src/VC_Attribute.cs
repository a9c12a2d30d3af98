/*
 * Draws one attribute as a label, a number and a bar whose fill widths are clamped fractions of
 * the background width measured in Awake. The SetValue overloads set the value fill and, depending
 * on the overload, also a max fill and an increased fill, showing or hiding those bars through the
 * showMax and showIncreated setters. SetValueFromStart tweens the value fill with DOTween and
 * reveals the up text when the tween is done. Awake has to run first, because bg_width and upText
 * come from it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class VC_Attribute : MonoBehaviour
{
    private string attrName;

    public Text attrNameText;
    public Text valueText;

    public RectTransform sliderRectTF;
    public RectTransform valueRectTF;
    public RectTransform maxRectTF;
    public RectTransform increasedRectTF;

    /// <summary>
    /// Measured once in Awake; with a width of 200, a fraction of 0.25 gives a 50-wide fill.
    /// </summary>
    private float bg_width;

    private bool _showMax;
    /// <summary>
    /// Setting the flag also activates or hides the max bar, so the flag and what is visible stay
    /// in step.
    /// </summary>
    public bool showMax
    {
        get
        {
            return _showMax;
        }
        set
        {
            _showMax = value;
            maxRectTF.gameObject.SetActive(_showMax);
        }
    }

    private bool _showIncreated;
    public bool showIncreated
    {
        get
        {
            return _showIncreated;
        }
        set
        {
            _showIncreated = value;
            increasedRectTF.gameObject.SetActive(_showIncreated);
        }
    }

    private Text upText;

    void Awake()
    {
        this.bg_width = sliderRectTF.rect.width;
        attrNameText.text = attrName;
        valueRectTF.sizeDelta = new Vector2(0, valueRectTF.sizeDelta.y);
        maxRectTF.sizeDelta = new Vector2(0, maxRectTF.sizeDelta.x);
        // Found by child name and hidden; only a finished SetValueFromStart tween shows it again.
        upText = transform.FindChildRecursive("UpText").GetComponent<Text>();
        upText.gameObject.SetActive(false);
    }

    /// <summary>
    /// A null name keeps the current label; both extra bars are hidden so leftovers from a longer
    /// overload disappear.
    /// </summary>
    public void SetValue(int value , float slider , string name = null)
    {
        if (name != null)
        {
            this.attrNameText.text = name;
        }
        this.showIncreated = false;
        this.showMax = false;
        this.valueText.text = value.ToString();
        // Clamping keeps the fill inside the background: 1.3 becomes 1 and -0.2 becomes 0.
        slider = Mathf.Clamp(slider, 0, 1);
        valueRectTF.sizeDelta = new Vector2(slider * this.bg_width, 0);
    }

    public void SetValue(int value, float slider, float maxSlide, string name = null)
    {
        if (name != null)
        {
            this.attrNameText.text = name;
        }
        this.showIncreated = false;
        this.valueText.text = value.ToString();
        slider = Mathf.Clamp(slider, 0, 1);
        valueRectTF.sizeDelta = new Vector2(slider * this.bg_width, 0);

        this.showMax = true;
        maxSlide = Mathf.Clamp(maxSlide, 0, 1);
        maxRectTF.sizeDelta = new Vector2(maxSlide * this.bg_width, 0);
    }

    public void SetValue(int value, float slider, float maxSlide, float increasedSlide,  string name = null)
    {
        if(name != null)
        {
            this.attrNameText.text = name;
        }
        this.valueText.text = value.ToString();
        slider = Mathf.Clamp(slider, 0, 1);
        valueRectTF.sizeDelta = new Vector2(slider * this.bg_width, 0);

        this.showMax = true;
        maxSlide = Mathf.Clamp(maxSlide, 0, 1);
        maxRectTF.sizeDelta = new Vector2(maxSlide * this.bg_width, 0);

        this.showIncreated = true;
        increasedSlide = Mathf.Clamp(increasedSlide, 0, 1);
        increasedRectTF.sizeDelta = new Vector2(increasedSlide * this.bg_width, 0);
    }

    public void SetValueFromStart(int value, string addValue, float startSlider, float slider, float durtionTime, string name = null , System.Action onComplete = null)
    {
        if (name != null)
        {
            this.attrNameText.text = name;
        }
        this.showIncreated = false;
        this.showMax = false;
        this.valueText.text = value.ToString();
        slider = Mathf.Clamp(slider, 0, 1);
        // startSlider is multiplied by bg_width the way slider is. So a
        // start of 0.5 means half the bar.
        valueRectTF.sizeDelta = new Vector2(startSlider * this.bg_width, 0);
        upText.gameObject.SetActive(false);
        // With width 200, start 0.2 and slider 0.6, the fill grows from 40 to 120 over
        // durtionTime. On completion the caller's callback runs first, then the up text is shown
        // with addValue.
        valueRectTF.DOSizeDelta(new Vector2(slider * this.bg_width, 0), durtionTime).onComplete = () => {
            if(onComplete != null)
            {
                onComplete();
            }
            upText.gameObject.SetActive(true);
            upText.text = addValue.ToString();
        };
    }
}
