/*
 * Delegate that takes a native buffer pointer and a size.
 */
using System;

namespace DotNetCommon.ViewModel.WavPlayer
{
	public delegate void BufferFillEventHandler(IntPtr data, int size);
}
