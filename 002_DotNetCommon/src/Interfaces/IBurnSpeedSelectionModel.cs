/*
 * Exposes an observable list of burn speeds, the selected one, and whether selection is enabled.
 */
using System.Collections.ObjectModel;
using DotNetCommon.ViewModel.Base;
using EngineLib;

namespace DotNetCommon.Interfaces
{
	internal interface IBurnSpeedSelectionModel
    {
		bool IsSpeedEnabled { get; }
		ViewModelItem<TSpeed> CurrentSpeed { get; set; }
        ObservableCollection<ViewModelItem<TSpeed>> SpeedsCollection { get; }
    }
}
