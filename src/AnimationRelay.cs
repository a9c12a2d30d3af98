/*
 * Holds one registered animation callback per component. AnimationRelay receives the event Unity
 * sends by name, checks the integer against its own info's EventHash and runs the callback. On
 * destruction it warns, using the stack captured at registration, if that callback never ran.
 * AnimationEventInfo numbers each registration from a static counter and uses that number for both
 * equality and hashing.
 */
using System;
using UnityEngine;

/// <summary>
/// 动画监听回调
/// </summary>
public class AnimationRelay : MonoBehaviour
{
    public Action<AnimationEventInfo> CallBack;

    public AnimationEventInfo animationInfo;

    /// <summary>
    /// Set only after a matching event reached a non-null callback.
    /// </summary>
    private bool IsSucessCallBack = false;
    public void AnimationCallBack(int para)
    {
        //是否为当前动画响应事件
        if (para != animationInfo.EventHash)
        {
            // Other relays on the same GameObject get the same call; a different hash means the
            // event belongs to one of them.
            return;
        }

        //响应当前动画
        if (CallBack != null)
        {
            CallBack(animationInfo);
            IsSucessCallBack = true;
        }
    }

    /// <summary>
    /// 销毁时检测脚本是否被正确调用
    /// </summary>
    public void OnDestroy()
    {
        if (!IsSucessCallBack)
        {
            // The stack trace recorded when the info was built points to the code that registered
            // this callback.
            Debug.LogWarning("animation dont sucess call back but destroy :" + animationInfo.StackTrace);
        }
    }




}

/// <summary>
/// 动画回调信息
/// </summary>
public class AnimationEventInfo
{
    private static int Index = 1;

    public AnimationEventInfo(Animator animator, string clipName, float time, Action<AnimationEventInfo> callBack)
    {
        // The counter starts at 1 and is incremented before use, so the first info gets EventHash
        // 2.
        AnimationEventInfo.Index++;
        EventHash = Index;

        Animator = animator;
        this.clipName = clipName;
        Time = time;
        CallBack = callBack;

        StackTrace = UnityEngine.StackTraceUtility.ExtractStackTrace();

    }

    public AnimationEventInfo(Animator animator, float normalizedTime, string clipName, Action<AnimationEventInfo> callBack)
    {

        AnimationEventInfo.Index++;
        EventHash = Index;

        Animator = animator;

        this.clipName = clipName;
        // Normalized time is clamped to 0..1 and scaled by the clip length, e.g. 0.25 on a 2 s
        // clip gives 0.5 s. The clip must exist on the controller, because its length is read
        // straight from GetClip's result.
        Time = AnimationManager.Instance.GetClip(Animator, clipName).length * Mathf.Clamp01(normalizedTime); ;
        CallBack = callBack;


        StackTrace = UnityEngine.StackTraceUtility.ExtractStackTrace();

    }

    public int EventHash
    {
        get;
        set;
    }

    public Animator Animator
    {
        get;
        set;
    }

    public string clipName
    {
        get;
        set;
    }

    public float Time
    {
        get;
        set;
    }

    public Action<AnimationEventInfo> CallBack
    {
        get;
        set;
    }

    public string StackTrace
    {
        get;
        set;
    }

    /// <summary>
    /// Equality rests on EventHash alone, which the manager's dictionary lookups and RemoveAll
    /// depend on.
    /// </summary>
    public override bool Equals(object obj)
    {
        AnimationEventInfo eventInfo = obj as AnimationEventInfo;
        if (eventInfo == null)
        {
            return false;
        }
        return this.EventHash == eventInfo.EventHash;
    }

    public override int GetHashCode()
    {
        return this.EventHash;
    }



}
