/*
 * Drives the wizard page that copies the disc in the selected physical device into an image file,
 * building on the advanced-parameters page model it derives from. The constructor proposes a
 * unique default path and restores the saved image type. When the disc type changes, the list of
 * image types and the file name are adjusted to the inserted media. Before moving on, the page
 * checks the source disc, the layout, the path and free space, and may prompt about multi-session
 * discs. While the advanced options are shown, most checks and refreshes are skipped.
 */
using System;
using System.Linq;
using System.Windows;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.View.SecondaryWindows.DTMessageBox;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Engine;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Base;
using DotNetCommon.ViewModel.Wizards.Base;


namespace DotNetCommon.ViewModel.Wizards.Pages
{
    public class MakeDiscImageVM : MakeDiscImageAdvancedParamsVM
    {
        public MakeDiscImageVM(DTWizardBase wizard)
            : base(wizard)
        {
            PageName.TranslationId = (int)LocaleConsts.CREATE_IMAGE_NAME_STR;
            PageName.IsUpperCase = true;

            AdvancedOptionsEnabled = true;

            // The default path is built from the image type selected at this point, before the
            // saved type is restored below.
            ImagePath = EngineHelper.GetUniqueFileName(Settings.ImagesCustomFolder + "NewImage." + CurrentImageTypeStr);
            // An out-of-range saved index, or any other failure reading it, falls back to the
            // first available type, or null if the list is empty.
            try
            {
                CurrentImageType = AvailableImageTypes[Settings.GetValue("GuiNamespace", "MakeImageType", 0)];
            }
            catch (Exception)
            {
                CurrentImageType = AvailableImageTypes.FirstOrDefault();
            }

            // The handler raises a change notification for the space text whenever the language
            // changes, so a binding re-reads it.
            TranslationManager.Instance.LanguageChanged += (sender, args) =>
                {
                    OnPropertyChanged("DT10YouAreUsingSpaceStr");
                };


        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // The validation chain runs only on the basic view; with advanced options open, the
            // decision goes straight to the base class.
            if (!IsAdvancedOptionsShownRightNow)
            {
                if (!WizardPageValidations.IsSourceDiscValid(this)) return false;

                // A layout with zero used space sets a warning error state instead of running the
                // remaining path and space checks.
                if (UsedSpace == 0)
                {
                    ErrorText.TranslationId = (int)LocaleConsts.DT_NO_TRACKS_IN_LAYOUT;
                    ErrorDescription.TranslationId = (int)LocaleConsts.GENERAL_CANNOT_COMPLETE_OPERATION;
                    ErrorMessageImage = MessageBoxImage.Warning;
                    return false;
                }
                if (!WizardPageValidations.IsPathParamsValid(this)) return false;

                if (!WizardPageValidations.IsFileSaveAllowedSpaceValidation(this, UsedSpace)) return false;
            }

            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }
        public override void OnShowPage()
        {
            // After a finished operation, a fresh unique default path replaces the previous one so
            // the next run does not reuse it.
            if (CurrentPlannedOperationFinished)
            {
                ImagePath = EngineHelper.GetUniqueFileName(Settings.ImagesCustomFolder + "NewImage." + CurrentImageTypeStr);
                CurrentPlannedOperationFinished = false;
            }

            OnPropertyChanged(nameof(NextIsEnabled));
            if (!IsAdvancedOptionsShownRightNow)
            {
                base.OnShowPage();
                Refresh();
            }            
        }
        public override void OnCurrentDiscTypeChanged()
        {
            if (CurrentPhysicalDevice.Value != null)
            {
                if (EngineHelper.IsAudioCD(CurrentPhysicalDevice.Value.GetDeviceInfo(0)))
                {
                    // The extra audio-only type is appended only when the list holds exactly three
                    // entries, so repeated calls never add it twice.
                    if (AvailableImageTypes.Count == 3)
                    {
                        AvailableImageTypes.Add(new ViewModelItem<ImageType>((int)LocaleConsts.CREATE_IMAGE_APE_STR, ImageType.APE));
                    }
                }
                else
                {
                    if (AvailableImageTypes.Count == 4)
                    {
                        // If the entry about to be removed is selected, the selection moves to the
                        // first entry so it never points at a removed item.
                        if (CurrentImageType == AvailableImageTypes.ElementAt(3)) CurrentImageType = AvailableImageTypes.ElementAt(0);
                        AvailableImageTypes.RemoveAt(3);
                    }
                }
                
                if (!IsAdvancedOptionsShownRightNow)
                {

                    var devLabel = CurrentPhysicalDevice.Value.GetMediaLabel();
                    if (devLabel != "")
                    {
                        // Slashes become dots before the removal loop, so they survive as
                        // separators; other listed characters are dropped. For example, "A/B:C"
                        // becomes "A.B:C", then "A.BC".
                        devLabel = devLabel.Replace("\\", ".");
                        devLabel = devLabel.Replace("/", ".");
                        const string bannedSymbols = @"/\:*?""<>|";
                        for (int i = 0; i < bannedSymbols.Length; i++)
                        {
                            devLabel = devLabel.Replace(bannedSymbols.ElementAt(i).ToString(), "");
                        }

                        // If every character was stripped, the label is empty and the current path
                        // is left unchanged.
                        if (devLabel != "" && !string.IsNullOrEmpty(ImagePath))
                        {
                            string oldDir = System.IO.Path.GetDirectoryName(ImagePath);
                            // The file name becomes the cleaned label with the current extension,
                            // kept in the previous path's folder.
                            ImagePath = EngineHelper.CorrectPathAndGetUniqueFileName(oldDir + "\\" + devLabel + "." + CurrentImageTypeStr, false);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ImagePath))
                    {
                        string oldDir = System.IO.Path.GetDirectoryName(ImagePath);
                        // A disc with no label resets the file name to "NewImage" in the same
                        // folder.
                        ImagePath = EngineHelper.CorrectPathAndGetUniqueFileName(oldDir + "\\NewImage" + "." + CurrentImageTypeStr, false);
                    }
                }
            }            

            OnPropertyChanged(nameof(NextIsEnabled));
        }
        public override bool MoveNextPageCommandExecute()
        {
            // An ISO choice on a disc with more than one track prompts the user. Answering No
            // stays on the page. Answering Yes switches the image type and returns true without
            // the used-space check or the base step.
            if (CurrentImageType.Value == ImageType.ISO && IsMultiSession())
            {
                var message = DTLocalization.GetString((int)LocaleConsts.DT10_THIS_DISC_CONTAIN_MULTISESSION);
                
                if (EngineHelper.IsAudioCD(CurrentPhysicalDevice.Value.GetDeviceInfo(0)))
                {
                    // The prompt is the multi-session message followed by localized string 4762.
                    var offerApe = DTLocalization.GetString(4762);

                    if (
                        DTMessageBox.Show(Wizard.WizardWindow, message + offerApe, MessageBoxButton.YesNo, MessageBoxImage.Question
                            ) != MessageBoxResult.Yes) return false;

                    // Index 3 is the audio-only entry appended in OnCurrentDiscTypeChanged.
                    CurrentImageType = AvailableImageTypes.ElementAt(3);
                }
                else
                {
                    var offerMdx = DTLocalization.GetString(4761);

                    if (
                        DTMessageBox.Show(Wizard.WizardWindow, message + offerMdx, MessageBoxButton.YesNo, MessageBoxImage.Question
                            ) != MessageBoxResult.Yes) return false;
                    CurrentImageType = AvailableImageTypes.ElementAt(0);
                }
                return true;
            }
            if (UsedSpace == 0)
            {
                DTMessageBox.Show(Wizard.WizardWindow, DTLocalization.GetString((int)LocaleConsts.DT_NO_TRACKS_IN_LAYOUT), MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            // The extension is refreshed first, so the file created below and the uniqueness check
            // use the current image type.
            RefreshExtension();

            if (!DSUtils.TryCreateFolderAndFile(ImagePath)) return false;
            // The path is run through the uniqueness helper again after the folder and file are
            // created.
            ImagePath = EngineHelper.GetUniqueFileName(ImagePath);

            return base.MoveNextPageCommandExecute();
        }

        private bool IsMultiSession()
        {
            // Only the track count on the first device info is checked; two or more tracks counts
            // as multi-session.
            if (CurrentPhysicalDevice.Value.GetDeviceInfo(0).GetMediaInfo().GetTracksNum() > 1) return true;
            return false;
        }
     
        private bool _advancedOptionsEnabled;
        public bool AdvancedOptionsEnabled
        {
            get
            {
                return _advancedOptionsEnabled;
            }
            set
            {
                if (_advancedOptionsEnabled == value) return;
                _advancedOptionsEnabled = value;
                OnPropertyChanged("AdvancedOptionsEnabled");
                // The Next button caption is recomputed whenever this flag actually changes.
                SetNextButtonText();
            }
        }

        public override void SetNextButtonText()
        {
             // The caption toggles between the minimize and maximize strings depending on whether
             // advanced options are open.
             _nextButtonText.TranslationId = IsAdvancedOptionsShownRightNow ? (int)LocaleConsts.PAGE_RESULTS_ADVANCED_MINIMIZE_STR 
                 : (int)LocaleConsts.PAGE_RESULTS_ADVANCED_MAXIMIZE_STR;
        }

        public override void Refresh()
        {
            RefreshDevices();
        }
    }
}
