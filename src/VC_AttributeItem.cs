/*
 * Drives one attribute slider row, choosing its attribute by the GameObject's own name. Intial
 * caches the caption, the min and max labels, the slider and the value label, and sets the caption
 * to that name. It then reads the range and current value from GameConfigurations or DataCenter
 * into the labels and the slider position. Dragging the slider turns its 0–1 value back into an
 * integer in that range, shows it, and for most names writes it to the matching config key.
 * OnEnable repeats the read so the row shows values changed while it was hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using SelveNo;

public class VC_AttributeItem : ViewComponetBase
{
    private Text caption;
    private Text minValueText, maxValueText;
    /// <summary>
    /// minValue and maxValue map the slider's 0–1 value to a real one; for a name the switch does
    /// not know they stay 0, so every shown value is 0.
    /// </summary>
    private float minValue, maxValue;
    private Slider slider;
    private Text currentVal;
    public override void Intial(params object[] paras)
    {
        base.Intial();
        caption = this.transform.FindChildRecursive("caption").GetComponent<Text>();
        caption.text = this.name;
        minValueText = this.transform.FindChildRecursive("Min").GetComponent<Text>();
        maxValueText = this.transform.FindChildRecursive("Max").GetComponent<Text>();
        // The true argument lets this find a Slider on an inactive child as well.
        slider = this.transform.GetComponentInChildren<Slider>(true);
        currentVal = this.transform.FindChildRecursive("currentVal").GetComponent<Text>();

        // The range is read before the listener is added, so setting slider.value inside
        // InitalMinAndMaxValue cannot reach OnValueChanged and write back to config.
        InitalMinAndMaxValue();
        // Deriving the text from the slider makes the shown number follow the same floor formula
        // as a drag: with min 0 and max 200, a slider value of 0.37 gives floor(74.0) = 74.
        currentVal.text = Mathf.FloorToInt(minValue + (maxValue - minValue) * slider.value).ToString();
        slider.onValueChanged.AddListener(OnValueChanged);
    }
    /// <summary>
    /// Each change is shown and saved at once; int.Parse reads back the text that was just written
    /// from an integer.
    /// </summary>
    void OnValueChanged(float val)
    {       
        currentVal.text = Mathf.FloorToInt(minValue + (maxValue - minValue) * val).ToString();
        switch (this.name)
        {
            case "Power":
                GameConfigurations.Instance.SetMyConfig("Stat_Power", int.Parse(currentVal.text));
                break;
            case "Reaction":
                GameConfigurations.Instance.SetMyConfig("Stat_Reaction", int.Parse(currentVal.text));
                break;
            case "Accuracy":
                GameConfigurations.Instance.SetMyConfig("Stat_Accuracy", int.Parse(currentVal.text));
                break;
            case "LeftCurl":
                GameConfigurations.Instance.SetMyConfig("Stat_LeftCurl", int.Parse(currentVal.text));
                break;
            case "RightCurl":
                GameConfigurations.Instance.SetMyConfig("Stat_RightCurl", int.Parse(currentVal.text));
                break;
            case "Elevation":
                GameConfigurations.Instance.SetMyConfig("Stat_Elevation", int.Parse(currentVal.text));
                break;
            case "Diving":
                GameConfigurations.Instance.SetMyConfig("Stat_Diving", int.Parse(currentVal.text));
                break;
            case "Endurance":
                GameConfigurations.Instance.SetMyConfig("Stat_Endurance", int.Parse(currentVal.text));


                break;
            // InitialPassion is shown but never saved from the slider.
            case "InitialPassion":
                break;
            // SideStep is saved under Stat_Sidestep, the same key InitalMinAndMaxValue reads it
            // from.
            case "SideStep":
                GameConfigurations.Instance.SetMyConfig("Stat_Sidestep", int.Parse(currentVal.text));
                break;
            case "BallHolding":
                GameConfigurations.Instance.SetMyConfig("Stat_BallHolding", int.Parse(currentVal.text));
                break;
            case "PassionIncrease":
                GameConfigurations.Instance.SetMyConfig("Stat_PassionIncrease", int.Parse(currentVal.text));
                break;
            // SpeedChart only resets its range to 0–100 on a change; the value itself is not
            // stored.
            case "SpeedChart":
                minValueText.text = "0";
                maxValueText.text = "100";
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                break;
            // StadiumId goes to DataCenter instead of GameConfigurations.
            case "StadiumId":
                Singleton<DataCenter>.Instance.stadiumId = int.Parse(currentVal.text);
                break;
        }

    }

    /// <summary>
    /// For most names the minimum is 0 and the maximum comes from a Stat_Max config entry, which
    /// must be an integer string because int.Parse throws otherwise. The slider position is
    /// (current - min) / (max - min), so a current 50 with a max of 200 gives 0.25.
    /// </summary>
    void InitalMinAndMaxValue()
    {
        switch (this.name)
        {       
            case "Power":
                minValueText.text = "0";
                maxValueText.text =GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxPower");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                    currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_Power");
                    slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            case "Reaction":
                 minValueText.text = "0";
                 maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxReaction");
                 minValue = 0;
                 maxValue = int.Parse(maxValueText.text);
                 currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_Reaction");
                 slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);
                break;
            case "Accuracy":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxAccuracy");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_Accuracy");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            case "LeftCurl":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxLeftCurl");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_LeftCurl");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            case "RightCurl":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxRightCurl");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_RightCurl");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            case "Elevation":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxElevation");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_Elevation");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            case "Diving":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxDiving");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_Diving");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);
    
                break;
            case "Endurance":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxEndurance");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_Endurance");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            // The min label shows a configured value, but minValue stays 0, so the slider still
            // maps from 0; the current value comes from DataCenter rather than config.
            case "InitialPassion":
                minValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_InitialPassion");
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxInitialPassion");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);

                currentVal.text = Singleton<DataCenter>.Instance.MyAttributes.InitialPassion.ToString();
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);
                break;
            case "SideStep":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxSidestep");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text =  GameConfigurations.Instance.GetMyConfig<string>("Stat_Sidestep");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);


                break;
            case "BallHolding":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxBallHolding");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_BallHolding");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            case "PassionIncrease":
                minValueText.text = "0";
                maxValueText.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_MaxPassionIncrease");
                minValue = 0;
                maxValue = int.Parse(maxValueText.text);
                currentVal.text = GameConfigurations.Instance.GetMyConfig<string>("Stat_PassionIncrease");
                slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);
                break;
            // SpeedChart has a fixed 0–100 range and takes its value from DataCenter's attributes.
            case "SpeedChart":
                 minValueText.text = "0";
                 maxValueText.text = "100";
                 minValue = 0;
                 maxValue = int.Parse(maxValueText.text);
                 
                    currentVal.text = Singleton<DataCenter>.Instance.MyAttributes.SpeedChart.ToString();
                    slider.value = (float.Parse(currentVal.text) - minValue) / (maxValue - minValue);

                break;
            // StadiumId sets only the 1–10 range and leaves the slider position and value label as
            // they were.
            case "StadiumId":

                minValueText.text = "1";
                maxValueText.text = "10";
                minValue = 1;
                maxValue = 10;
                break;
        }

    }
    /// <summary>
    /// Listeners added in code are removed while the range is read again, so the slider.value
    /// assignment cannot fire OnValueChanged and save a value; the single handler is then added
    /// back.
    /// </summary>
    void OnEnable()
    {
        slider.onValueChanged.RemoveAllListeners();
        InitalMinAndMaxValue();
        slider.onValueChanged.AddListener(OnValueChanged);

    }
}
