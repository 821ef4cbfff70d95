/*
 * Minute counts for schedule arithmetic: MINUTES_IN_DAY is 24 × 60 = 1440.
 */
namespace JalraLia.NET.Common.DSEnums
{
    public static class TaskScheduleConstants
    {
        public const int MINUTES_IN_HOUR = 60;
        public const int MINUTES_IN_DAY = 24 * MINUTES_IN_HOUR;
    }
}
