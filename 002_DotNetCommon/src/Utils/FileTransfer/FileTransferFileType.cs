/*
 * Classifies transferred files by content kind, with separate OTHER and UNKNOWN values.
 */
namespace DotNetCommon.Utils.FileTransfer
{
	public enum FileTransferFileType
	{
		BOOK = 0,
		DOCUMENT = 1,
		VIDEO = 2,
		MUSIC = 3,
		IMAGE = 4,
		OTHER = 5,
		UNKNOWN = 6
	}
}
