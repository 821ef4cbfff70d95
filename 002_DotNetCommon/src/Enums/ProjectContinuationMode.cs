namespace DotNetCommon.Enums
{
    /// <summary>
    /// Flag to define the way of continuing burning (adding new session to the end of the disc).
    /// </summary>
    /// <remarks>
    /// In case of <see cref="ProjectContinuationMode.NotDefined"/> mode, 
    /// no attempt to add session will be done.
    /// </remarks>
    public enum ProjectContinuationMode
    {
        /// <summary>
        /// Use clean disc.
        /// </summary>
        New = 0,
        /// <summary>
        /// Use disc with existing sessions.
        /// </summary>
        Continue = 1,
        /// <summary>
        /// Not defined.
        /// </summary>
        NotDefined = 2
    }
}
