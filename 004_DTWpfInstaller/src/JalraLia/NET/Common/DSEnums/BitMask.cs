using System;

namespace JalraLia.NET.Common.DSEnums
{
    /// <summary>
    /// Days of the week of a backup schedule, one bit each, Monday first; stored in the task's
    /// days field.
    /// </summary>
    [Flags]
    public enum BitMask
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 4,
        Thursday = 8,
        Friday = 16,
        Saturday = 32,
        Sunday = 64,
    }
}
