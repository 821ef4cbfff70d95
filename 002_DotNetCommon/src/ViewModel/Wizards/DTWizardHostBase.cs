/*
 * Keeps one wizard per project type, switches the single current wizard, and opens wizards from
 * outside entry points such as an image to burn, edit, convert or boot from USB. The map is built
 * on the first read of Wizards by the subclass's CreateWizards. Each Create*Wizard method takes
 * its wizard from that map, makes it current, picks a start page, raises the show-panel event and
 * calls OnOpenWizard; most first ask the wizard's CanClose and show a warning instead when it
 * refuses. The aggregator's show and hide events, subscribed in the constructor, turn the current
 * wizard's active flag on and off. A quick erase can also be started from the current device page,
 * and RequestClose refuses while it runs.
 */
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using JalraLia.NET.Common.Utils.Clases;
using EngineLib;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace DotNetCommon.ViewModel.Wizards
{
    public abstract class DTWizardHostBase : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Stays null until Wizards is first read; RequestClose treats a null or empty map as
        /// nothing to protect and allows closing.
        /// </summary>
        protected Dictionary<ProjectType, DTWizardBase> _wizards;
        private DTWizardBase _currentWizard;
        /// <summary>
        /// Must assign _wizards: Wizards returns whatever this leaves, and every entry point
        /// indexes the result.
        /// </summary>
        protected abstract void CreateWizards();

        /// <summary>
        /// Progress model of the quick erase last started by Erase; each call replaces it with a
        /// new one.
        /// </summary>
        protected ProgressPageVM eraseProgressPageVM;
        private bool _isEraseInProgress = false;

        public Dictionary<ProjectType, DTWizardBase> Wizards
        {
            get
            {
                // Built lazily on first read; later reads return the same map.
                if (_wizards == null)
                {
                    CreateWizards();
                }
                return _wizards;
            }
        }

        public DTWizardBase CurrentWizard
        {
            get => _currentWizard;
            set
            {
                // Assigning the wizard that is already current does nothing, so no change event
                // fires again.
                if (value == _currentWizard) return;
                // The wizard left is deactivated, so at most one wizard is active at a time.
                if (_currentWizard != null)
                    _currentWizard.IsCurrentWizardActive = false;
                _currentWizard = value;

                if (_currentWizard != null)
                {
                    _currentWizard.IsCurrentWizardActive = true;
                    // Listeners receive the wizard's type as a string, not the wizard itself.
                    EventAggregator.FireWizardChanged(_currentWizard.WizardType.ToString());
                    // A handler of the event may have set CurrentWizard to null; the field is then
                    // put back to the wizard just chosen.
                    if (_currentWizard == null)
                        _currentWizard = value;
                }

                // Raised for null too, as when the hide-panel handler clears the wizard.
                OnPropertyChanged("CurrentWizard");
            }
        }

        public bool IsEraseInProgress
        {
            get { return _isEraseInProgress; }
            set
            {
                if (_isEraseInProgress == value)
                    return;

                _isEraseInProgress = value;
                OnPropertyChanged("IsEraseInProgress");
                // TrayToolTipText is raised as well, so bindings to it are refreshed whenever the
                // erase flag changes.
                OnPropertyChanged("TrayToolTipText");
            }
        }

        private RelayCommand _erase;
        public System.Windows.Input.ICommand EraseCommand
        {
            get
            {
                if (_erase == null)
                {
                    _erase = new RelayCommand(Erase, EraseCanExecute);
                }

                return _erase;
            }
        }


        private void Erase()
        {
            // The current page's model must be a DeviceInfo; the cast throws otherwise.
            var devicePage = (DeviceInfo)CurrentWizard.CurrentPage.Model;
            // A disc that is not rewritable gets a message and no erase; nothing else changes.
            if(!EngineHelper.IsRWDisc(devicePage.CurrentDiskType))
            {
                DTMessageBox.Show(DTLocalization.GetString(8731), MessageBoxButton.OK);
                return;
            }

            // Any answer other than Yes, including closing the box, cancels before any state
            // changes.
            if(DTMessageBox.Show(Application.Current.MainWindow, DTLocalization.GetString(4379), null, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;
            
            // Uses the EraseDisc wizard from the map, which is built here if needed; a map without
            // that entry throws KeyNotFoundException.
            eraseProgressPageVM = new ProgressPageVM(Wizards[ProjectType.EraseDisc], ProjectType.EraseDisc);
            // Set before the asynchronous erase starts so RequestClose refuses to close while it
            // runs; the page's result, reported at the end, clears it.
            IsEraseInProgress = true;
            // Any change of the page's Result property ends the erase flag, whatever its value.
            eraseProgressPageVM.PropertyChanged += (s, e) => { if (e.PropertyName == "Result") IsEraseInProgress = false; };

            IMediaManager mediaManager = EngineHelper.DaemonEngine.GetMediaManager();
            IEraseParameters eraseParam;
            mediaManager.CreateEraseParameters(out eraseParam);
            eraseParam.SetDevice(devicePage.CurrentPhysicalDevice.Value);
            // The value 1 makes Erase return at once; progress and the result arrive through the
            // log handler.
            eraseParam.SetAsynchronous(1);
            eraseParam.SetEraseType(EraseDiskType.edQuick);
            // The progress model receives the engine's log and progress, which is how its Result
            // gets set.
            eraseParam.SetLogHandler(eraseProgressPageVM);

            mediaManager.Erase(eraseParam);
            // Listeners get the progress model so they can show the running erase.
            EventAggregator.FireWizardOperationStarted(eraseProgressPageVM, ProjectType.EraseDisc);
        }

        private bool EraseCanExecute()
        {
            // Always enabled; the disc-type check and the confirmation happen inside Erase.
            return true;
        }

        public DTWizardHostBase()
        {
            EventAggregator.OnHideWizardPanel += OnHideWizardPanel;
            EventAggregator.OnShowWizardPanel += OnShowWizardPanel;
        }

        private void OnShowWizardPanel()
        {
            if(_currentWizard != null)
            {
                // Only the active flag is restored; the current wizard itself is not changed.
                _currentWizard.IsCurrentWizardActive = true;
            }
            OnPropertyChanged("VisibilityWizardPanel");
        }

        private void OnHideWizardPanel(DTWizardBase wizard)
        {
            if(_currentWizard != null)
            {
                _currentWizard.IsCurrentWizardActive = false;
            }
            // Clearing the current wizard makes the next ActivateExistingWizard for the same type
            // count as a switch, so OnOpenWizard runs again.
            CurrentWizard = null;
            OnPropertyChanged("VisibilityWizardPanel");
        }

        /// <summary>
        /// Returns false only when no wizard is registered for the type. If the wizard is already
        /// current, it only shows the panel again and does not re-run OnOpenWizard. The page then
        /// shown again is not reached through Next, so it starts no operation.
        /// </summary>
        public bool ActivateExistingWizard(ProjectType projectType)
        {
            // Cleared first, even when the lookup below fails.
            BaseApp.NextPressed = false;
            DTWizardBase wizard;
            if(!Wizards.TryGetValue(projectType, out wizard))
                return false;

            if( CurrentWizard != wizard )
            {
                // The wizard being left locks its field states before the switch.
                CurrentWizard?.LockFieldStates();
                CurrentWizard = wizard;
                // A wizard shown for the first time has no page yet and starts on its first one.
                if( CurrentWizard.CurrentPage == null )
                {
                    CurrentWizard.CurrentPage = CurrentWizard.Pages[ 0 ];
                }
                CurrentWizard.OnOpenWizard();
            }

            EventAggregator.FireShowWizardPanel();
            return true;
        }

        /// <summary>
        /// Has no await, so it runs synchronously. Unlike the ProjectType overload, it neither
        /// skips an unchanged wizard nor locks the previous one nor clears NextPressed, and it
        /// raises the panel before OnOpenWizard.
        /// </summary>
        public async void ActivateExistingWizard(DTWizardBase wizard)
        {
            CurrentWizard = wizard;
            if (CurrentWizard.CurrentPage == null)
            {
                CurrentWizard.CurrentPage = CurrentWizard.Pages[0];
            }
            EventAggregator.FireShowWizardPanel();
            CurrentWizard.OnOpenWizard();
        }

        public void CreateBurnWizard(string imagePath)
        {
            var newWizard = Wizards[ProjectType.BurnImage];
            // CanClose on the target wizard decides whether it may be restarted; when it refuses,
            // the wizard is left as it is and only a warning is shown.
            if( newWizard.CanClose() )
            {
                CurrentWizard = newWizard;
                CurrentWizard.OnOpenWizard();
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
                // The path is applied only once the first page's view has loaded; the handler
                // removes itself, so it runs once.
                RoutedEventHandler onLoaded = null;
                onLoaded = (s,e)  =>
                {
                    newWizard.FirstPage.View.Loaded -= onLoaded;
                    // An empty or null path leaves whatever image the page already has.
                    if(!string.IsNullOrEmpty(imagePath))
                    {
                        (CurrentWizard.FirstPage.Model as BurnImageVM).ImagePath = imagePath;
                    }
                };
                CurrentWizard.FirstPage.View.Loaded += onLoaded;

                EventAggregator.FireShowWizardPanel();
                CurrentWizard.OnOpenWizard();
            }
            else
            {
                // The warning text is resource 8825 with "{0}" replaced by the wizard's name,
                // resource 8054; the other entry points differ only in the name resource.
                DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", DTLocalization.GetString(8054)), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public void CreateScanThisPCWizard()
        {
            var newWizard = Wizards[ProjectType.ScanThisPC];

            if (newWizard.CanClose())
            {
                CurrentWizard = newWizard;
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;

                EventAggregator.FireShowWizardPanel();
                CurrentWizard.OnOpenWizard();
            }
            else
            {
                DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", DTLocalization.GetString(9040)), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public void CreateConvertWizard(StringCollection imagesPath)
        {
            var newWizard = Wizards[ProjectType.ConvertImage];
            if (newWizard.CanClose())
            {
                CurrentWizard = newWizard;
                CurrentWizard.OnOpenWizard();
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
                var converterModel = CurrentWizard.FirstPage.Model as ConverterParamsVM;
                // Sources from an earlier run are cleared before the new paths are applied.
                converterModel.SourceItemsCollection.Clear();

                EventAggregator.FireShowWizardPanel();
                CurrentWizard.OnOpenWizard();
                // imagesPath must not be null; Count is read without a check. Each path is
                // assigned to ImagePath in turn.
                if (imagesPath.Count > 0)
                {
                    foreach (var imgPath in imagesPath)
                    {
                        converterModel.ImagePath = imgPath;
                    }
                }               
            }
            else
            {
                DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", DTLocalization.GetString(8602)), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public void CreateGrabDiskWizard(string letter)
        {
            var newWizard = Wizards[ProjectType.GrabImage];
            if (newWizard.CanClose())
            {
                CurrentWizard = newWizard;
                // The cast yields null unless the GrabImage entry is a MakeDiscImageWizard, and
                // that null is used below only when a letter is given.
                var diskWizard = CurrentWizard as MakeDiscImageWizard;

                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
                if( !string.IsNullOrEmpty( letter ) )
                {
                    // A drive letter preselects that device; an empty one leaves the device choice
                    // to the page.
                    diskWizard.MakeDiscImageVm.SetInitialDeviceLetter( letter );
                }

                EventAggregator.FireShowWizardPanel();
                CurrentWizard.OnOpenWizard();
            }
            else
            {
                DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", DTLocalization.GetString(8868)), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public void CreateCreateImageWizard(StringCollection imagesPath)
        {
            var newWizard = Wizards[ProjectType.CreateDataImage];
            if(newWizard.CanClose())
            {
                // Reuses the type-based activation, which also clears NextPressed and calls
                // OnOpenWizard only when the wizard changes.
                ActivateExistingWizard(ProjectType.CreateDataImage);
                EventAggregator.FireShowWizardPanel();

                CurrentWizard.OnOpenWizard();
                CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
                if(newWizard is CreateDataImageWizard)
                {
                    (CurrentWizard as CreateDataImageWizard).WriteDataProjectVM.AddFiles(imagesPath);
                }

                // Called explicitly so the page sees the files just added, since assigning
                // CurrentPage to the page already shown may not re-show it.
                CurrentWizard.CurrentPage.Model.OnShowPage();
            }
            else
            {
                DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", DTLocalization.GetString(8868)), MessageBoxButton.OK, MessageBoxImage.Warning);
            }                        
        }

        public void CreateEditImageWizard(string imagePath, ProjectType forcedProjectType = ProjectType.EditDataImage)
        {
            var correctedPath = EngineHelper.GetImageMetaFileName(imagePath);

            bool isRegularImage;
            if (string.IsNullOrEmpty(correctedPath))
            {
                // With no meta file the caller's type decides: only EditDataImage gives the data
                // wizard, so EditAudioImage or any other value picks the audio one.
                isRegularImage = forcedProjectType == ProjectType.EditDataImage;
            }
            else
            {
                IImageInfo imageInfo;
                EngineHelper.DaemonEngine.GetImageInfo(correctedPath, out imageInfo);
                // With a meta file the engine's image info decides, and IsAudio picks the audio
                // wizard.
                isRegularImage = !imageInfo.IsAudio;
            }

            var desiredWizard = isRegularImage ? this.Wizards[ProjectType.EditDataImage] : this.Wizards[ProjectType.EditAudioImage];
            SenderGoogleAnalytics.SendMessageEvent("Wizards", (isRegularImage ? ProjectType.EditDataImage : ProjectType.EditAudioImage).ToString(), "Opened", 0u);
            if(desiredWizard.CanClose())
            {
                CurrentWizard?.LockFieldStates();
                CurrentWizard = desiredWizard;
                // The image is chosen, so the wizard opens on its project page, the first page
                // after the one that chooses the image; the project is saved beside the image.
                var imagePages = CurrentWizard.Pages.Select(page => page.Model).OfType<EditImageAdvancedOptionsVM>();
                // The first advanced-options page gets the image itself and the last one a unique
                // file name derived from it; with a single such page both lines hit the same model
                // and the unique name is what remains.
                imagePages.First().ImagePath = imagePath;
                imagePages.Last().ImagePath = EngineHelper.GetUniqueFileName(imagePath);
                // First throws if every page is an advanced-options page.
                CurrentWizard.CurrentPage = CurrentWizard.Pages.First(page => !(page.Model is EditImageAdvancedOptionsVM));
                CurrentWizard.OnOpenWizard();

                EventAggregator.FireShowWizardPanel();

                CurrentWizard.OnOpenWizard();
                CurrentWizard.CurrentPage.Model.OnShowPage();

                if(!string.IsNullOrEmpty(correctedPath))
                {
                    // Only when a meta file was found, a background thread waits 500 ms and then
                    // sets the project path on the main dispatcher.
                    var thread = new System.Threading.Thread(() =>
                    {
                        System.Threading.Thread.Sleep(500);
                        JalraLia.NET.Common.Utils.ThreadHelper.ExecuteInMainDispatcher(() =>
                        {
                            if (desiredWizard is CreateDataImageWizard)
                            {
                                (desiredWizard as CreateDataImageWizard).WriteDataProjectVM.ImagePath = "";
                                (desiredWizard as CreateDataImageWizard).WriteDataProjectVM.ImagePath = correctedPath;
                            }
                            if (desiredWizard is CreateAudioImageWizard)
                            {
                                (desiredWizard as CreateAudioImageWizard).AudioProjectVM.ImagePath = "";
                                (desiredWizard as CreateAudioImageWizard).AudioProjectVM.ImagePath = correctedPath;
                            }
                        }, true);
                    });

                    thread.Start();
                }
            }
            else
            {
                DTMessageBox.Show(DTLocalization.GetString(8825).Replace("{0}", DTLocalization.GetString(8826)), MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public void CreateRamWizard(string imagePath)
        {
            // The cast throws unless the CreateRAMDisc entry is a CreateRAMDiscWizard.
            CreateRAMDiscWizard ramWizard = (CreateRAMDiscWizard)Wizards[ProjectType.CreateRAMDisc];
            // The wizard becomes current before the silent attempt and stays current whatever it
            // returns.
            CurrentWizard = ramWizard;
            // Only a result of 1 shows the panel and opens the wizard; any other result shows
            // nothing.
            if (ramWizard.TryCreateRamSilent(imagePath) == 1)
            {
                EventAggregator.FireShowWizardPanel();
                CurrentWizard.OnOpenWizard();
            }
        }

        public void CreateBootableUSBWizard(string imagePath)
        {
            // No CanClose check here: the wizard is switched to even if it is busy.
            CurrentWizard = Wizards[ProjectType.WriteImageUSB];
            CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
            // The first page is shown explicitly before the image path is set on the wizard.
            CurrentWizard.OnShowPage(CurrentWizard.CurrentPage);
            ((WriteBootImageToUSBWizard)CurrentWizard).SetImagePath(imagePath);
            EventAggregator.FireShowWizardPanel();
            CurrentWizard.OnOpenWizard();
        }

        public void CreateFileSharingSettingsWizard()
        {
            CurrentWizard = Wizards[ProjectType.CatchSettings];
            CurrentWizard.CurrentPage = CurrentWizard.FirstPage;
            CurrentWizard.OnShowPage(CurrentWizard.CurrentPage);
            EventAggregator.FireShowWizardPanel();
            CurrentWizard.OnOpenWizard();
        }

        /// <summary>
        /// Closing is allowed only when every created wizard can close and no host-started quick
        /// erase is running; a running operation refuses before any wizard's page is asked. If no
        /// wizards have been created, closing is always allowed.
        /// </summary>
        public bool RequestClose()
        {
            if (_wizards != null && _wizards.Count > 0)
            {
                    // Null entries are skipped in both checks; All stops at the first wizard that
                    // refuses.
                    return !IsEraseInProgress && !_wizards.Values.Any(dtWizard => dtWizard != null && dtWizard.IsOperationRunning)
                           && _wizards.Values.All(dtWizard => dtWizard == null || dtWizard.CanClose());
            }
            else
            {
                    return true;
            }
        }

        public void RefreshCurrentWizard()
        {
            // Does nothing when no wizard is current.
            if (CurrentWizard != null)
            {
                CurrentWizard.RefreshCurrentPage();
            }
        }        
    }
}
