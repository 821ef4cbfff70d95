/*
 * Represents one catalog entry for a wizard view, with localized header and description text, an
 * image, visibility, and a command to run when the entry is chosen. Text is looked up by string id
 * on every read, so a language change only needs to raise change notifications for Header and
 * Description. Images are resolved by resource key in the constructor and resolved again on each
 * theme change. CatalogImage shows either the normal or the locked image, depending on the
 * feature-activation flag.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.ViewModel.Wizards
{
    public class MainCatalogItem : NotifyPropertyChangedObject
    {
        public string Header => DTLocalization.GetString(_headerStringId);

        public string Description
        {
            get
            {
                // For this one description id, the localized text has its "{0}" placeholder filled
                // with a fixed product name. Every other id is returned unchanged.
                if (_descriptionStringId == 6322)
                    return DTLocalization.GetString(_descriptionStringId).Replace("{0}", "DAEMON Tools Ultra");

                return DTLocalization.GetString(_descriptionStringId);
            }
        }

        /// <summary>
        /// Joins the current header and description with a space, so both follow the current
        /// language.
        /// </summary>
        public string AutomationText => $"{Header} {Description}";

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                if (value != _isVisible)
                {
                    _isVisible = value;
                    OnPropertyChanged(nameof(IsVisible));
                }
            }
        }

        public ICommand Command
        {
            get
            {
                return _command;
            }
            set
            {
                if(value != _command)
                {
                    _command = value;
                    OnPropertyChanged(nameof(Command));
                }
            }
        }

        public object CommandParameter
        {
            get
            {
                return _commandParameter;
            }
            set
            {
                if (value != _commandParameter)
                {
                    _commandParameter = value;
                    OnPropertyChanged(nameof(CommandParameter));
                }
            }
        }

        /// <summary>
        /// The getter picks between two images, but the setter only stores the normal image. The
        /// locked image can only be set from the constructor or the theme handler.
        /// </summary>
        public ImageSource CatalogImage
        {
            get
            {
                if (_isFeatureActivated)
                    return _catalogImage;

                return _catalogImageLocked;
            }
            set
            {
                if (value != _catalogImage)
                {
                    _catalogImage = value;
                    OnPropertyChanged(nameof(CatalogImage));
                }
            }
        }

        public MainCatalogItem(int headerId, int descriptionId, ICommand command, object commandParameter, string image, string imageLocked = null, string featureGUID = null)
        {
            _headerStringId = headerId;
            _descriptionStringId = descriptionId;
            Command = command;
            CommandParameter = commandParameter;

            // TryFindResource with "as" leaves the image null when the key is missing or the
            // resource is not an ImageSource.
            CatalogImage = Application.Current.TryFindResource(image) as ImageSource;

            if(!String.IsNullOrEmpty(imageLocked))
                _catalogImageLocked = Application.Current.TryFindResource(imageLocked) as ImageSource;

            // The locked image is reloaded first. That way, when the CatalogImage setter raises
            // its notification, bindings that re-read the getter already see the current theme's
            // locked image.
            ThemeManager.Instance.OnThemeChanged += () =>
            {
                if (!String.IsNullOrEmpty(imageLocked))
                    _catalogImageLocked = Application.Current.TryFindResource(imageLocked) as ImageSource;

                CatalogImage = Application.Current.TryFindResource(image) as ImageSource;
            };

            TranslationManager.Instance.LanguageChanged += delegate(object sender, EventArgs args)
            {
                OnPropertyChanged(nameof(Header));
                OnPropertyChanged(nameof(Description));
            };
        }

        /// <summary>
        /// Raises a change notification for CatalogImage without storing anything, so bindings
        /// re-read the getter's choice between the normal and locked image.
        /// </summary>
        private void RefreshLicenseState()
        {
            OnPropertyChanged(nameof(CatalogImage));
        }

        private ImageSource _catalogImage;
        private ImageSource _catalogImageLocked;
        private ICommand    _command;
        private object      _commandParameter;
        private int         _headerStringId;
        private int         _descriptionStringId;
        /// <summary>
        /// Entries start visible and activated, so the normal image is shown until the flag becomes
        /// false.
        /// </summary>
        private bool        _isVisible          = true;
        private bool        _isFeatureActivated = true;
    }
}
