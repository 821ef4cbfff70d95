/*
 * Lists writable disc types, each with a Description label and capacity.
 */
using System.ComponentModel;

namespace DotNetCommon.Enums
{
    /// <summary>
    /// Enumeration of WritableDiscType.
    /// </summary>
    public enum WritableDiscType
    {
        [Description("CD - 700 Mb")]
        CD = 1, 
        [Description("DVD - 4,448 Mb")]
        DVD = 2
    }
}
