/*
 * Runs the guest registration screen, where the player picks a gender and a nickname and then logs
 * in as a guest with this device's ID. Intial clears the stored registered flag, asks the server
 * for a default name, and sets up two button pairs, one per gender, whose visibility BtnState
 * swaps. EnsureBtn fills in a missing gender or name, sends a LoginMsg and locks itself until a
 * reply arrives. ReciveMessage handles the chain that follows: a successful login stores the flag
 * and guide state and requests the profile, and the loaded profile moves the game to the main
 * view.
 */
using System;
using UnityEngine;
using Google.Protobuf;
using UnityEngine.UI;
using System.Collections.Generic;
using SelveNo;

public class VC_Register : ViewComponetBase
{
    /// <summary>
    /// 女生按钮1
    /// </summary>
	private Button womenBtn1;
    /// <summary>
    /// 女生按钮2
    /// </summary>
	private Button womenBtn2;
    /// <summary>
    /// 男生按钮1
    /// </summary>
	private Button manBtn1;
    /// <summary>
    /// 男生按钮2
    /// </summary>
	private Button manBtn2;
	/// <summary>
	/// 确定按钮
	/// </summary>
	private Button ensureBtn;
	/// <summary>
	/// 挑战界面
	/// </summary>
	private Transform challengeView;

	public InputField nameInput;

    public string playerSex;

	private string defaultNamestr;

	private List<string> bannerTexts = new List<string>();

	public override void Intial(params object[] paras)
	{
        base.Intial();
        //置空本地登记过得标记
        Archive.SetRegisteredFlag(string.Empty);

		// The reply arrives later as OpRequestDefaultName and fills defaultNamestr. Until then,
		// EnsureBtn falls back to a random name.
		RequestDefaultUserName drMsg = new RequestDefaultUserName();
		Singleton<Game>.Instance.SendExternalMsg (drMsg);
        womenBtn1 = transform.FindChildRecursive("WomenBtn1").GetComponent<Button>();
        womenBtn2 = transform.FindChildRecursive("WomenBtn2").GetComponent<Button>();

        manBtn1 = transform.FindChildRecursive("ManBtn1").GetComponent<Button>();
        manBtn2 = transform.FindChildRecursive("ManBtn2").GetComponent<Button>();

		ensureBtn = transform.FindChildRecursive ("EnsureButton").GetComponent<Button> ();
        nameInput = transform.FindChildRecursive("NameFiled").GetComponent<InputField>();
        // This starting layout matches what BtnState sets for "male" (ManBtn1 and WomenBtn2
        // shown), which is also the gender EnsureBtn applies when playerSex is still empty.
        womenBtn1.gameObject.SetActive(false);
        womenBtn2.gameObject.SetActive(true);
        manBtn1.gameObject.SetActive(true);
        manBtn2.gameObject.SetActive(false);
        womenBtn1.onClick.AddListener(WomenBtn1);
        womenBtn2.onClick.AddListener(WomenBtn2);

        manBtn1.onClick.AddListener(ManBtn1);
        manBtn2.onClick.AddListener(ManBtn2);

        ensureBtn.onClick.AddListener(EnsureBtn);

	}

	//监听按钮
	private void EnsureBtn ()
	{
        HeadSculpture head = new HeadSculpture();


        // If no gender was picked, the starting male layout is still showing, so male is used.
        if (string.IsNullOrEmpty(playerSex))
        {
            playerSex = "male";
        }

        if (string.IsNullOrEmpty(nameInput.text))
        {
			if (!string.IsNullOrEmpty (defaultNamestr)) {
				nameInput.text = defaultNamestr;
			} else {
				// Random.Range with ints excludes the upper bound, so the suffix is a five-digit
				// number from 10000 to 99999, for example Player48213.
				nameInput.text = "Player" + UnityEngine.Random.Range(10000, 100000).ToString();
			}
        }



        LoginMsg login = new LoginMsg();
        login.Type = "guest";
        login.DeviceToken = Tool.GetDeviceID();
        login.Nickname = nameInput.text;
        login.Gender = playerSex;
        // The head icon is chosen locally from the gender just assigned, so Gender must be set
        // before this line.
        login.HeadIcon = head.LocalP1Sculpture(login.Gender);
        Singleton<Game>.Instance.SendExternalMsg(login);
        Debug.Log("send LoginMsg");
        // The button is disabled to block a second login. It is re-enabled when login fails.
        ensureBtn.interactable = false;
        Loading = true;
	}

