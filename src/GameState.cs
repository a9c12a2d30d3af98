/// <summary>
/// Game states numbered from 0; GST_Others is the default, then shooting and goalkeeping.
/// </summary>
public enum GameState
{
    GST_Others,
    GST_Shooting,
    GST_GKeeping,
}
