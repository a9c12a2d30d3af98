using UnityEngine;

/// <summary>
/// MonoBehaviour Base
/// </summary>
public abstract class MonoBase : MonoBehaviour, IFixedUpdate, IRenderUpdate
{
    /// <summary>
    /// Base for scripts driven by logic frames (OnFixedUpdate) and render updates.
    /// </summary>
    protected MonoBase() { }

    /// <summary>
    /// 渲染时间
    /// </summary>
    public virtual void OnRenderUpdate() { }

    /// <summary>
    /// 帧刷新时间
    /// </summary>
    /// <param name="deltaTime">在采用叠加时间的逻辑帧刷新机制中deltaTime表示调一帧多出来的毫秒值</param>
    public virtual void OnFixedUpdate(uint deltaTime) { }
}
