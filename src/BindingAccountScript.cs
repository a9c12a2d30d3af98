/*
 * Finds three buttons and their label texts among this object's descendants by name when Awake
 * runs, then gives each button a click handler.
 */
using UnityEngine;
using UnityEngine.UI;


public class BindingAccountScript : MonoBehaviour
{
    private Button bindFacebookBtn;
    private Text bindFacebookBtnText;

    private Button bindGooglePlayBtn;
    private Text bindGooglePlayBtnText;

    private Button otherAmountBtn;
    private Text othetAmountBtnText;


    private void Awake()
    {
        bindFacebookBtn = transform.FindChildRecursive("bindFacebookBtn").GetComponent<Button>();
        bindFacebookBtnText = transform.FindChildRecursive("bindFacebookBtnText").GetComponent<Text>();

        bindGooglePlayBtn = transform.FindChildRecursive("bindGooglePlayBtn").GetComponent<Button>();
        bindGooglePlayBtnText = transform.FindChildRecursive("bindGooglePlayBtnText").GetComponent<Text>();

        otherAmountBtn = transform.FindChildRecursive("otherAmountBtn ").GetComponent<Button>();
        othetAmountBtnText = transform.FindChildRecursive("othetAmountBtnText").GetComponent<Text>();



        // RemoveAllListeners clears listeners added from script before AddListener, so each button
        // holds exactly one script-added handler from this component; Inspector-assigned listeners
        // are left in place.
        bindFacebookBtn.onClick.RemoveAllListeners();
        bindFacebookBtn.onClick.AddListener(OnBindFacebookClick);

        bindGooglePlayBtn.onClick.RemoveAllListeners();
        bindGooglePlayBtn.onClick.AddListener(OnBindFacebookClick);

        otherAmountBtn.onClick.RemoveAllListeners();
        otherAmountBtn.onClick.AddListener(OnTherAmountClick);
    }


    void OnBindFacebookClick()
    {

    }
    void OnBindGooglePlayClick()
    {

    }
    void OnTherAmountClick()
    {

    }
}