    public override void ReciveMessage(IMessage message)
    {
        base.ReciveMessage(message);
        switch (message.OpCode())
        {
            case OPCODE_GAME.OpLogin:
                LoginMsg responseLogin = (LoginMsg)message;
                // Cleared for both outcomes, so the loading state ends whether login failed or
                // succeeded.
                Loading = false;
                if (responseLogin.State == E_LOGIN_STATES.LsLoginFailed)
                {
                    Debug.LogError("please register");
                    // After a failure the flag stays empty and the button is unlocked, so the
                    // player can retry.
                    Archive.SetRegisteredFlag(string.Empty);
                    ensureBtn.interactable = true;
                    return;
                }
                // Stores the device token from the server's reply as the registered flag,
                // replacing the empty value set in Intial.
                Archive.SetRegisteredFlag(responseLogin.DeviceToken);


                // New users get both guide flags set to 0 and returning users get 1. The
                // SkipCEGuide config below can force both to 1 either way.
                if (responseLogin.IsNewUser)
                {
                    Archive.SetEquipGuided(0);
                    Archive.SetChestGuided(0);
                }
                else
                {
                    Archive.SetEquipGuided(1);
                    Archive.SetChestGuided(1);
                }

                if(GameConfigurations.Instance.GetMyConfig<bool>("SkipCEGuide"))
                {
                    Archive.SetEquipGuided(1);
                    Archive.SetChestGuided(1);
                }

                EquipRedTip.Instance.Clear();

                Debug.Log("register sucess");

                DataCenter.Instance.RecordEvent(RecordEventType.RegisterOver);

                LoginMsg login = (LoginMsg)message;
                DataCenter.Instance.MyLoginMsg = login;
                // The profile request leads to an OpLoadProfile reply, handled below, which
                // finishes the flow.
                Singleton<ProfilerManager>.Instance.RequestMyProfile();
                break;
            case OPCODE_GAME.OpLoadProfile:
                Debug.Log(" recieve LoadProfileMsg");
                LoadProfileMsg rlMsg = (LoadProfileMsg)message;
                Player.GetMyPlayer().Profile.SetPlayerData(rlMsg.BasicData, rlMsg.DataMask);
                DataCenter.Instance.MyPlayerMsg = Player.GetMyPlayer().Profile;
                // This screen moves to the main view only here, after the profile data has been
                // stored.
                Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
                break;
            case OPCODE_GAME.OpRequestDefaultName:
            	RequestDefaultUserName drMsg = (RequestDefaultUserName)message;
               	// Uses the same "Player" prefix as the random fallback. EnsureBtn uses this name
               	// only when the name field is empty.
               	defaultNamestr = "Player" + drMsg.UserName;
                break;
        }    
    }

    private void ManBtn2()
    {
        BtnState("male", true, false, false, true);
    }

    private void ManBtn1()
    {
        BtnState("male", true, false, false, true);
    }

    private void WomenBtn1()
    {
        BtnState("female", false, true, true, false);
    }

    private void WomenBtn2()
    {
        BtnState("female", false, true, true, false);
    }

    /// <summary>
    /// Sets the chosen gender and shows one button of each pair: male shows ManBtn1 and WomenBtn2,
    /// and female shows ManBtn2 and WomenBtn1. Both buttons of a gender call this with the same
    /// arguments, so either one selects that gender.
    /// </summary>
    private void BtnState(string u, bool b1, bool b2, bool b3, bool b4)
    {
        playerSex = u;
        manBtn1.gameObject.SetActive(b1);
        manBtn2.gameObject.SetActive(b2);
        womenBtn1.gameObject.SetActive(b3);
        womenBtn2.gameObject.SetActive(b4);
    }

}
