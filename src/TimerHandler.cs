/// <summary>
/// Callback type that receives a single long time value and returns nothing.
/// </summary>
public delegate void TimerHandler(long time);
