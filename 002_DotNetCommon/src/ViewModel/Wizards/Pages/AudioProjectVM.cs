using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of an audio project (disc or image): the audio files in track order, the device
    /// written to and the burn mode. The files' size is the planned space.
    /// </summary>
    public class AudioProjectVM : DeviceInfo
    {
        private string _imagePath;
        private bool _isDAO = true;

        /// <summary>
        /// The tracks, in the form the engine takes.
        /// </summary>
        public AudioList m_AudioList { get; private set; }

        public AudioProjectVM(DTWizardBase wizard, bool isBurnMode = true, bool isEditMode = false)
            : base(wizard, isBurnMode)
        {
            m_AudioList = new AudioList();
        }

        /// <summary>
        /// The audio image the project is made from: setting it makes it the project's content.
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (_imagePath == value) return;
                _imagePath = value;
                OnPropertyChanged("ImagePath");
                if (string.IsNullOrEmpty(value)) return;
                Clear();
                AddFiles(0, new StringCollection { value });
            }
        }

        /// <summary>
        /// Disc-at-once; track-at-once when false.
        /// </summary>
        public bool IsDAO
        {
            get { return _isDAO; }
            set
            {
                if (_isDAO == value) return;
                _isDAO = value;
                OnPropertyChanged("IsDAO");
            }
        }

        /// <summary>
        /// The chosen device is the engine's writable virtual drive, which burns track at once.
        /// </summary>
        public bool IsCurrentDeviceDTWritable
        {
            get { return CurrentPhysicalDevice != null && CurrentPhysicalDevice.Value != null && CurrentPhysicalDevice.Value.GetType() == TDeviceTypes.dtVirtualWritable; }
        }

        /// <summary>
        /// Inserts the files as tracks from the index on, in their order.
        /// </summary>
        public void AddFiles(int index, StringCollection fileNames)
        {
            foreach (var fileName in fileNames.Cast<string>().Where(File.Exists))
            {
                m_AudioList.Insert(index++, fileName);
                PlannedSpace += new FileInfo(fileName).Length;
            }
            OnPropertyChanged("NextIsEnabled");
        }

        public void Clear()
        {
            m_AudioList.Clear();
            PlannedSpace = 0;
            OnPropertyChanged("NextIsEnabled");
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            if (m_AudioList.Count == 0)
                return false;
            if (IsBurnMode && !WizardPageValidations.IsBurnToDiscValid(this))
                return false;
            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
    }

    /// <summary>
    /// The audio files of a project, as the view lists them and the engine reads them.
    /// </summary>
    public class AudioList : ObservableCollection<string>, IStringList
    {
        public int GetCount()
        {
            return Count;
        }

        public string GetItem(int nIndex)
        {
            return this[nIndex];
        }
    }
}
