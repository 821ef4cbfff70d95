/*
 * Lists disc types whose Description attribute holds a display label with capacity, which is the
 * only reason System.ComponentModel is imported.
 */
using System.ComponentModel;

namespace DotNetCommon.Enums
{
    /// <summary>
    /// Enumeration of DiscType.
    /// </summary>
    public enum DiscType
    {
        [Description("CD - 700 Mb")] 
        CD = 1,
        [Description("DVD - 4,448 Mb")]
        DVD = 2,
        [Description("DVD DL - 8,140 Mb")]
        DVD_DL = 3,
        [Description("BD - 25,000 Mb")]
        BD = 4,
        [Description("CUSTOM")]
        CUSTOM = 5,        
    }
}
