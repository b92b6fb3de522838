// Stand-in for the GameAnalytics SDK: progression events, recorded in order.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public class GA_Progression
    {
        public enum GAProgressionStatus
        {
            GAProgressionStatusComplete,
            GAProgressionStatusFail
        }
    }

    public static class GameAnalytics
    {
        /// <summary>Progression events sent, in order, as status and progression name.</summary>
        public static readonly List<KeyValuePair<GA_Progression.GAProgressionStatus, string>> ProgressionEvents =
            new List<KeyValuePair<GA_Progression.GAProgressionStatus, string>>();

        public static void NewProgressionEvent(GA_Progression.GAProgressionStatus progressionStatus, string progression01)
        {
            ProgressionEvents.Add(new KeyValuePair<GA_Progression.GAProgressionStatus, string>(progressionStatus, progression01));
        }

        public static void Reset()
        {
            ProgressionEvents.Clear();
        }
    }
}
