/*
 * Converts a string-keyed map into an attribution object, copying each recognized key into the
 * matching property and leaving any absent key at its default.
 */
using System.Collections.Generic;

namespace com.adjust.sdk
{
    public class AttributionHelper
    {
        /// <summary>
        /// Returns null for a null map rather than an empty attribution, and keys it does not check
        /// are ignored. For example, a map with network "n1" and costAmount 1.5 yields Network
        /// "n1", CostAmount 1.5 and every other property unset.
        /// </summary>
        public static AdjustAttribution AttributionFromMap(Dictionary<string, object> attributionMap)
        {
            AdjustAttribution attribution = new AdjustAttribution();
           
            if (attributionMap == null)
            {
                return null;
            }
            
            // A present key holding null sets the property to null; a value of any non-string type
            // throws InvalidCastException.
            if (attributionMap.ContainsKey("trackerToken"))
            {
                attribution.TrackerToken = (string)attributionMap["trackerToken"];
            }
            if (attributionMap.ContainsKey("trackerName"))
            {
                attribution.TrackerName = (string)attributionMap["trackerName"];
            }
            if (attributionMap.ContainsKey("network"))
            {
                attribution.Network = (string)attributionMap["network"];
            }
            if (attributionMap.ContainsKey("campaign"))
            {
                attribution.Campaign = (string)attributionMap["campaign"];
            }
            if (attributionMap.ContainsKey("adgroup"))
            {
                attribution.Adgroup = (string)attributionMap["adgroup"];
            }
            if (attributionMap.ContainsKey("creative"))
            {
                attribution.Creative = (string)attributionMap["creative"];
            }
            if (attributionMap.ContainsKey("clickLabel"))
            {
                attribution.ClickLabel = (string)attributionMap["clickLabel"];
            }
            if (attributionMap.ContainsKey("adid"))
            {
                attribution.Adid = (string)attributionMap["adid"];
            }
            if (attributionMap.ContainsKey("costType"))
            {
                attribution.CostType = (string)attributionMap["costType"];
            }
            if (attributionMap.ContainsKey("costAmount"))
            {
                // Unboxing to double? accepts only a boxed double or null. A boxed int such as 3,
                // or a string such as "1.5", throws InvalidCastException, so the map must carry
                // the amount as a double.
                attribution.CostAmount = (double?)attributionMap["costAmount"];
            }
            if (attributionMap.ContainsKey("costCurrency"))
            {
                attribution.CostCurrency = (string)attributionMap["costCurrency"];
            }

            return attribution;
        }
    }
}
