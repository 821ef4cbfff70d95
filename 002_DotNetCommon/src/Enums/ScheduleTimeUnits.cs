namespace DotNetCommon.Enums
{
    /// <summary>
    /// Enumeration defines the way of scheduled burning 
    /// (for example, units of time interval).
    /// </summary>
    public enum ScheduleTimeUnits
    {
        /// <summary>
        /// Minute.
        /// </summary>
        Minute = 0,

        /// <summary>
        /// Hour.
        /// </summary>
        Hour,

        /// <summary>
        /// Day.
        /// </summary>
        Day,

        /// <summary>
        /// Week.
        /// </summary>
        Week,

        /// <summary>
        /// Month.
        /// </summary>
        Month
    }
}
