/*
 * Decides at startup whether the player goes through the tutorial or registration, or logs in to
 * the server and loads a profile. Intial either calls StartTutorial or requests the login message;
 * ReciveMessage then requests the profile on a successful login and, once the profile arrives,
 * announces login success and stops loading before destroying this component.
 */
using Google.Protobuf;
using SelveNo;
using UnityEngine;

public class VC_Login :ViewComponetBase
{

	public override void Intial(params object[] paras)
	{
		base.Intial();
		
		Singleton<DataCenter>.Instance.dayOfWeek = System.DateTime.Now.DayOfWeek;
		
		// The UseNewAccount setting wipes saved registration, forcing the unregistered path below.
		if(GameConfigurations.Instance.GetMyConfig<bool>("UseNewAccount"))
		{
			Archive.ClearRegisterInfo();	
		}
		
		if (!Archive.IsRegistered()&&!Singleton<Game>.Instance.IsIingTutorial)
		{
			
			StartTutorial();

		}
		else 
		{
			Singleton<ProfilerManager>.Instance.RequestMyLoginMsg();
			if (!Singleton<Game>.Instance.IsIingTutorial)
			{
				// View caching is turned on only when no tutorial is running.
				Singleton<ViewManager>.Instance.NeedCacheView = true;

			}
		}
		
	}
	
	public override void ReciveMessage(IMessage message)
	{
		base.ReciveMessage(message);
		var opCode = message.OpCode();

		switch (opCode)
		{
			case OPCODE_GAME.OpLogin:
				Debug.Log("Receive LoginMsg");
			
				var loginMsg = message as LoginMsg;
				Singleton<DataCenter>.Instance.MyLoginMsg = loginMsg;
				// State 0 means login succeeded and the profile is requested next; any other state
				// is treated as a new user.
				if (loginMsg.State == 0)
				{
					Singleton<ProfilerManager>.Instance.RequestMyProfile();
				}
				else
				{
					Debug.Log("login faild,this is a new user");
					StartTutorial();
				}

				break;
			case OPCODE_GAME.OpLoadProfile:

				Debug.Log(" recieve LoadProfileMsg");
				var profileMsg = message as LoadProfileMsg;
				// A missing profile or State 1 sends the player to the tutorial and ends this
				// component without announcing login success.
				if (profileMsg==null||profileMsg.State == 1)
				{
					StartTutorial();
					Destroy(gameObject);
					return;
				}
			
				// Only TutorialType 0 copies the profile data into the local player; both branches
				// then send the login-success message that VC_Load waits for and a MsgLoading with
				// isload false.
				if (profileMsg.TutorialType == 0)
				{
					Player.GetMyPlayer().Profile.SetPlayerData(profileMsg.BasicData, profileMsg.DataMask);
					
					Singleton<DataCenter>.Instance.MyPlayerMsg = Player.GetMyPlayer().Profile;

					var toGameMsg = new ClientInnerMsg(OPCODE_GAME.MsgLoginSucess);
					Singleton<MessageDispatcher>.Instance.DispatchMessage(toGameMsg); 
					var sender = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
					sender.Put("isload",false);
					Singleton<MessageDispatcher>.Instance.DispatchMessage(sender);
				}
				else
				{
					var toGameMsg = new ClientInnerMsg(OPCODE_GAME.MsgLoginSucess);
					Singleton<MessageDispatcher>.Instance.DispatchMessage(toGameMsg);
					var sender = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
					sender.Put("isload",false);
					Singleton<MessageDispatcher>.Instance.DispatchMessage(sender);

				}

				// Unity destroys the object at frame end, so the local-test view switch below
				// still runs.
				Destroy(gameObject);
				
				if (Constants.LocalTest)
				{
					var shootVersion = GameConfigurations.Instance.GetMyConfig<int>("ShootVersion");
					if (shootVersion == 1)
					{
						Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView);
					}
					else if (shootVersion == 2)
					{
						Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView2);
					}
					else
					{
						Singleton<ViewManager>.Instance.SwitchView(ViewID.LocalLoopGameView3);
					}
				}
				
				break;
		}
	
	}

	void StartTutorial()
	{
		// SkipBeginerTutorial forces HavePlayOnce, so the tutorial is skipped and registration
		// starts at once.
		var skip = GameConfigurations.Instance.GetMyConfig<bool>("SkipBeginerTutorial");
		if (skip)
		{
			Singleton<Game>.Instance.HavePlayOnce = true;
		}
		if (Singleton<Game>.Instance.HavePlayOnce)
		{
			Debug.Log("tutorial end,begin register");
			
			DestroySelf();
			Singleton<ViewManager>.Instance.AddVCInCurrentView<VC_Register>(null);
		}
		else
		{
			Debug.Log("server doest have your data,please start tutorial");
			Singleton<Game>.Instance.StartBeginerTutorial();

		}
	}
}
