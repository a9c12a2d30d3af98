// Stand-in for the Adjust SDK (com.adjust.sdk.AdjustConfig): the settings handed to Adjust.start. It
// lives here, beside AdjustEnvironment, since the Sdk stand-in assembly cannot see the project's types.
using System;

namespace com.adjust.sdk
{
    public class AdjustConfig
    {
        internal readonly string appToken;
        internal readonly AdjustEnvironment environment;
        internal AdjustLogLevel logLevel;
        internal Action<AdjustEventSuccess> successDelegate;
        internal Action<AdjustEventFailure> failureDelegate;

        public AdjustConfig(string appToken, AdjustEnvironment environment)
        {
            this.appToken = appToken;
            this.environment = environment;
        }

        public void setLogLevel(AdjustLogLevel logLevel)
        {
            this.logLevel = logLevel;
        }

        public void setEventSuccessDelegate(Action<AdjustEventSuccess> successDelegate, string sceneName = "Adjust")
        {
            this.successDelegate = successDelegate;
        }

        public void setEventFailureDelegate(Action<AdjustEventFailure> failureDelegate, string sceneName = "Adjust")
        {
            this.failureDelegate = failureDelegate;
        }
    }
}
