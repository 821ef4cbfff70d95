/*
 * Bindable description of one theme: its display name, preview image and resource URI. Each setter
 * returns early on an equal value, so PropertyChanged is raised only when a value actually
 * changes.
 */
using System;
using System.Windows;
using System.Windows.Media;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.Preferences.ViewModel
{
    class Theme : NotifyPropertyChangedObject
    {
        private string _themeName;
        public string ThemeName
        {
            get { return _themeName; }
            set
            {
                // String == compares text, so assigning the same name again raises no
                // notification.
                if (_themeName == value) return;
                _themeName = value;
                OnPropertyChanged("ThemeName");
            }
        }

        private ImageSource _themePreviewImageSource;
        public ImageSource ThemePreviewImageSource 
        {
            get { return _themePreviewImageSource; }
            set
            {
                if (_themePreviewImageSource == value) return;
                _themePreviewImageSource = value;
                OnPropertyChanged("ThemePreviewImageSource");
            }
        }

        private Uri _themeResourceUri;
        public Uri ThemeResourceUri
        {
            get { return _themeResourceUri; }
            set
            {
                // Uri overloads ==, so two equal URIs built separately also count as unchanged.
                if (_themeResourceUri == value) return;
                _themeResourceUri = value;
                OnPropertyChanged("ThemeResourceUri");
            }
        }

        public Theme() { }

        public Theme(string themeName, ImageSource themePreviewImageSource, Uri themeResourceUri)
        {
            // Going through the setters means the constructor raises a change notification for
            // each non-default argument.
            ThemeName = themeName;
            ThemePreviewImageSource = themePreviewImageSource;
            ThemeResourceUri = themeResourceUri;
        }
    }
}
