/// <summary>
/// Singleton holding a nullable OpponentId; HasOpponent returns true regardless of it.
/// </summary>
public class ArenaManager : Singleton<ArenaManager>
{
    public uint? OpponentId { get; set; }

    public bool HasOpponent()
    {
        return true;
    }
}
