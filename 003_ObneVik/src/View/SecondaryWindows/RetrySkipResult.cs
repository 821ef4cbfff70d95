namespace ObneVik.View.SecondaryWindows
{
    /// <summary>
    /// The answer of RetrySkipDialog: NotDefined until a button or Escape closes it, None for
    /// Cancel or Escape.
    /// </summary>
    public enum RetrySkipResult
    {
        NotDefined,
        None,
        Retry,
        IgnoreAll
    }
}
