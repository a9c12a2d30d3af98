using System.Collections.Generic;

namespace score.Log
{
    /// <summary>
    /// Sends a batch of log events somewhere.
    /// </summary>
    public interface ILogUploader
    {
        void Upload(List<Event> eventList);
    }
}
