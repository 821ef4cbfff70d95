/*
 * A make-image wizard page built on the advanced-parameters page picks the image file path and
 * image type for the disc in the current drive. The default path is Settings.ImagesCustomFolder
 * plus NewImage and the type's extension, made unique, and a disc type change renames the file
 * after the media label. The type list gains a fourth, APE entry while an audio CD is present and
 * loses it otherwise. While advanced options are showing, page validation and the show-time
 * refresh are skipped, and the Next button uses another text id.
 */
using System;
using System.Linq;
using System.Windows;
using ObneVik.Utils;
using ObneVik.View.SecondaryWindows;
using DotNetCommon.ViewModel.Wizards.Base;
using System.IO;
using DotNetCommon.ViewModel.Base;

namespace ObneVik.ViewModel.Wizards.Pages
{
    internal class MakeDiscImageVM : MakeDiscImageAdvancedParamsVM
    {
        public bool AdvancedOptionsEnabled
        {
            get => _advancedOptionsEnabled;
            set
            {
                if (_advancedOptionsEnabled == value)
                    return;
                _advancedOptionsEnabled = value;
                OnPropertyChanged(nameof(AdvancedOptionsEnabled));
                // Each change runs SetNextButtonText again.
                SetNextButtonText();
            }
        }
        
        public MakeDiscImageVM(DTWizardBase wizard) : base(wizard)
        {

            ImagePath = Settings.ImagesCustomFolder;
            // The extension comes from the type held at this point, before the saved type is
            // restored below.
            ImagePath = EngineHelper.GetUniqueFileName(ImagePath + "NewImage." + CurrentImageTypeStr);
            try
            {
                // The saved index, default 0, selects the type; an index out of range or any other
                // exception falls back to the first entry, or to null for an empty list.
                CurrentImageType = AvailableImageTypes[Settings.GetValue("GuiNamespace", "MakeImageType", 0)];
            }
            catch (Exception)
            {
                CurrentImageType = AvailableImageTypes.FirstOrDefault();
            }
            PageName.TranslationId = 8207;
            PageName.IsUpperCase = true;
            // The field starts false, so this raises the change and sets the Next button text.
            AdvancedOptionsEnabled = true;
        }

        public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
        {
            // With advanced options showing, only the base check runs; otherwise the order is burn
            // validation, a non-zero UsedSpace, the path parameters, and then free space for
            // UsedSpace.
            if (!IsAdvancedOptionsShownRightNow)
            {
                if (!WizardPageValidations.IsBurnToDiscValid(this))
                    return false;
                if (UsedSpace == 0)
                {
                    ErrorText.TranslationId = 8308;
                    ErrorDescription.TranslationId = 8720;
                    ErrorMessageImage = MessageBoxImage.Exclamation;
                    return false;
                }

                if (!WizardPageValidations.IsPathParamsValid(this))
                {
                    return false;
                }

                if (!WizardPageValidations.IsFileSaveAllowedSpaceValidation(this, UsedSpace))
                    return false;
            }

            return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
        }

