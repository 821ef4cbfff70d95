using System;
// ReSharper disable InconsistentNaming

namespace DotNetCommon.Annotations
{
    /// <summary>
    /// Specifies type of collection access type for <see cref="CollectionAccessAttribute"/>.
    /// </summary>
    /// <remarks>
    /// This enumeration has <see cref="FlagsAttribute"/> applied.
    /// </remarks>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// Method does not use or modify content of the collection.
        /// </summary>
        None = 0,

        /// <summary>
        /// Method only reads content of the collection but does not modify it.
        /// </summary>
        Read = 1,

        /// <summary>
        /// Method can change content of the collection but does not add new elements to collection.
        /// </summary>
        ModifyExistingContent = 2,
      
        /// <summary>
        /// Method can add new elements to collection.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4,
    }
}
