/*
 * Loads two media-info options from App.settings into bindable properties and reads the first
 * daemon instance's hardware id as a UTF-16 string. Apply compares the edited values with the
 * stored ones. Only if either differs does it raise an options-changed event with a four-digit hex
 * language code, the hardware id and the mount-space flag. It then writes both values back.
 */
using System;
using System.Windows.Controls;
using System.Text;
using ObneVik.Preferences.ViewModel.Base;
using ObneVik.Properties;
using DotNetCommon.Utils;
using JalraLia.NET.Common.Localization;

namespace ObneVik.Preferences.ViewModel
{
	internal class MediaInfoPageVM : PreferencesBasePage
	{
		bool _getAdditionalImageInfo;
		bool _mountSpaceEnabled;
		string _hardwareId;
		public bool GetAdditionalImageInfo
		{
			get { return _getAdditionalImageInfo; }
			set
			{
				if (value == _getAdditionalImageInfo) return;

				_getAdditionalImageInfo = value;
				OnPropertyChanged("GetAdditionalImageInfo");
			}
		}
		public bool MountSpaceEnabled
		{
			get { return _mountSpaceEnabled; }
			set
			{
				if (value == _mountSpaceEnabled) return;

				_mountSpaceEnabled = value;

				OnPropertyChanged("MountSpaceEnabled");
			}
		}

		public MediaInfoPageVM(string icon, Localizable name) : base (icon, name)
		{
			GetAdditionalImageInfo = App.settings.GetString("displayMediaInfo", "MountSpace", "true") == "true";
			// Stored as an integer, so any nonzero value reads as enabled; the default is 1.
			MountSpaceEnabled = Convert.ToBoolean(App.settings.GetInt("MountSpaceEnabled", "Config", 1));

			ushort[] hwId = App.daemonEngine.GetInstanceInfo(0).HardwareId;
			// Two bytes per UTF-16 entry, leaving out the final terminator entry; for example, 5
			// entries give 8 bytes.
			Byte[] hardwareIdBytes = new Byte[(hwId.Length - 1) * 2];

			// Copy all entries except the last ushort (it's 0, indicating line terminator)
			Buffer.BlockCopy(hwId, 0, hardwareIdBytes, 0, hardwareIdBytes.Length);

			_hardwareId = System.Text.Encoding.Unicode.GetString(hardwareIdBytes);
		}

		public override void Apply(bool throwErrorMessages)
		{
			// This check must run before the writes below, because afterwards the stored values
			// would match the edited ones.
			if (Convert.ToBoolean(App.settings.GetInt("MountSpaceEnabled", "Config", 1)) != this.MountSpaceEnabled ||
				(App.settings.GetString("displayMediaInfo", "MountSpace", "true") == "true") != _getAdditionalImageInfo)
			{
				var langMgr = App.daemonEngine.GetLanguageManager();
				var lang = langMgr.GetActiveLanguage();
				int lcid = lang.GetLCID();
				System.Text.StringBuilder builder = new System.Text.StringBuilder(4);
				// Builds the LCID in uppercase hex, most significant digit first, then pads it to
				// four digits; for example, 1033 gives "409", which becomes "0409".
				while (lcid > 0)
				{
					int digit = lcid % 16;
					lcid /= 16;
					builder.Insert(0, digit.ToString("X"));
				}
				while (builder.Length < 4) builder.Insert(0, 0);

                EventAggregator.FireOptionsChanged(builder.ToString(), _hardwareId, MountSpaceEnabled);
			}
			App.settings.SetString("displayMediaInfo", "MountSpace", _getAdditionalImageInfo.ToString().ToLowerInvariant());
			App.settings.SetInt("MountSpaceEnabled", "Config", Convert.ToInt32(_mountSpaceEnabled));
		}
	}
}
