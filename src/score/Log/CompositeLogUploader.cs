/*
 * Fans one upload out to several uploaders and tells listeners when a hint should be shown or
 * hidden.
 */
using System.Collections.Generic;
using score.Log;

namespace score.Log
{
    public class CompositeLogUploader : ILogUploader
    {
        public delegate void ShowHintDelegate(bool showHint);

        public event ShowHintDelegate ShowHintEvent;

        private List<ILogUploader> _uploaders;

        public CompositeLogUploader(ILogUploader[] uploaders)
        {
            // The array's elements are copied into a new list, so changing the array afterwards
            // does not change which uploaders run; a null array throws ArgumentNullException.
            _uploaders = new List<ILogUploader>(uploaders);
        }

        public void Upload(List<Event> eventList)
        {
            // Uploaders run in array order on the same list, and an exception from one stops the
            // ones after it.
            foreach (var uploader in _uploaders)
            {
                uploader.Upload(eventList);
            }
        }

        /// <summary>
        /// Only raises ShowHintEvent with true; the wrapped uploaders are not called.
        /// </summary>
        public void ShowHint()
        {
            if (ShowHintEvent != null)
            {
                ShowHintEvent(true);
            }
        }

        public void Hidden()
        {
            if (ShowHintEvent != null)
            {
                ShowHintEvent(false);
            }
        }
    }
}
