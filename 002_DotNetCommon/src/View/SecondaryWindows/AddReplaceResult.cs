/*
 * Answers from a replace-or-leave prompt, including all-items, cancel and undefined variants.
 */
namespace DotNetCommon.View.SecondaryWindows
{
    public enum AddReplaceResult
    {
        Replace = 0,
        ReplaceAll = 1,
        Leave = 2,
        LeaveAll = 3,
        None = 4,
        Cancelled = 5,
        NotDefined = 6
    }
}
