/*
 * Base class for view components. Intial fills static references to the Canvas and its ViewRoot
 * and GlobalWidgetRoot children, fills per-instance references to the two players, the goal and
 * the ball from EntityManager, and then sets initial. Subclasses such as the result views call
 * base.Intial before their own setup, because helpers like GetComponetInView read these
 * references. The second class adds tutorial guide behaviour: a process-wide list of finished
 * guide types, a render toggle that turns off once a guide is done, and a raycast filter that can
 * block input everywhere except inside the component's own rectangle.
 */
using DG.Tweening;
using Google.Protobuf;
using SelveNo;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public abstract class ViewComponetBase : MonoBase,IGameMessageReceiver
{
    protected Player myPlayer;
    protected Player oppPlayer;
    protected Goal goal;
    /// <summary>
    /// Static, so it is found on the first Intial and shared by every view component; it is looked
    /// up again only if it becomes null.
    /// </summary>
    protected static Canvas canvas;
    protected Ball ball;
    private static RectTransform viewRoot;
    private static RectTransform globalWidgetRoot;

    [NonSerialized]
    public bool initial;//是否已执行Intial

    [NonSerialized]
    protected bool disposed;//本VC是否已被销毁

    protected bool renderUpdateToggle = true;
    private bool needInitial = true;

    public virtual bool RenderUpdateToggle
    {
        set
        {
            renderUpdateToggle = value;
        }
        get
        {
            return renderUpdateToggle;
        }
    }

    public virtual bool Actived
    {
        set
        {
            gameObject.SetActive(value);
        }

        get
        {
            return gameObject.activeSelf;
        }
    }

    public virtual bool NeedInitial
    {
        get { return needInitial; }
    }

    /// <summary>
    /// Write-only: setting it dispatches a MsgLoading message whose "isload" entry carries the new
    /// value, true or false.
    /// </summary>
    protected bool Loading
    {
        set
        {
            if (value)
            {
                ClientInnerMsg stateChanged = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
                stateChanged.Put("isload", true);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(stateChanged);
            }
            else
            {
                ClientInnerMsg stateChanged = new ClientInnerMsg(OPCODE_GAME.MsgLoading);
                stateChanged.Put("isload", false);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(stateChanged);
            }
        }
    }

    public virtual void Intial(params object[] paras)
    {
        if (canvas == null)
        {
            canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
        }
        if (viewRoot == null)
        {
            viewRoot = canvas.transform.Find("ViewRoot").GetComponent<RectTransform>();
        }

        if (globalWidgetRoot == null)
        {
            globalWidgetRoot = canvas.transform.Find("GlobalWidgetRoot").GetComponent<RectTransform>();
        }

        // Entity references are per instance and are filled only while null, so a repeated Intial
        // keeps the ones already found.
        if (myPlayer == null)
        {
            myPlayer = (Player)EntityManager.Instance.GetEntity(Etype.MyPlayer);
        }

        if (oppPlayer == null)
        {
            oppPlayer = (Player)EntityManager.Instance.GetEntity(Etype.OppPlayer);
        }

        if (goal == null)
        {
            goal = (Goal)EntityManager.Instance.GetEntity(Etype.Goal);
        }

        if (ball == null)
        {
            ball = (Ball)EntityManager.Instance.GetEntity(Etype.Ball);
        }

        initial = true;
    }

    /// <summary>
    /// The keeper and the shooter are decided only by myPlayer.IsKeeper; GetShooter returns
    /// whichever player GetKeeper does not.
    /// </summary>
    protected Player GetKeeper()
    {
        if (myPlayer.IsKeeper)
        {
            return myPlayer;
        }
        return oppPlayer;
    }

    protected Player GetShooter()
    {
        if (myPlayer.IsKeeper)
        {
            return oppPlayer;
        }
        return myPlayer;
    }

    public virtual void OnFixedUpdate(uint deltaTime)
    {
        base.OnFixedUpdate(deltaTime);
    }

    protected bool IsOnUI { get; set; }

    public virtual void OnRenderUpdate()
    {
    }

    public virtual void ReciveMessage(IMessage message) { }

    public virtual void OnLeave()
    {
        disposed = true;
    }

    protected T GetComponetInView<T>()
    {
        // Searches under ViewRoot for the child named after the current view id and returns the
        // first matching component in it or its children.
        return CoordinateSysExt.FindChildRecursive(viewRoot, Singleton<ViewManager>.Instance.CurrentView.ToString()).GetComponentInChildren<T>();
    }

    protected T[] GetComponetsInView<T>()
    {
        // Unlike the single version, passing true also collects components on inactive children.
        return CoordinateSysExt.FindChildRecursive(viewRoot, Singleton<ViewManager>.Instance.CurrentView.ToString()).GetComponentsInChildren<T>(true) as T[];
    }

    public void BringToFront()
    {
        transform.SetAsLastSibling();
    }

    public void BringToBack()
    {
        transform.SetAsFirstSibling();
    }

    public void DestroySelf()
    {
        Singleton<ViewManager>.Instance.DestroyViewComponet(this);
    }

    protected bool IsPointerOverUIObject()
    {
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);

        // Only touch input is checked; with no touches it returns false, and only the first touch
        // is raycast against the UI.
        if (Input.touchCount <= 0)
        {
            return false;
        }

        Vector3 all = (Vector3)Input.GetTouch(0).position;
        eventDataCurrentPosition.position =new Vector2(all.x, all.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }
}

public abstract class ViewComponetGuideBase : ViewComponetBase, ICanvasRaycastFilter
{
    protected RectTransform noBlcokRecttransform;
    protected abstract GuideType GetGuideType();
    /// <summary>
    /// Shared by all guide components for the life of the process, so a guide marked as over stays
    /// over even when its view is built again.
    /// </summary>
    private static List<GuideType> haveGuided = new List<GuideType>();
    protected bool BlockAll { get; set; }
    private Camera uiCamra;
    public override void Intial(params object[] paras)
    {
        base.Intial();
        noBlcokRecttransform = GetComponent<RectTransform>();
        // Every raycast is blocked at first; clearing BlockAll lets input through inside
        // noBlcokRecttransform, which is this component's own rectangle.
        BlockAll = true;
        uiCamra = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
    }

    public override bool RenderUpdateToggle
    {
        set
        {
            renderUpdateToggle = value;
        }
        get
        {
            // Once the guide type is recorded as done, render updates are reported as off whatever
            // the stored toggle holds.
            if (GuideOver)
            {
                return false;
            }
            return renderUpdateToggle;
        }
    }

    public virtual bool GuideOver
    {
        set {
            var type = GetGuideType();
            if (value)
            {
                if (!haveGuided.Contains(type))
                {
                    haveGuided.Add(type);
                }
            }
            else {
                if (haveGuided.Contains(type))
                {
                    haveGuided.Remove(type);
                }
            }
        }
        get {
            return haveGuided.Contains(GetGuideType());
        }
    }

    /// <summary>
    /// Returning true makes this graphic catch the raycast. With BlockAll off, points inside
    /// noBlcokRecttransform return false and reach the UI behind it.
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        if (BlockAll)
        {
            return true;
        }
        bool raycastValid = RectTransformUtility.RectangleContainsScreenPoint(noBlcokRecttransform, sp, uiCamra);

        return !raycastValid;
    }

    public override void OnLeave()
    {
        base.OnLeave();
        // Leaving the view records its guide type as finished, which also switches off its render
        // updates from then on.
        GuideOver = true;
    }
}
