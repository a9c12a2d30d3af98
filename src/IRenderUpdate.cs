/// <summary>
/// Unlike IFixedUpdate, no delta time is passed to this per-frame call.
/// </summary>
public interface IRenderUpdate
{
    /// <summary>
    /// 渲染端每帧刷新
    /// </summary>
    void OnRenderUpdate();

}
