/*
 * Answer values: cancel, replace or leave, once or for all, or undefined.
 */
namespace ObneVik.ViewModel.Wizards.Pages
{
	public enum AddResult { NotDefined = -1, Cancel = 0, Replace = 1, ReplaceAll = 2, Leave = 3, LeaveAll = 4 };
}
