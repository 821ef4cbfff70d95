/*
 * A bindable view model for one entry listed from a network device: a file, a directory or the up
 * entry. Each stored property goes through SetProperty and also raises change notices for the
 * properties derived from it. The preview is chosen in order: a loaded local image, then an
 * assigned thumbnail, then a theme resource picked from the entry type and category. Setting
 * LocalPath starts an asynchronous image load that is discarded if the path changes before it
 * ends. Transfer state is tracked per task id, and equality compares the same eight fields in both
 * the class and its comparer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.ViewModel.BindableBase;
using ObneVik.ViewModel.NetworkDeviceFiles.Base;
using DotNetCommon.Utils;
using DotNetCommon.Utils.FileTransfer;
using static ObneVik.ViewModel.NetworkDeviceFiles.Base.NetDeviceCategory;
using System.Windows.Input;

namespace ObneVik.ViewModel.NetworkDevices.Base
{
    public class BaseNetDeviceFileVM : ZBindableBase, IEquatable<BaseNetDeviceFileVM>, ICloneable
    {
        private bool _isSelected;

        /// <summary>
        /// The up entry never changes selection: the setter returns before storing, so it keeps its
        /// current value, which is false by default.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (IsUp)
                {
                    return;
                }

                SetProperty(ref _isSelected, value);
            }
        }

        /// <summary>
        /// This drives IsAlbumItem, IsAlbumCategory and the DefaultThumbnail key, but setting it
        /// raises no change notice, so bindings to those derived values refresh only when another
        /// notice fires.
        /// </summary>
        public FileTransfer.eFSCategory CategoryType { get; set; }

        private bool _isDirectory;

        public bool IsDirectory
        {
            get => _isDirectory;
            set => SetProperty(ref _isDirectory, value);
        }

        private bool _isUp;

        /// <summary>
        /// An up entry is never a video or an image, cannot be selected and gets the up icon from
        /// DefaultThumbnail.
        /// </summary>
        public bool IsUp
        {
            get => _isUp;
            set => SetProperty(ref _isUp, value);
        }

        private string _fileName;

        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value);
        }

        public override string ToString()
        {
            return _fileName;
        }

        private string _path;

        public string Path
        {
            get => _path;
            set => SetProperty(ref _path, value);
        }

        private string _relPathWithFilename;

        public string RelPathWithFilename
        {
            get => _relPathWithFilename;
            set => SetProperty(ref _relPathWithFilename, value);
        }

        private string _formattedPath;

        public string FormattedPath
        {
            get => _formattedPath;
            set => SetProperty(ref _formattedPath, value);
        }

        private ulong _fileSize;

        /// <summary>
        /// FileSizeText is derived from this, so its notice is raised only when the stored size
        /// actually changes.
        /// </summary>
        public ulong FileSize
        {
            get => _fileSize;
            set
            {
                if (SetProperty(ref _fileSize, value))
                {
                    OnPropertyChanged(nameof(FileSizeText));
                }
            }
        }

        private DateTime _lastModDate;

        public DateTime LastModDate
        {
            get => _lastModDate;
            set
            {
                if (SetProperty(ref _lastModDate, value))
                {
                    OnPropertyChanged(nameof(LastModDate));
                }
            }
        }

        public string FileSizeText => GeneralUtils.HumanReadableBytes(_fileSize, true);

        /// <summary>
        /// This reads the backing field rather than Thumbnail, because the Thumbnail getter
        /// substitutes the default image when none is set.
        /// </summary>
        public bool IsDefaultThumbnail => _thumbnail == null;
        public bool IsFileNameVisible => IsAlbumItem || IsDefaultThumbnail;

        /// <summary>
        /// The type is taken from FormattedPath when it is not blank and from Path otherwise, so
        /// both properties must be set before this is read.
        /// </summary>
        public bool IsVideo => !IsUp && !IsDirectory && FileTransferHelper.GetFileTypeForPath(String.IsNullOrWhiteSpace(FormattedPath) ? Path : FormattedPath) == FileTransferFileType.VIDEO;
        public bool IsImage => !IsUp && !IsDirectory && FileTransferHelper.GetFileTypeForPath(String.IsNullOrWhiteSpace(FormattedPath) ? Path : FormattedPath) == FileTransferFileType.IMAGE;

        private double _progressValue;
        public double BeingTransferredProgress
        {
            get => _progressValue;
            set
            {
                if (SetProperty(ref _progressValue, value))
                {
                    OnPropertyChanged(nameof(BeingTransferredProgress));
                }
            }
        }

        private bool _isBeingTransferred;
        public bool IsBeingTransferred
        {
            get => _isBeingTransferred;
            set
            {
                if (SetProperty(ref _isBeingTransferred, value))
                {
                    OnPropertyChanged(nameof(IsBeingTransferred));
                }
            }
        }

        private bool _isBeingSent;
        public bool IsBeingSent
        {
            get => _isBeingSent;
            set
            {
                if (SetProperty(ref _isBeingSent, value))
                {
                    OnPropertyChanged(nameof(IsBeingSent));
                }
            }
        }

        /// <summary>
        /// True only for directories in the PictureAlbum category; file entries in that category
        /// give false here but true for IsAlbumCategory.
        /// </summary>
        public bool IsAlbumItem => CategoryType == FileTransfer.eFSCategory.PictureAlbum && IsDirectory;

        public bool IsAlbumCategory => CategoryType == FileTransfer.eFSCategory.PictureAlbum;

        public bool IsAlbumOrDefaultThumbnail => IsAlbumItem || IsDefaultThumbnail;

        private string _thumbnailPath;
        public string ThumbnailPath
        {
            get => _thumbnailPath;
            set
            {
                if (SetProperty(ref _thumbnailPath, value))
                {
                    OnPropertyChanged(nameof(ThumbnailPath));
                }
            }
        }

        private string _localPath;
        public string LocalPath
        {
            get => _localPath;
            set
            {
                if (SetProperty(ref _localPath, value))
                {
                    OnPropertyChanged(nameof(LocalPath));
                    OnPropertyChanged(nameof(IsImagePreview));
                    OnPropertyChanged(nameof(ShowFileBeingDownloaded));
                }

                // This runs even when the value is unchanged, so assigning the same path again
                // reloads the image.
                UpdateLocalImageSource();
            }
        }

        private ImageSource _localImageSource;
        public ImageSource LocalImageSource
        {
            get => _localImageSource;
            set
            {
                // The notices go to PreviewImageSource and DimensionsText, not to LocalImageSource
                // itself.
                if (Equals(_localImageSource, value))
                {
                    return;
                }
                _localImageSource = value;
                OnPropertyChanged(nameof(PreviewImageSource));
                // Clearing the cache makes DimensionsText recompute from the new image the next
                // time it is read.
                _textDimensions = null;
                OnPropertyChanged(nameof(DimensionsText));
            }
        }

        public ImageSource PreviewImageSource
        {
            get
            {
                if (LocalImageSource != null)
                {
                    return LocalImageSource;
                }
                return IsDefaultThumbnail ? null : Thumbnail;
            }
        }

        /// <summary>
        /// False only when a local file exists and the entry is a video.
        /// </summary>
        public bool IsImagePreview => string.IsNullOrWhiteSpace(LocalPath) || !IsVideo;

        
        private double _rotateAngle;
        private bool _forceRotation;
        /// <summary>
        /// Until the angle is set once, a non-image preview derives its angle from the thumbnail
        /// shape: a 1080 wide by 1920 tall thumbnail gives 90, and a 1920 by 1080 one gives 0. Any
        /// set switches permanently to the stored angle.
        /// </summary>
        public double RotateAngle
        {
            get
            {
                if (_forceRotation || IsImagePreview)
                {
                    return _rotateAngle;
                }

                if (Thumbnail == null)
                {
                    return 0;
                }

                return Thumbnail.Width < Thumbnail.Height ? 90 : 0;
            }
            set
            {
                // The flag is set before the comparison, so even setting the current value
                // switches to the stored angle.
                _forceRotation = true;
                if (SetProperty(ref _rotateAngle, value))
                {
                    OnPropertyChanged(nameof(RotateAngle));
                }
            }
        }

        private RelayCommand _rotatePreviewCommand;
        public ICommand RotatePreviewCommand => _rotatePreviewCommand ?? (_rotatePreviewCommand = new RelayCommand(RotatePreview, RotatePreviewCanExecute));

        private void RotatePreview()
        {
            // The angle is not wrapped, so four presses starting from 0 give 360.
            RotateAngle += 90;
        }

        /// <summary>
        /// ClearProgress calls CommandManager.InvalidateRequerySuggested, so this is re-evaluated
        /// once the transfer flag is reset.
        /// </summary>
        private bool RotatePreviewCanExecute()
        {
            return !IsBeingTransferred;
        }

        public bool ShowFileBeingDownloaded => string.IsNullOrWhiteSpace(LocalPath) && !IsImage;

        private ImageSource _thumbnail;
        /// <summary>
        /// The getter falls back to DefaultThumbnail, so it is null only if that resource lookup
        /// fails. The setter notifies every property that depends on whether a custom thumbnail is
        /// set.
        /// </summary>
        public ImageSource Thumbnail
        {
            get
            {
                if (_thumbnail == null)
                {
                    return DefaultThumbnail;
                }
                return _thumbnail;
            }
            set
            {
                if (SetProperty(ref _thumbnail, value))
                {
                    OnPropertyChanged(nameof(IsDefaultThumbnail));
                    OnPropertyChanged(nameof(IsAlbumOrDefaultThumbnail));
                    OnPropertyChanged(nameof(IsVideo));
                    OnPropertyChanged(nameof(IsFileNameVisible));
                    OnPropertyChanged(nameof(PreviewImageSource));
                    OnPropertyChanged(nameof(RotateAngle));
                }
            }
        }

        /// <summary>
        /// The key comes from the up flag first, then from the directory flag, then from the file
        /// type of FileName, which differs from IsVideo and IsImage because they classify by path.
        /// For example, a video file in a gallery-like category maps to "NetDeviceGalleryVideo".
        /// The lookup goes through the main window's resources, so the result follows the current
        /// theme and is null when there is no main window or no matching key.
        /// </summary>
        public ImageSource DefaultThumbnail
        {
            get
            {
                string key;
                if (IsUp)
                {
                    key = IsAlbumCategory ? "NetDeviceFileTypeUpBig" : "NetDeviceFileTypeUp";
                }
                else if (IsDirectory)
                {
                    key = IsAlbumItem ? "NetDeviceFileTypeAlbumBig" : "NetDeviceFileTypeFolder";
                }
                else
                {
                    switch (FileTransferHelper.GetFileTypeForPath(FileName))
                    {
                        case FileTransferFileType.BOOK:
                            key = "NetDeviceFileTypeBook";
                            break;
                        case FileTransferFileType.DOCUMENT:
                            key = "NetDeviceFileTypeDocument";
                            break;
                        case FileTransferFileType.VIDEO:
                            key = IsGalleryLikeType(CategoryType) ? "NetDeviceGalleryVideo" : "NetDeviceFileTypeVideo";
                            break;
                        case FileTransferFileType.MUSIC:
                            key = "NetDeviceFileTypeMusic";
                            break;
                        case FileTransferFileType.IMAGE:
                            // Images in the PictureAlbum category also get the gallery picture
                            // icon, even when IsGalleryLikeType does not include that category.
                            key = IsGalleryLikeType(CategoryType) || CategoryType == FileTransfer.eFSCategory.PictureAlbum ? "NetDeviceGalleryPicture" : "NetDeviceFileTypePicture";
                            break;
                        case FileTransferFileType.OTHER:
                            key = "NetDeviceFileTypeUnknown";
                            break;
                        case FileTransferFileType.UNKNOWN:
                            key = "NetDeviceFileTypeUnknown";
                            break;
                        default:
                            key = "NetDeviceFileTypeUnknown";
                            break;
                    }
                }

                return Application.Current.MainWindow?.TryFindResource(key) as ImageSource;
            }
        }

        public ImageSource VideoWatermarkSource => Application.Current.MainWindow?.TryFindResource("NetDeviceGalleryVideoWatermark") as ImageSource;

        /// <summary>
        /// A set, so adding the same task id twice keeps one entry, and ClearProgress resets the
        /// flags only when the set is empty.
        /// </summary>
        public HashSet<int> BeingTransferredTaskIds { get; set; } = new HashSet<int>();

        #region Constructor

        public BaseNetDeviceFileVM()
        {
            // Both properties are resolved from theme resources, so re-raising them makes bindings
            // fetch the new theme's images.
            ThemeManager.Instance.OnThemeChanged += () =>
            {
                OnPropertyChanged(nameof(VideoWatermarkSource));
                OnPropertyChanged(nameof(DefaultThumbnail));
            };
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// With ids {3, 7}, ClearProgress(3) leaves {7} and the flags stay on; ClearProgress(7)
        /// then empties the set and resets the flags. With withTaskId set to false, no id is
        /// removed and only the emptiness check runs.
        /// </summary>
        public void ClearProgress(int forTaskId, bool withTaskId = true)
        {
            if (withTaskId)
            {
                BeingTransferredTaskIds.Remove(forTaskId);
            }

            if (BeingTransferredTaskIds.Count == 0)
            {
                IsBeingTransferred = false;
                BeingTransferredProgress = 0;
                IsBeingSent = false;
            }
            // This re-queries command states such as RotatePreviewCommand, which depends on
            // IsBeingTransferred.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The selection setter ignores this on the up entry, so only the image is cleared there.
        /// </summary>
        public void ClearPreviewStuff()
        {
            IsSelected = false;
            LocalImageSource = null;
        }

        /// <summary>
        /// Async void, so a caller cannot wait for it. The image file is read on a worker thread,
        /// and the result is assigned back after the await unless LocalPath changed meanwhile.
        /// </summary>
        public async void UpdateLocalImageSource()
        {
            // For a non-image, or when no local path is set, the image is cleared instead. A load
            // that returns null shows a localized message box with an OK button.
            if (IsImage && !String.IsNullOrWhiteSpace(LocalPath))
            {
                string path = LocalPath;
                ImageSource image = await GenerateImage(path);
                if (path != LocalPath)
                {
                    return;
                }
                LocalImageSource = image;
                if (LocalImageSource == null)
                {
                    DTMessageBox.Show(DTLocalization.GetString(6498), MessageBoxButton.OK);
                }
            }
            else
            {
                LocalImageSource = null;
            }
        }

        private Task<ImageSource> GenerateImage(string path)
        {
            return Task.Run(() =>
            {
                // A file that cannot be read as an image gives null, which the caller reports.
                try
                {
                    return ImageHelper.GetImageSourceFromFile(path);
                }
                catch (Exception)
                {
                    return null;
                }
            });
        }

        private string _textDimensions;
        /// <summary>
        /// The text is cached after the first read, and the LocalImageSource setter clears it.
        /// </summary>
        public string DimensionsText => _textDimensions ?? (_textDimensions = GetDimensions());

        /// <summary>
        /// Returns an empty string when no image is loaded, or when it is not a BitmapSource: the
        /// cast then gives null, and the exception thrown by reading its size is swallowed.
        /// </summary>
        public string GetDimensions()
        {
            if (LocalImageSource != null)
            {
                try
                {
                    var image = LocalImageSource as BitmapSource;
                    // The text is formatted as width x height, e.g. "4000 x 3000" for a landscape
                    // image.
                    return image.PixelWidth + " x " + image.PixelHeight;
                }
                catch (Exception)
                {
                }
            }
            return "";
        }


        #endregion

        #region Equality

        /// <summary>
        /// Selection, thumbnail, local path and transfer state are not compared, so two entries
        /// that list the same remote item are equal whatever their preview or progress.
        /// </summary>
        public bool Equals(BaseNetDeviceFileVM y)
        {
            if (ReferenceEquals(this, y))
            {
                return true;
            }

            if (this == null || y == null)
            {
                return false;
            }

            return CategoryType == y.CategoryType &&
                    FileName == y.FileName &&
                    FileSize == y.FileSize &&
                    FormattedPath == y.FormattedPath &&
                    LastModDate == y.LastModDate &&
                    Path == y.Path &&
                    IsDirectory == y.IsDirectory &&
                    IsUp == y.IsUp;
        }

        /// <summary>
        /// A shallow copy: the clone shares the BeingTransferredTaskIds set and the image
        /// references with the original. The constructor does not run, so the clone adds no
        /// theme-change handler of its own.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }

    /// <summary>
    /// Compares the same eight fields as BaseNetDeviceFileVM.Equals, for use in hash-based
    /// collections and in LINQ operations.
    /// </summary>
    class BaseNetDeviceFileComparer : IEqualityComparer<BaseNetDeviceFileVM>
    {
        public bool Equals(BaseNetDeviceFileVM x, BaseNetDeviceFileVM y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return x.CategoryType == y.CategoryType &&
                   x.FileName == y.FileName &&
                   x.FileSize == y.FileSize &&
                   x.FormattedPath == y.FormattedPath &&
                   x.LastModDate == y.LastModDate &&
                   x.Path == y.Path &&
                   x.IsDirectory == y.IsDirectory &&
                   x.IsUp == y.IsUp;
        }

        /// <summary>
        /// The hash XORs the field hashes, treating null and empty strings both as 0. Equal entries
        /// therefore always hash alike, but swapping the FileName and Path values gives the same
        /// hash. IsDirectory and IsUp are left out of the hash.
        /// </summary>
        public int GetHashCode(BaseNetDeviceFileVM vm)
        {
            if (vm == null)
            {
                return 0;
            }

            int hashFileName = String.IsNullOrEmpty(vm.FileName) ? 0 : vm.FileName.GetHashCode();
            int hashFormattedPath = String.IsNullOrEmpty(vm.FormattedPath) ? 0 : vm.FormattedPath.GetHashCode();
            int hashPath = String.IsNullOrEmpty(vm.Path) ? 0 : vm.Path.GetHashCode();
            int hashFileSize = vm.FileSize.GetHashCode();
            int hashLastModDate = vm.LastModDate.GetHashCode();
            // Convert.ToInt32 on the enum yields its underlying numeric value.
            int hashCategoryType = Convert.ToInt32(vm.CategoryType);

            return hashFileName ^ hashFormattedPath ^ hashPath ^ hashFileSize ^ hashLastModDate ^ hashCategoryType;
        }
    }
}
