/*
 * Bootable-disc settings for a view: read-only bootable flag, load segment text, sector count and
 * emulation type choices.
 */
using System.Collections.Generic;
using DotNetCommon.ViewModel.Base;
using EngineLib;

namespace DotNetCommon.Interfaces
{
	public interface IBootableControls
	{
		bool IsBootable { get; }
		string LoadSegment { get; set; }
		uint SectorsCount { get; set; }
		List<ViewModelItem<TEmulationType>> EmulationTypesCollection { get; }
		ViewModelItem<TEmulationType> CurrentEmulationType { get; set; }
	}
}
