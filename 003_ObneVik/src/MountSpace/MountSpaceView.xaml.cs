/*
 * Hosts an Awesomium web control in a widget that grows and shrinks between two heights kept in
 * its resources, using the show and hide storyboards when they exist. The constructor restores the
 * shown flag from settings and writes it back when the application closes. It also follows option
 * changes to enable or disable the widget. On the first Loaded event the control is handed to the
 * shared interaction object, and the config setting then picks enable or disable. IsControlEnabled
 * decides whether the view is visible at all, and IsMountSpaceShown decides whether it is
 * expanded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Awesomium.Core;
using Awesomium.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using DotNetCommon.Utils;
using Microsoft.Win32;

namespace ObneVik.MountSpace
{
    /// <summary>
    /// Interaction logic for MountSpaceView.xaml
    /// </summary>
    public partial class MountSpaceView
    {
        public bool IsControlEnabled = false;
        public bool IsMountSpaceShown = false;

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the view is added to the tree
        /// again, so this flag limits setup to the first time.
        /// </summary>
        private bool firstLoad = true;

        #region Storyboards

        private Storyboard _storyboardHide;
        private Storyboard _storyboardShow;

        #endregion

        public MountSpaceView()
        {
            InitializeComponent();
            AwesomeControl.WebSession = WebCore.CreateWebSession(WebPreferences.Default);
            // A default of 1 means the widget starts expanded when no value is stored; any nonzero
            // stored value converts to true.
            IsMountSpaceShown = Convert.ToBoolean(App.settings.GetInt("IsMountSpaceShown", "GuiNamespace", 1));

            _storyboardHide = Resources["HideMountSpace"] as Storyboard;
            // If a storyboard is missing from the resources, its field stays null and the animated
            // path only updates visibility and flags, with no height change.
            if (_storyboardHide != null)
            {
                _storyboardHide.Completed +=
                    (o, args) =>
                    {
                        HideMountSpaceCompleted();
                    };
            }

            _storyboardShow = Resources["ShowMountSpace"] as Storyboard;
            if (_storyboardShow != null)
            {
                _storyboardShow.Completed += (o, args) =>
                                             {
                                                 ShowMountSpaceCompleted();
                                             };
            }

            Loaded += OnLoaded;
            // Only the enabled flag is used here; the media and hardware arguments are ignored.
            EventAggregator.OnOptionsChanged += (mediaInfo, hardwareId, mountSpaceEnabled) =>
            {
                if (mountSpaceEnabled) EnableMountSpace(); else DisableMountSpace();
            };

            EventAggregator.OnApplicationClosing += () =>
            {
                App.settings.SetInt("IsMountSpaceShown", "GuiNamespace", Convert.ToInt32(IsMountSpaceShown));
            };
        }

        void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            if (firstLoad)
            {
                MountSpaceInteraction.InteractionObject.AwesomeControl = AwesomeControl;
                MountSpaceInteraction.InteractionObject.InitAwesomiumControl();
                firstLoad = false;
                if (Convert.ToBoolean(App.settings.GetInt("MountSpaceEnabled", "Config", 1))) EnableMountSpace(); else DisableMountSpace();
            }
        }

        #region Show and hide

        public void RefreshState()
        {
            // Sets the height at once, without animation or visibility changes, to match the
            // current flag.
            if (IsMountSpaceShown)
            {
                Height = (double)Resources["WidgetMaximizedHeight"];
            }
            else
            {
                Height = (double)Resources["WidgetMinimizedHeight"];
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            MountSpaceInteraction.InteractionObject.InvokeWindowScript("dtOnWidgetHide");
            HideMountSpace();
        }

        private void Header_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            MountSpaceInteraction.InteractionObject.InvokeWindowScript("dtOnWidgetShow");
            ShowMountSpace();
        }

        public void HideMountSpace(bool ignoreStoryBoard = false)
        {
            if (ignoreStoryBoard)
            {
                Height = (double)Resources["WidgetMinimizedHeight"];
                HideMountSpaceCompleted();
            }
            else
            {
                if (_storyboardHide != null)
                {
                    // The animation runs on the element named MountSpace, and its Completed
                    // handler runs HideMountSpaceCompleted later, so the flag below is already
                    // false while the animation plays.
                    _storyboardHide.Begin(MountSpace);
                }
            }

            IsMountSpaceShown = false;
        }

        private void HideMountSpaceCompleted()
        {
            ClipBorder.CornerRadius = new CornerRadius(2);
            AwesomeControl.Visibility = Visibility.Collapsed;
            HeaderButton.Visibility = Visibility.Visible;
            // An enabled widget stays visible as a collapsed header button; only a disabled one
            // hides the whole view.
            if (!IsControlEnabled)
            {
                Visibility = Visibility.Hidden;
            }
        }

        public void ShowMountSpace(bool ignoreStoryBoard = false)
        {
            // Visibility changes before the animation so the web content can be seen while the
            // widget expands.
            ShowMountSpaceStarted();

            if (ignoreStoryBoard)
            {
                Height = (double)Resources["WidgetMaximizedHeight"];
                ShowMountSpaceCompleted();
            }
            else
            {
                if (_storyboardShow != null)
                {
                    _storyboardShow.Begin(MountSpace);
                }
            }

            IsMountSpaceShown = true;
        }

        private void ShowMountSpaceStarted()
        {
            AwesomeControl.Visibility = Visibility.Visible;
            HeaderButton.Visibility = Visibility.Collapsed;
            // When disabled, the content is made visible but the view keeps its hidden state.
            if (IsControlEnabled)
            {
                Visibility = Visibility.Visible;
            }
        }

        private void ShowMountSpaceCompleted()
        {
            ClipBorder.CornerRadius = new CornerRadius(0);
        }

        public void EnableMountSpace()
        {
            IsControlEnabled = true;
            // Applies the remembered state again with animation, so enabling restores the last
            // expanded or collapsed layout.
            if (IsMountSpaceShown)
            {
                ShowMountSpace();
            }
            else
            {
                HideMountSpace();
            }
        }

        public void DisableMountSpace()
        {
            IsControlEnabled = false;
            // HideMountSpace sets IsMountSpaceShown to false; the user's state is kept for a later
            // enable or save.
            bool isMountSpaceShown = IsMountSpaceShown;
            // Passing true skips the storyboard, so the view is hidden and minimized at once.
            HideMountSpace(true);
            IsMountSpaceShown = isMountSpaceShown;
        }
        #endregion
    }
}
