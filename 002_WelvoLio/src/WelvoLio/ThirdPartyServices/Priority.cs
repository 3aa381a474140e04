using System.ComponentModel;

namespace WelvoLio.ThirdPartyServices
{
    /// <summary>
    /// Represents a message priority
    /// </summary>
    public enum Priority
    {
        /// <summary>
        /// The lowest priority (no alert).
        /// </summary>
        [Description("Lowest (No alert)")]
        Lowest = -2,

        /// <summary>
        /// The low priority (no sound).
        /// </summary>
        [Description("Low (No Sound)")]
        Low = -1,

        /// <summary>
        /// The normal priority.
        /// </summary>
        [Description("Normal")]
        Normal = 0,

        /// <summary>
        /// The high priority (bypass quiet hours).
        /// </summary>
        [Description("High (Bypass Quiet Hours)")]
        High = 1,
                
        /// <summary>
        /// The emergency priority (repeat until acknowleged).
        /// </summary>
        [Description("Emergency (Repeat Until Acknowleged)")]
        Emergency = 2    
    }
}
