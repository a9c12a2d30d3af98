namespace score.Log
{
    /// <summary>
    /// One log event in an upload batch; the uploaders in src only pass it on.
    /// </summary>
    public class Event
    {
    }
}
