using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// Page of a data project (disc or image): the files of the project and the image it is
    /// made from or written to. The project's size is the planned space.
    /// </summary>
    public class WriteDataProjectVM : DeviceInfo
    {
        private string _imagePath;

        public WriteDataProjectVM(DTWizardBase wizard, bool isBurnMode = true)
            : base(wizard, isBurnMode)
        {
            ProjectFiles = new ObservableCollection<string>();
        }

        public ObservableCollection<string> ProjectFiles { get; private set; }

        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (_imagePath == value) return;
                _imagePath = value;
                OnPropertyChanged("ImagePath");
                OnPropertyChanged("NextIsEnabled");
            }
        }

        /// <summary>
        /// Adds files and folders to the project; each counts once.
        /// </summary>
        public void AddFiles(StringCollection fileNames)
        {
            foreach (var path in fileNames.Cast<string>().Where(p => !ProjectFiles.Contains(p)))
            {
                ProjectFiles.Add(path);
                PlannedSpace += SizeOf(path);
            }
            OnPropertyChanged("NextIsEnabled");
        }

        private static long SizeOf(string path)
        {
            if (File.Exists(path))
                return new FileInfo(path).Length;
            if (Directory.Exists(path))
                return new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
            return 0;
        }

        public override void SetInitialValues()
        {
            base.SetInitialValues();
            ProjectFiles.Clear();
            PlannedSpace = 0;
        }
    }
}