        public override void OnShowPage()
        {
            if (CurrentPlannedOperationFinished)
            {
                //here we restore default page state
                ImagePath = Settings.ImagesCustomFolder;
                ImagePath = EngineHelper.GetUniqueFileName(ImagePath + "NewImage." + CurrentImageTypeStr);
                // Cleared so the default path is rebuilt only once per finished operation.
                CurrentPlannedOperationFinished = false;
            }

            OnPropertyChanged(nameof(NextIsEnabled));
            // Base show handling and the device refresh are skipped while advanced options are
            // showing.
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
                //check if CD is audio
                if (EngineHelper.IsAudioCD(CurrentPhysicalDevice.Value.GetDeviceInfo(0)))
                {
                    // A count of 3 or 4 marks whether the APE entry at index 3 is present, so it
                    // is added at most once; if that entry is selected when it is removed, the
                    // selection first moves to index 0.
                    if (AvailableImageTypes.Count == 3)
                        AvailableImageTypes.Add(new ViewModelItem<ImageType>(8362, ImageType.APE));
                }
                else if (AvailableImageTypes.Count == 4)
                {
                    if (ReferenceEquals(CurrentImageType, AvailableImageTypes.ElementAt(3)))
                        CurrentImageType = AvailableImageTypes.ElementAt(0);
                    AvailableImageTypes.RemoveAt(3);
                }

                if (!IsAdvancedOptionsShownRightNow)
                {
                    // The media label becomes the file name: slashes turn into dots, then the
                    // other reserved characters are dropped, so "A/B:C?" gives "A.BC", placed in
                    // the current folder with the current extension and made unique; a label
                    // reduced to empty leaves ImagePath alone.
                    var name = CurrentPhysicalDevice.Value.GetMediaLabel();
                    if (name != "")
                    {
                        name = name.Replace("\\", ".");
                        name = name.Replace("/", ".");

                        const string removeCharASCII = "/\\:*?\"<>|";
                        for (var i = 0; i < removeCharASCII.Length; i++)
                            name = name.Replace(removeCharASCII.ElementAt(i).ToString(), "");

                        if (name != "")
                        {
                            var path = Path.GetDirectoryName(ImagePath);
                            ImagePath = EngineHelper.GetUniqueFileName(path + "\\" + name + "." + CurrentImageTypeStr);
                        }
                    }
                }
            }

            OnPropertyChanged(nameof(NextIsEnabled));
        }

        public override bool MoveNextPageCommandExecute()
        {
            // An ISO of a disc with more than one track triggers a Yes/No offer: audio CDs switch
            // to the fourth entry, which is added for audio CDs above, and other discs switch to
            // the first. Yes returns true without the checks below or the base step, and No
            // returns false.
            if (CurrentImageType.Value == ImageType.ISO && IsMultiSession())
            {
                var textBeforeLink = Localization.GetString(4489);
                if (EngineHelper.IsAudioCD(CurrentPhysicalDevice.Value.GetDeviceInfo(0)))
                {
                    var offerBin = Localization.GetString(4762);
                    if (DTMessageBox.Show(Wizard.WizardWindow, textBeforeLink + offerBin, MessageBoxButton.YesNo,
                        MessageBoxImage.Question) != MessageBoxResult.Yes)
                        return false;
                    CurrentImageType = AvailableImageTypes.ElementAt(3);
                    return true;
                }

                {
                    var offerMdx = Localization.GetString(4761);
                    if (DTMessageBox.Show(Wizard.WizardWindow, textBeforeLink + offerMdx, MessageBoxButton.YesNo,
                        MessageBoxImage.Question) != MessageBoxResult.Yes)
                        return false;
                    CurrentImageType = AvailableImageTypes.ElementAt(0);
                    return true;
                }
            }

            if (UsedSpace == 0)
            {
                DTMessageBox.Show(Wizard.WizardWindow, Localization.GetString(8308), MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            // The extension is refreshed before the folder and file are created, and a failed
            // creation stops the move.
            RefreshExtension();
            if (!EngineHelper.TryCreateFolderAndFile(ImagePath))
                return false;
            ImagePath = EngineHelper.GetUniqueFileName(ImagePath);

            return base.MoveNextPageCommandExecute();
        }

        private bool IsMultiSession()
        {
            // Counts tracks, not sessions, so a one-session audio CD of 12 tracks also returns
            // true.
            if (CurrentPhysicalDevice.Value.GetDeviceInfo(0).GetMediaInfo().GetTracksNum() > 1)
                return true;
            return false;
        }

        public override void SetNextButtonText()
        {
            // Text 8479 while advanced options are showing, 8459 otherwise.
            _nextButtonText.TranslationId = IsAdvancedOptionsShownRightNow ? 8479 : 8459;
        }

        public override void Refresh()
        {
            RefreshDevices();
        }

        private bool _advancedOptionsEnabled;
    }
}
