/*
 * Drives the loading screen: a coroutine chain loads global widgets, creates the court, goal, ball
 * and both players if absent, then initializes game subsystems one per frame, raising a target
 * progress value as it goes. Each render frame the slider creeps toward that target by the frame
 * time but never past it. The target becomes 1 only after subsystem setup has finished and a
 * login-success message has arrived, in either order, tracked by the haveLoginSucess and
 * systemsInited flags. When the slider reaches 1, GotoView switches to the next view once;
 * maintenance and version messages can instead stop the screen with a dialog.
 */
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_Load : ViewComponetBase
{

	public Slider slider;
	public Text versionText;
	/// <summary>
	/// Target value for the slider; OnRenderUpdate moves the slider up toward it, so raising it
	/// here is what lets the bar advance.
	/// </summary>
	private float progress;
	/// <summary>
	/// Set when the login-success message arrives; paired with systemsInited so whichever of the
	/// two happens second sets progress to 1.
	/// </summary>
	private bool haveLoginSucess;
	/// <summary>
	/// Guards GotoView so the per-frame check starts it only once.
	/// </summary>
	private bool gotoView;
	private bool systemsInited;
	public override void Intial(params object[] paras)
	{
		base.Intial();
		// Seeds the target from the shared LoadProgress so the bar continues from wherever earlier
		// loading left it.
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();

		Singleton<Game>.Instance.IsBeginner = false;
		slider = transform.FindChildRecursive("MySlider").GetComponent<Slider>();
		slider.value = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		StartCoroutine(WaitConnected());
		versionText = transform.FindChildRecursive("VersionText").GetComponent<Text>();
		versionText.text = Application.version;
	}

	IEnumerator WaitConnected()
	{
		// Yielding the nested enumerator runs LoadAllResources inside this coroutine;
		// InitalAllSystem, which it starts separately, keeps running alongside the wait below.
		yield return LoadAllResources();
		while (!Connection.Instance.IsConnected)
		{
			yield return null;
			// While the connection is not up, the target is held at no less than 0.9, so the bar
			// can climb to 0.9 but not to the 1 that triggers the view change.
			if (progress < 0.9)
			{
				progress = 0.9f;
			}
			
		}
	}

	IEnumerator LoadAllResources()
	{
		//wait for a frame,let slider refresh
		yield return null;
		
		// Each step loads one global widget, advances the shared LoadProgress and refreshes the
		// target, then yields a frame so the slider can redraw.
		Singleton<ViewManager>.Instance.LoadGlobalWidget(GlobalWidgetID.GW_ShowLoading);
		Singleton<LoadProgress>.Instance.MoveForward();
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		yield return null;
		
		Singleton<ViewManager>.Instance.LoadGlobalWidget(GlobalWidgetID.GW_Emotion);
		Singleton<LoadProgress>.Instance.MoveForward();
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		yield return null;
		
		Singleton<ViewManager>.Instance.LoadGlobalWidget(GlobalWidgetID.GW_ParasArea);
		Singleton<LoadProgress>.Instance.MoveForward();
	
		var ballOrign = ResourceManager.Instance.Load<GameObject>("GamePlay/OriginBall");
		var playerOrign= ResourceManager.Instance.Load<GameObject>("GamePlay/CommonPlayer");
		
		// Each entity is created only if EntityManager has none of that type, so running the load
		// again does not duplicate them.
		if (EntityManager.Instance.GetEntity(Etype.Court) == null)
		{
			// Court and goal are attached as components to existing dummy transforms rather than
			// instantiated.
			var dummy = Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.DummyCourt);
			var court = dummy.gameObject.AddComponent<Court>();
			EntityManager.Instance.RegisterEntity(court);

		}

		if (EntityManager.Instance.GetEntity(Etype.Goal) == null)
		{
			var dummy = Singleton<Dummys>.Instance.GetDummyTransform(Dummys.DummyType.DummyGoal);
			var goal = dummy.gameObject.AddComponent<Goal>();
			EntityManager.Instance.RegisterEntity(goal);

		}

		if (EntityManager.Instance.GetEntity(Etype.Ball) == null)
		{
			var dummyBall = Instantiate(ballOrign);
			dummyBall.name = "Ball";
			var ball = dummyBall.GetComponent<Ball>();
			EntityManager.Instance.RegisterEntity(ball);
			ball.ChangeModel(EntityGenerator.Instance.Ball(0));
			ball.DummyType = Dummys.DummyType.DummyBall3;
			ball.ResetPosAndState();
		}
		//myplayer	
		if (EntityManager.Instance.GetEntity(Etype.MyPlayer) == null)
		{
			// The local player is set up as the shooter; its child camera is registered with
			// CameraManager only if no MyPlayerCamera exists yet.
			var playerObj = Instantiate(playerOrign);
			myPlayer = playerObj.GetComponent<Player>();
			myPlayer.PlayerType = Etype.MyPlayer;
			EntityManager.Instance.RegisterEntity(myPlayer);

			var cameraTrans = playerObj.GetComponentInChildren<Camera>(true);
			cameraTrans.gameObject.name = "MyPlayerCamera";
			playerObj.name = "MyPlayer";
			myPlayer.IsKeeper = false;
			myPlayer.DummyType = Dummys.DummyType.DummyShoot3;
			myPlayer.ResetShooter();
			myPlayer.SetAnimationClip(AnimationId.Idle, true);
			if (CameraManager.Instance.GetCamera(CameraManager.CameraType.MyPlayerCamera) == null)
			{
				CameraManager.Instance.AddCamera(cameraTrans);
			}
			myPlayer.ChangeModel(EntityGenerator.Instance.MyPlayer(HomeType.Home,true));
		}

		//opp  keeper
		if (EntityManager.Instance.GetEntity(Etype.OppPlayer) == null)
		{
			// The opponent comes from the same prefab but is made the keeper, with its own camera
			// registered the same way.
			var playerObj = Instantiate(playerOrign);
			oppPlayer = playerObj.GetComponent<Player>();
			oppPlayer.PlayerType = Etype.OppPlayer;
			EntityManager.Instance.RegisterEntity(oppPlayer);
			oppPlayer.IsKeeper = true;
			oppPlayer.ResetKeeper();
			oppPlayer.SetAnimationClip( AnimationId.Idle, true);
			playerObj.name = "OppPlayer";
			var cameraTrans = playerObj.GetComponentInChildren<Camera>(true);
			cameraTrans.gameObject.name = "OppPlayerCamera";
			playerObj.name = "OppPlayer";
			if (CameraManager.Instance.GetCamera(CameraManager.CameraType.OppPlayerCamera) == null)
			{
				CameraManager.Instance.AddCamera(cameraTrans);
			}
			oppPlayer.ChangeModel(EntityGenerator.Instance.OppPlayer(null, null, HomeType.Visit, true));
		}

		Singleton<LoadProgress>.Instance.MoveForward();
		yield return null;
		// Ball position index 3 goes with the DummyBall3 and DummyShoot3 placements set above and
		// the third shoot camera dummy.
		Singleton<Game>.Instance.BallPosIndex = 3;
		CameraManager.Instance.ShootCameraDummyType = Dummys.DummyType.DummyShootCamera3;

		Singleton<SimpleLog>.Instance.LogLevel = LogLevel.Off;
		// Started rather than yielded, so LoadAllResources ends here and subsystem setup runs as
		// its own coroutine.
		StartCoroutine(InitalAllSystem());
	
	}

	

	IEnumerator InitalAllSystem()
	{
		// Subsystems are initialized one per frame; the target is read before each MoveForward, so
		// it trails the shared progress by one step.
		Singleton<TextManager>.Instance.Initial();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		Singleton<DataCenter>.Instance.Initial();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		Singleton<SkillManager>.Instance.Initial();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		EquipManager.Instance.Init();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		ChestManager.Instance.Init();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		AnimationManager.Instance.Initial();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		Singleton<AdManger>.Instance.Initial();
		Singleton<SoundsManger>.Instance.Initial();
		
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		Singleton<ObjectPool>.Instance.Initial();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		Effects.Instance.Initial();
		yield return null;
		progress = Singleton<LoadProgress>.Instance.GetNormalizedProgress();
		Singleton<LoadProgress>.Instance.MoveForward();
		yield return null;

		Singleton<SpritePool>.Instance.Initail();

		Singleton<LoadProgress>.Instance.MoveForward();
		// Marks setup done for ReciveMessage; if login already succeeded, the target goes straight
		// to 1.
		systemsInited = true;
		if (haveLoginSucess)
		{
			progress = 1;
		}

	}

	

	public override void ReciveMessage(IMessage message)
	{
		base.ReciveMessage(message);
		var opCode = message.OpCode();
		switch (opCode)
		{
			// Login success sets the target to full only once InitalAllSystem is done; otherwise
			// InitalAllSystem sets it when it finishes.
			case OPCODE_GAME.MsgLoginSucess:
				if (systemsInited)
				{
					progress = 1;
				}
				haveLoginSucess = true;

				break;
			case OPCODE_GAME.MsgServerMaintain:
				// Maintenance hides the bar and shows the Maintain text carried by the message in
				// an alert.
				var maintainMsg = message as ClientInnerMsg;
				var content = maintainMsg.Get<string>("Maintain");
				slider.gameObject.SetActive(false);
				MessageBox.ShowAlertBox(content, string.Empty);
				break;
			case OPCODE_GAME.MsgHaveNewVersion:

				var newVersionMsg = message as ClientInnerMsg;
				var versionState = newVersionMsg.Get<int>("VersionState");
				var curVersion = newVersionMsg.Get<string>("CurVersion");
				var minVersion = newVersionMsg.Get<string>("MinVersion");
				string newVersionUrl = newVersionMsg.Get<string>("NewVersionUrl");
				// State 0 offers an optional update: a true result in the callback dispatches
				// MsgIgnoreNewVersion, false opens the update URL.
				if (versionState == 0)
				{
					MessageBox.ShowConfirmBox((string)Singleton<TextManager>.Instance["TXT_00234"],
						(string)Singleton<TextManager>.Instance["TXT_00233"],false,
						(string)Singleton<TextManager>.Instance["TXT_00235"],
						(string)Singleton<TextManager>.Instance["TXT_00232"],"UI/Common/Button03","UI/Common/Button02", (b) =>
						{
							if (b)
							{
								var toGameMsg = new ClientInnerMsg(OPCODE_GAME.MsgIgnoreNewVersion);
								Singleton<MessageDispatcher>.Instance.DispatchMessage(toGameMsg);
							}
							else
							{
								Application.OpenURL(newVersionUrl);
							}
						});
				}
				else if (versionState == -1)
				{
					// State -1 hides the bar and shows an alert whose callback opens the update
					// URL; other states show nothing.
					slider.gameObject.SetActive(false);
					MessageBox.ShowAlertBox((string)Singleton<TextManager>.Instance["TXT_00236"],(string)Singleton<TextManager>.Instance["TXT_00235"], true, () =>
					{
					Debug.Log(newVersionUrl);
						Application.OpenURL(newVersionUrl);
					});
				}
				break;
		}
	}
	
	
	public static void OpenAppStore(string appID)
	{
		// Appends appID to the Play Store details URL and opens it.
		Application.OpenURL("https://play.google.com/store/apps/details?id="+appID);
	}

	public override void OnRenderUpdate()
	{
		var delta = Time.deltaTime;
		// The slider rises by the frame time, about one unit per second, and is clamped down to
		// the target; at 0.02 s per frame with target 0.9 it goes 0.88, 0.90, then stays.
		slider.value += delta;
		if (slider.value > progress)
		{
			slider.value = progress;
		}
		// Only the exact value 1 starts the switch, and the target is set to 1 only when login and
		// setup are both done.
		if (slider.value == 1 && !gotoView)
		{
			StartCoroutine(GotoView());
		}
		
	}

	IEnumerator GotoView()
	{
		// Set first so the frames while this coroutine waits do not start it again.
		gotoView = true;
		if (Constants.LocalTest)
		{

			// In local test, ShootVersion 1 or 2 picks the matching loop view and any other value
			// picks the third.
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
		else
		{
			if (Singleton<Game>.Instance.IsBeginner == false)
			{
				// Waits for EquipManager before showing the player view; MainView is switched to
				// right after.
				yield return new WaitUntil(()=>EquipManager.inited);
				Back3DCamera.inst.NeedShowEquipAnimation = false;
				Singleton<ViewManager>.Instance.SwitchView(ViewID.PlayerShowView);
				
				Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
			}
			else
			{
				Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView);
			}
			yield return null;
			// One frame after switching, a registered player whose equipment is not ready has its
			// model hidden.
			if (Archive.IsRegistered() && !EquipManager.inited)
			{
				Player.GetMyPlayer().GetModel().gameObject.SetActive(false);
			}
		}
	}
	
}
