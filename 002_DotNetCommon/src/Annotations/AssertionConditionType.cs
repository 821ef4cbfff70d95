// ReSharper disable InconsistentNaming

namespace DotNetCommon.Annotations
{
    /// <summary>
    /// Specifies the condition for <see cref="AssertionMethodAttribute"/>.
    /// </summary>
    /// <remarks>None.</remarks>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Indicates that the marked method is assertion method 
        /// that throws <see cref="Exception"/> when parameter 
        /// is of <b>true</b> value.
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        /// Indicates that the marked method is assertion method 
        /// that throws <see cref="Exception"/> when parameter 
        /// is of <b>flase</b> value.
        /// </summary>
        IS_FALSE,

        /// <summary>
        /// Indicates that the marked method is assertion method 
        /// that throws <see cref="Exception"/> when parameter 
        /// is <b>null</b>.
        /// </summary>
        IS_NULL,
      
        /// <summary>
        /// Indicates that the marked method is assertion method 
        /// that throws <see cref="Exception"/> when parameter 
        /// is not <b>null</b>.
        /// </summary>
        IS_NOT_NULL,
    }
}
