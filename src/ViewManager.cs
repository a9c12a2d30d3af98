/*
 * Manages the UI under the scene's Canvas through two roots: ViewRoot holds full-screen views,
 * whose first child is the current one, and GlobalWidgetRoot holds widgets that outlive view
 * switches. SwitchView calls OnLeave on the current components, destroys or hides the outgoing
 * view depending on whether it is in the cache set, loads the new one through LoadIntoCanvas, and
 * then re-initializes or discards its components. CurrentVcs is the shared list of live components
 * that DispatchMsg, OnFixedUpdate and OnRenderUpdate walk, along with the global widgets. Initial
 * must run first, since it creates both roots and preloads the cached views.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using SelveNo;
using UnityEngine.UI;

public interface IDelegateHandle
{
    void RecieveMessage(IBaseMessage imsg);
}
public interface IState
{
    void Enter();
    void Excute();
    void Exit();
    void Dispose();
}






public class ViewManager : Singleton<ViewManager>, IFixedUpdate, IRenderUpdate
{
    /// <summary>
    /// Found by the name Canvas in Initial; both roots are parented to it.
    /// </summary>
    Transform canvas;
    private bool needCacheView = false;
    /// <summary>
    /// Folder for the prefabs that AddVCInCurrentView loads; each prefab's name must equal the
    /// component type's name.
    /// </summary>
    const string vcBasePath = "UIPrefab/ViewComponet";
    /// <summary>
    /// The GlobalWidgetID name is appended to this prefix directly, so the trailing slash is part
    /// of the path.
    /// </summary>
    const string globalwidgetPath = "UIPrefab/GlobalWidget/";
    private RectTransform globalWidgetsRoot;

    /// <summary>
    /// Used as a set: only the presence of a key is checked, never the bool value.
    /// </summary>
    private Dictionary<ViewID, bool> NeedCachedView = new Dictionary<ViewID, bool>();
    /// <summary>
    /// Instances of cached views, kept (often inactive) across switches so they are reactivated
    /// instead of loaded again.
    /// </summary>
    private Dictionary<ViewID, GameObject> CachedViewObj = new Dictionary<ViewID, GameObject>();
    /// <summary>
    /// For each widget id, every ViewComponetBase in its instance, inactive ones included; an entry
    /// is filled on the first ShowGlobalWidget for that id.
    /// </summary>
    private Dictionary<GlobalWidgetID, List<ViewComponetBase>> globalWidgets = new Dictionary<GlobalWidgetID, List<ViewComponetBase>>();

    /// <summary>
    /// Set by ShowGlobalWidget and reset to GW_None by any CloseGlobalWidget call, whichever id is
    /// closed.
    /// </summary>
    public GlobalWidgetID CurrentGlobalWidgetID = GlobalWidgetID.GW_None;

    /// <summary>
    /// Holds the id passed to the last SwitchView, so at the start of the next switch it names the
    /// outgoing view and decides whether that view is destroyed or kept.
    /// </summary>
    private ViewID preViewid;

    private RectTransform viewRoot;

    /// <summary>
    /// Components of the current view plus those added by AddVCInCurrentView; filled in SwitchView
    /// and cleared on the next switch.
    /// </summary>
    public List<ViewComponetBase> CurrentVcs
    {
        get;
        set;
    }
    public ViewID CurrentView
    {
        get;
        set;
    }

    public bool NeedCacheView
    {
        get
        {
            return this.needCacheView;
        }
        set
        {
            // True rebuilds the cache set with four views, choosing GameView or GameView2 by
            // ShootVersion. Instances already in CachedViewObj are kept.
            if (value)
            {
                NeedCachedView.Clear();
                NeedCachedView.Add(ViewID.PlayerShowView, true);
                NeedCachedView.Add(ViewID.RoundPreviewView, true);
                if (GameConfigurations.Instance.GetMyConfig<int>("ShootVersion") == 1)
                {
                    NeedCachedView.Add(ViewID.GameView, true);
                }
                else
                {
                    NeedCachedView.Add(ViewID.GameView2, true);
                }
                NeedCachedView.Add(ViewID.RoundResultView, true);
            }
            else
            {
                // False empties the cache set, destroys every cached instance and clears
                // CachedViewObj, so later loads create fresh, uncached views.
                NeedCachedView.Clear();
                List<GameObject> cachedList = CachedViewObj.Values.ToList();
                foreach (var o in cachedList)
                {
                    UnityEngine.Object.Destroy(o.gameObject);
                }
                CachedViewObj.Clear();

            }

            this.needCacheView = value;
        }
    }

    public void Initial()
    {
        canvas = GameObject.Find("Canvas").transform;
        CurrentVcs = new List<ViewComponetBase>();
        // The roots are created only when missing. Initial must still run only once, because the
        // Dictionary.Add calls below throw ArgumentException for a key that is already present.
        if (viewRoot == null)
        {
            var prefab = ResourceManager.Instance.Load<GameObject>("UIPrefab/Views/ViewRoot");
            GameObject goRoot = GameObject.Instantiate(prefab) as GameObject;
            goRoot.name = "ViewRoot";
            viewRoot = goRoot.GetComponent<RectTransform>();
            viewRoot.transform.SetParent(canvas);
            // Stretch anchors with zero offsets make the root fill the canvas. Scale and position
            // are reset because SetParent keeps the world transform by default.
            viewRoot.anchorMin = new Vector2(0, 0);
            viewRoot.anchorMax = new Vector2(1, 1);
            viewRoot.pivot = new Vector2(0.5f, 0.5f);
            viewRoot.offsetMin = new Vector2(0, 0);
            viewRoot.offsetMax = new Vector2(0, 0);
            viewRoot.localScale = Vector3.one;
            viewRoot.localPosition = Vector3.zero;
        }

        if (globalWidgetsRoot == null)
        {
            var prefab = ResourceManager.Instance.Load<GameObject>("UIPrefab/GlobalWidget/GlobalWidgetRoot");
            GameObject goRoot = GameObject.Instantiate(prefab) as GameObject;
            goRoot.name = "GlobalWidgetRoot";
            globalWidgetsRoot = goRoot.GetComponent<RectTransform>();
            globalWidgetsRoot.transform.SetParent(canvas);
            globalWidgetsRoot.anchorMin = new Vector2(0, 0);
            globalWidgetsRoot.anchorMax = new Vector2(1, 1);
            globalWidgetsRoot.pivot = new Vector2(0.5f, 0.5f);
            globalWidgetsRoot.offsetMin = new Vector2(0, 0);
            globalWidgetsRoot.offsetMax = new Vector2(0, 0);
            globalWidgetsRoot.localScale = Vector3.one;
            globalWidgetsRoot.localPosition = Vector3.zero;
        }


        NeedCachedView.Add(ViewID.PlayerShowView, true);
        NeedCachedView.Add(ViewID.RoundPreviewView, true);
        NeedCachedView.Add(ViewID.GameView, true);

        NeedCachedView.Add(ViewID.RoundResultView, true);
        // With enable false, each view is instantiated and cached but left inactive, so a later
        // SwitchView only reactivates it.
        LoadIntoCanvas(ViewID.RoundPreviewView, false);
        if (GameConfigurations.Instance.GetMyConfig<int>("ShootVersion") == 1)
        {
            LoadIntoCanvas(ViewID.GameView, false);
        }
        else
        {
            LoadIntoCanvas(ViewID.GameView2, false);

        }
        LoadIntoCanvas(ViewID.GameView, false);
        LoadIntoCanvas(ViewID.RoundResultView, false);
    }

    public void LoadGlobalWidget(GlobalWidgetID id)
    {
        // Showing then closing creates and initializes the widget if needed, then leaves it
        // inactive with CurrentGlobalWidgetID at GW_None.
        ShowGlobalWidget(id);
        CloseGlobalWidget(id);
    }
    public void ShowGlobalWidget(GlobalWidgetID id)
    {

        this.CurrentGlobalWidgetID = id;
        if (globalWidgets.ContainsKey(id))
        {
            globalWidgets[id].ForEach(g => g.Actived = true);
        }
        else
        {
            var prefab = ResourceManager.Instance.Load<GameObject>(globalwidgetPath + id.ToString());
            GameObject widget = GameObject.Instantiate(prefab) as GameObject;
            // Passing true includes inactive children, so components on hidden parts of the widget
            // are registered and initialized too.
            ViewComponetBase[] vcs = widget.GetComponentsInChildren<ViewComponetBase>(true);
            RectTransform widgetRect = widget.GetComponent<RectTransform>();

            widgetRect.transform.SetParent(globalWidgetsRoot);
            widgetRect.transform.localPosition = Vector3.zero;
            widgetRect.anchorMin = new Vector2(0, 0);
            widgetRect.anchorMax = new Vector2(1, 1);
            widgetRect.pivot = new Vector2(0.5f, 0.5f);
            widgetRect.offsetMin = new Vector2(0, 0);
            widgetRect.offsetMax = new Vector2(0, 0);
            widgetRect.localScale = Vector3.one;

            // Intial runs only when the widget is first created; later shows only toggle Actived.
            for (int i = 0; i < vcs.Length; i++)
            {
                vcs[i].Intial();
            }
            globalWidgets.Add(id, new List<ViewComponetBase>(vcs));
        }

        globalWidgets[id].ForEach(w => w.Actived = true);
    }
    public void CloseGlobalWidget(GlobalWidgetID id)
    {
        if (globalWidgets.ContainsKey(id))
        {
            globalWidgets[id].ForEach(w => w.Actived = false);
        }

        this.CurrentGlobalWidgetID = GlobalWidgetID.GW_None;

    }

    /// <summary>
    /// 添加view到视图栈
    /// </summary>
    public T AddVCInCurrentView<T>(Transform parent = null, params object[] paras) where T : ViewComponetBase
    {
        // Loads the prefab named after T from vcBasePath through Resources.Load.
        GameObject prefab = Resources.Load<GameObject>(Path.Combine(vcBasePath, typeof(T).Name));
        GameObject vcGameObj = GameObject.Instantiate(prefab) as GameObject;

        if (parent == null)
        {
            // With no parent, the component goes under the current view (the first child of
            // viewRoot) and is stretched to fill it.
            vcGameObj.transform.SetParent(viewRoot.transform.GetChild(0));
            RectTransform vcRect = vcGameObj.GetComponent<RectTransform>();
            vcRect.anchorMin = new Vector2(0.0f, 0.0f);
            vcRect.anchorMax = new Vector2(1, 1);
            vcRect.pivot = new Vector2(0.5f, 0.5f);
            vcRect.offsetMin = new Vector2(0, 0);
            vcRect.offsetMax = new Vector2(0, 0);
            vcRect.localScale = Vector3.one;
            vcGameObj.SetActive(true);
            vcRect.position = new Vector3(0, 0, 0);
            vcRect.localPosition = Vector3.zero;
        }
        else
        {
            // With a parent, only scale and local position are reset; anchors and size come from
            // the prefab.
            vcGameObj.transform.SetParent(parent);
            RectTransform vcRect = vcGameObj.GetComponent<RectTransform>();
            vcRect.localScale = Vector3.one;
            vcRect.localPosition = Vector3.zero;
        }

        // All components in the instance, inactive ones included, join CurrentVcs, and each
        // receives the same paras in Intial.
        var views = vcGameObj.GetComponentsInChildren<ViewComponetBase>(true).ToList();
        this.CurrentVcs.AddRange(views.ToArray());

        foreach (var view in views)
        {
            view.Intial(paras);
        }

        // Searches active objects only, so T must be on an active object in the prefab to be
        // returned.
        return vcGameObj.GetComponentInChildren<T>();

    }
    /// <summary>
    /// 销毁指定的view
    /// </summary>
    public void DestroyViewComponet(ViewComponetBase viewComponet)
    {
        // OnLeave runs first. The component leaves CurrentVcs at once, so later dispatches skip
        // it, while GameObject.Destroy takes effect at the end of the frame.
        viewComponet.OnLeave();
        CurrentVcs.Remove(viewComponet);
        GameObject.Destroy(viewComponet.gameObject);
    }
    IEnumerator DeleteOnNextFrame(ViewComponetBase viewComponet)
    {
        // Same steps as DestroyViewComponet, delayed one frame when run as a coroutine.
        yield return null;
        viewComponet.OnLeave();
        CurrentVcs.Remove(viewComponet);
        GameObject.Destroy(viewComponet.gameObject);
    }
    /// <summary>
    /// 销毁指定类型的view
    /// </summary>
    public void DestroyViewComponet<T>(Predicate<ViewComponetBase> needDelted = null) where T : ViewComponetBase
    {
        if (needDelted == null)
        {
            // Matches the exact runtime type, so subclasses of T are not included. The matches are
            // copied with ToList because DestroyViewComponet removes items from CurrentVcs, which
            // a live Where enumeration would not allow.
            List<ViewComponetBase> vcs = CurrentVcs.Where(v => v.GetType() == typeof(T)).ToList();
            for (int i = 0; i < vcs.Count(); i++)
            {
                DestroyViewComponet(vcs[i]);
            }
        }
        else
        {
            var vcs = CurrentVcs.Where(v => v.GetType() == typeof(T) && needDelted(v)).ToList();
            for (int i = 0; i < vcs.Count(); i++)
            {
                DestroyViewComponet(vcs[i]);
            }
        }

    }
    /// <summary>
    /// 切换视图
    /// </summary>
    public void SwitchView(ViewID viewId, params object[] paras)
    {
        if (CurrentVcs != null && CurrentVcs.Count > 0)
        {
            // Every current component gets OnLeave, including those added through
            // AddVCInCurrentView.
            for (int i = 0; i < CurrentVcs.Count; i++)
            {
                this.CurrentVcs[i].OnLeave();
            }
        }
        // The outgoing view is child 0 of viewRoot. It is destroyed only when there were current
        // components and preViewid is not in the cache set. Otherwise it is hidden so
        // LoadIntoCanvas can reactivate it. For example, leaving RoundResultView hides it, while
        // leaving a view outside the set destroys it.
        if (this.CurrentVcs.Count > 0 && !NeedCachedView.ContainsKey(preViewid))
        {
            Transform toBeDel = this.viewRoot.transform.GetChild(0).transform;
            GameObject.Destroy(toBeDel.gameObject);
        }
        else
        {
            if (this.viewRoot.childCount > 0)
                viewRoot.GetChild(0).gameObject.SetActive(false);
        }
        // Cleared after the OnLeave loop, so from here on the list holds only the new view's
        // components.
        this.CurrentVcs.Clear();

        this.CurrentView = viewId;
        var viewComponet = LoadIntoCanvas(viewId);

        // Kept as first sibling so that GetChild(0) in the next SwitchView and in
        // AddVCInCurrentView refers to this view.
        viewComponet.transform.SetAsFirstSibling();
        var vcs = viewComponet.GetComponentsInChildren<ViewComponetBase>(true);
        this.CurrentVcs.AddRange(vcs);

        List<ViewComponetBase> toReInitalVcs = new List<ViewComponetBase>();
        List<ViewComponetBase> toDestroyVcs = new List<ViewComponetBase>();
        // A guide component (a strict subclass of ViewComponetGuideBase) is re-initialized only
        // for a beginner whose guide is not over, with NeedInitial set and Constants.LocalTest
        // off. Any other component is re-initialized when NeedInitial is set. All the rest are
        // removed from CurrentVcs and have their objects destroyed.
        for (int i = 0; i < vcs.Length; i++)
        {
            if (vcs[i] != null)
            {
                if (vcs[i].GetType().IsSubclassOf(typeof(ViewComponetGuideBase)))
                {
                    ViewComponetGuideBase vcSub = vcs[i] as ViewComponetGuideBase;
                    if (Game.Instance.IsBeginner && !vcSub.GuideOver && vcSub.NeedInitial && !Constants.LocalTest)
                    {
                        toReInitalVcs.Add(vcs[i]);
                    }
                    else
                    {
                        toDestroyVcs.Add(vcSub);
                    }
                }
                else
                {
                    if (vcs[i].NeedInitial)
                    {
                        toReInitalVcs.Add(vcs[i]);
                    }
                    else
                    {
                        toDestroyVcs.Add(vcs[i]);
                    }

                }
            }
        }
        if (toDestroyVcs.Count > 0)
        {
            for (int i = 0; i < toDestroyVcs.Count; i++)
            {
                this.CurrentVcs.Remove(toDestroyVcs[i]);
            }
            toDestroyVcs.ForEach(n => GameObject.Destroy(n.gameObject));
            // Destroy waits until the end of the frame, so SetActive(false) hides these objects
            // right away in the meantime.
            toDestroyVcs.ForEach(g => g.gameObject.SetActive(false));
        }
        if (toReInitalVcs.Count > 0)
        {
            // Intial runs after the destroy pass and receives the paras given to SwitchView;
            // DispatchMsg, for example, passes "Disconnect".
            toReInitalVcs.ForEach(v => v.Intial(paras));
        }
        preViewid = viewId;
    }
    GameObject LoadIntoCanvas(ViewID viewId, bool enable = true)
    {
        // A view is instantiated when it is outside the cache set, or inside it with no instance
        // yet; otherwise the stored instance is returned. For example, the first load of a cached
        // GameView creates and stores it, and the next load reuses that object.
        if (NeedCachedView.ContainsKey(viewId) && !CachedViewObj.ContainsKey(viewId)
            || !NeedCachedView.ContainsKey(viewId))
        {
            GameObject prefab = ResourceManager.Instance.Load<GameObject>("UIPrefab/Views/" + viewId.ToString());
            // Passing viewRoot as the parent places the new view under the view root.
            GameObject viewComponet = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.identity, viewRoot) as GameObject;
            viewComponet.name = viewId.ToString();
            RectTransform viewRect = viewComponet.GetComponent<RectTransform>();
            viewRect.anchorMin = new Vector2(0, 0);
            viewRect.anchorMax = new Vector2(1, 1);
            viewRect.pivot = new Vector2(0.5f, 0.5f);
            viewRect.offsetMin = new Vector2(0, 0);
            viewRect.offsetMax = new Vector2(0, 0);
            viewRect.localScale = Vector3.one;
            viewComponet.SetActive(true);
            viewRect.position = new Vector3(0, 0, 0);
            viewRect.localPosition = Vector3.zero;
            if (NeedCachedView.ContainsKey(viewId))
                CachedViewObj.Add(viewId, viewComponet);
            // First sibling makes the view child 0, which SwitchView and AddVCInCurrentView treat
            // as current.
            viewComponet.transform.SetAsFirstSibling();
            if (!enable)
                viewComponet.gameObject.SetActive(false);

            return viewComponet;

        }
        else
        {
            // The cached instance is reactivated, then deactivated again when enable is false.
            CachedViewObj[viewId].gameObject.SetActive(true);
            if (!enable)
                CachedViewObj[viewId].gameObject.SetActive(false);
            return CachedViewObj[viewId];
        }
    }

    /// <summary>
    /// 分发消息
    /// </summary>
    public void DispatchMsg(Google.Protobuf.IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgGameServerConnectSucess:
                {
                    // During the tutorial, both connection opcodes log an error and return early,
                    // so no component or widget receives the message.
                    if (Singleton<Game>.Instance.IsIingTutorial)
                    {
                        Debug.LogError("viewmanager  receive  MsgGameServerConnectSucess in tingTutorial");
                        return;
                    }

                    if (CurrentView != ViewID.MainView)
                    {
                        if (Singleton<Game>.Instance.AleradyEnterGame)
                            SwitchView(ViewID.MainView, "Disconnect");
                    }

                    // Any existing VC_Login is destroyed before a new one is added, which keeps a
                    // single login component; true reaches its Intial through paras.
                    DestroyViewComponet<VC_Login>();
                    AddVCInCurrentView<VC_Login>(null, true);
                }
                break;
            case OPCODE_GAME.MsgDisconnected:
                {
                    if (Singleton<Game>.Instance.IsIingTutorial)
                    {
                        Debug.LogError("viewmanager  receive  MsgDisconnected in tingTutorial");
                        return;
                    }
                    // After a disconnect, a game already entered returns to MainView unless that
                    // view is already showing.
                    if (Singleton<Game>.Instance.AleradyEnterGame)
                    {
                        if (CurrentView != ViewID.MainView)
                        {
                            SwitchView(ViewID.MainView, "Disconnect");
                        }
                    }
                    break;
                }
            // MsgConnectShutdown, like any other opcode, gets no special handling here and is only
            // forwarded below.
            case OPCODE_GAME.MsgConnectShutdown:
                break;
        }
        if (CurrentVcs != null)
        {
            // By index, as List.ForEach ran in Unity's Mono: a handler that switches the view or adds a component
            // does not stop the message reaching the components after it.
            for (int i = 0; i < CurrentVcs.Count; i++)
            {
                CurrentVcs[i].ReciveMessage(message);
            }
        }

        // Global widgets receive every message whether or not they are Actived, unlike in the
        // update methods.
        foreach (var globalWidget in globalWidgets.Values)
        {
            foreach (var widget in globalWidget)
            {
                widget.ReciveMessage(message);
            }
        }
    }
    public void OnFixedUpdate(UInt32 deltaTime)
    {
        if (this.CurrentVcs != null)
        {
            // Only components whose initial flag is set are ticked. Handlers called here must not
            // add to or remove from CurrentVcs, because foreach over a List throws when the list
            // changes.
            foreach (var viewComponet in CurrentVcs)
            {
                if (viewComponet.initial)
                    viewComponet.OnFixedUpdate(deltaTime);
            }

        }


        foreach (var globalWidget in globalWidgets.Values)
        {
            foreach (var widget in globalWidget)
            {
                // Global widgets tick only while Actived.
                if (widget.Actived)
                    widget.OnFixedUpdate(deltaTime);
            }
        }
    }
    public void OnRenderUpdate()
    {
        if (this.CurrentVcs != null)
        {
            // Needs both initial and RenderUpdateToggle. The index loop reads Count on each pass.
            for (int i = 0; i < CurrentVcs.Count; i++)
            {
                if (CurrentVcs[i].initial && CurrentVcs[i].RenderUpdateToggle)
                {
                    CurrentVcs[i].OnRenderUpdate();
                }
            }

        }

        foreach (var globalWidget in globalWidgets.Values)
        {
            foreach (var widget in globalWidget)
            {
                if (widget.Actived)
                    widget.OnRenderUpdate();
            }
        }


        // A mouse press or release, or a first touch that began, is stationary or ended, raises
        // MsgClickNoUiarea through MessageDispatcher unless IsPointerOverUIObject finds UI. A
        // stationary touch matches on every frame it rests, so the message can repeat.
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
        {
            if (!IsPointerOverUIObject())
            {
                ClientInnerMsg cMsg = new ClientInnerMsg(OPCODE_GAME.MsgClickNoUiarea);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(cMsg);
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                if (!IsPointerOverUIObject())
                {
                    ClientInnerMsg cMsg = new ClientInnerMsg(OPCODE_GAME.MsgClickNoUiarea);
                    Singleton<MessageDispatcher>.Instance.DispatchMessage(cMsg);
                }
            }
        }
        // Escape asks for confirmation only on MainView; the answer goes to OnExit.
        if (Input.GetKeyDown(KeyCode.Escape) && CurrentView == ViewID.MainView)
        {
            MessageBox.ShowConfirmBox("confirm exit?", "Warn", true, this.OnExit);

        }
    }

    void OnExit(bool exit)
    {
        if (exit)
        {
            // The remaining time is read as seconds; for example, 90 becomes a TimeSpan of 1
            // minute 30 seconds, after which the local notification is scheduled. With nothing
            // remaining, the app quits without one.
            float landTime = ChestManager.Instance.GetRemainTime();
            if (landTime > 0)
            {
                TimeSpan time = TimeSpan.FromSeconds((double)landTime);
                var title = (string)Singleton<TextManager>.Instance["TXT_00283"];
                var content = (string)Singleton<TextManager>.Instance["TXT_00284"];
                LocalNotification.SendNotification(1, time, title, content, new Color32(0xff, 0xff, 0xff, 255));
            }
            Application.Quit();
        }
    }
    protected bool IsPointerOverUIObject()
    {
        // Raycasts through every EventSystem raycaster at touch 0's position, and any hit counts
        // as over UI. With no touch, it returns false.
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        if (Input.touchCount <= 0)
        {
            return false;
        }
        Vector2 touchPos = Input.GetTouch(0).position;
        eventDataCurrentPosition.position = new Vector2(touchPos.x, touchPos.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }

}
