// Stand-in for the Adjust SDK (com.adjust.sdk.Adjust): the component that starts the SDK and tracks
// events; there is no analytics server, so each call logs one line. It lives here, beside
// AdjustEnvironment, since the Sdk stand-in assembly cannot see the project's types.
using UnityEngine;

namespace com.adjust.sdk
{
    public class Adjust : MonoBehaviour
    {
        public bool startManually;
        public AdjustEnvironment environment;
        public bool eventBuffering;

        public static void start(AdjustConfig adjustConfig)
        {
            Debug.Log("Adjust: start " + adjustConfig.appToken + " (" + adjustConfig.environment + ")");
        }

        public static void trackEvent(AdjustEvent adjustEvent)
        {
            Debug.Log("Adjust: event " + adjustEvent.EventToken);
        }
    }
}
