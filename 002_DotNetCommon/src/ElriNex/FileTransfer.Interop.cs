using System.Runtime.InteropServices;

namespace FileTransfer
{
	/// <summary>
	/// Error codes of the file-transfer service, passed to callbacks as int. Zero is success.
	/// </summary>
	public enum DTError
	{
		DTERR_SUCCESS = 0,
		DTERR_FAILED,
		DTERR_VERSION_PROTOCOL_HIGHER,
		DTERR_VERSION_PROTOCOL_LOWER,
		DTERR_CONN_LOST,
		DTERR_DATA_FAILED,
		DTERR_CANCELED_BY_REMOTE,
		DTERR_CANCELED_BY_USER,
		DTERR_SERVICE_WASNT_INIT,
		DTERR_AUTH_REJECT,
		DTERR_AUTH_WIN_GUI_IS_OFF,
		DTERR_AUTH_MAC_GUI_IS_OFF,
		DTERR_CONNECT_FAILED,
		DTERR_FEATURE_NOT_SUPPORTED,
		FSERR_FILESYSTEM,
		FSERR_HASH_IS_DIFF,
		FSERR_FOLDER_IS_EMPTY,
		FSERR_NO_ACCESS_TO_FILE,
		FSERR_FREESPACE,
		FSERR_PERMISSIONS,
		FSERR_NO_ACCESS_TO_STORAGE,
		FSERR_NOT_SUPPORTED_FILE_SIZE,
		FSERR_PATH_LENGTH_TOO_LARGE,
		FSERR_NO_ACCESS_TO_CONTENT,
		FSERR_NO_ACCESS_TO_CATEGORY,
		FSERR_NO_CATEGORIES_FOUND,
		EC_TIMEOUT,
		EC_MAC_CONNECTION,
		EC_DIR_ALREADY_EXIST
	}

	/// <summary>
	/// Warnings that come with a finished file; zero means none.
	/// </summary>
	public enum DTWarning
	{
		DTWARN_SUCCESS = 0,
		DTWARN_PATH_SHORTENED,
		DTWARN_PATH_CHANGED,
		DTWARN_PATH_NOT_UNIQUE
	}

	/// <summary>
	/// Browse and transfer permission of a paired device; eAccessNone means ask each time.
	/// </summary>
	public enum eAccessLevel
	{
		eAccessNone = 0,
		eAccessDenied,
		eAccessAllowed
	}

	/// <summary>
	/// Kind of pairing request, passed to the auth handler as int.
	/// </summary>
	public enum eAuthType
	{
		eatBrowse
	}

	/// <summary>
	/// Category of a device's content (the type of TFSCategory).
	/// </summary>
	public enum eFSCategory
	{
		COMPUTER = 0,
		fsctContact,
		fsctSMS,
		PictureAlbum
	}
}
