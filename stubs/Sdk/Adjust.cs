// Stand-in for the Adjust SDK (com.adjust.sdk): the types that carry no AdjustEnvironment; Adjust and
// AdjustConfig, which do, sit beside AdjustEnvironment in src/com/adjust/sdk.
namespace com.adjust.sdk
{
    public enum AdjustLogLevel
    {
        Verbose
    }

    public class AdjustEvent
    {
        public AdjustEvent(string eventToken)
        {
            EventToken = eventToken;
        }

        public string EventToken { get; }
    }

    public class AdjustEventSuccess
    {
        public string Message { get; set; }
    }

    public class AdjustEventFailure
    {
        public string Message { get; set; }
    }

    public class AdjustAttribution
    {
        public string TrackerToken { get; set; }
        public string TrackerName { get; set; }
        public string Network { get; set; }
        public string Campaign { get; set; }
        public string Adgroup { get; set; }
        public string Creative { get; set; }
        public string ClickLabel { get; set; }
        public string Adid { get; set; }
        public string CostType { get; set; }
        public double? CostAmount { get; set; }
        public string CostCurrency { get; set; }
    }
}
