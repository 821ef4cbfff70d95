/*
 * Lets a view model expose a settable FSExplorerTransportForVM instance.
 */
using DotNetCommon.ViewModel.Base;
namespace DotNetCommon.FSExplorer
{
	public interface IFSExplorerContainingVM
	{
		FSExplorerTransportForVM FSExplorerTransportForVM
		{
			get;
			set;
		}
	}
}
