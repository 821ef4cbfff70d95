using System;
using System.IO;
using System.Windows;
using DotNetCommon.Interfaces;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;
using JalraLia.NET.Common.Interfaces;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Checks shared by wizard pages before Next. Each returns false after setting the page's
    /// error (text, description, image).
    /// </summary>
    public static class WizardPageValidations
    {
        /// <summary>
        /// Ids of error texts of these checks, from 20301 on, apart from the ids of
        /// TranslationContainer and the other text lists.
        /// </summary>
        public const int PasswordEmpty = 20301;
        public const int PasswordsDiffer = 20302;
        public const int SizeEmpty = 20303;

        private const int NoDevice = 8324;
        private const int NoMedia = 4386;
        private const int InvalidPath = 8797;
        private const int WriteProtected = 4431;

        /// <summary>
        /// A device is chosen and holds a medium.
        /// </summary>
        public static bool IsSourceDiscValid(DeviceInfo model)
        {
            if (model.CurrentPhysicalDevice == null || model.CurrentPhysicalDevice.Value == null)
                return SetError(model, NoDevice, MessageBoxImage.Error);
            if (model.CurrentDiskType == DiskType.dtNO_MEDIA)
                return SetError(model, NoMedia, MessageBoxImage.Warning);
            return true;
        }

        /// <summary>
        /// The device to write to is chosen and holds a medium it offers a speed for; a medium it
        /// cannot write (no write speed) is refused.
        /// </summary>
        public static bool IsBurnToDiscValid(DeviceInfo model)
        {
            if (!IsSourceDiscValid(model))
                return false;
            if (model.IsBurnMode && model.CurrentSpeed == null)
                return SetError(model, WriteProtected, MessageBoxImage.Warning);
            return true;
        }

        /// <summary>
        /// The page's ImagePath is a full file path on a volume that is there and not optical.
        /// </summary>
        public static bool IsPathParamsValid(DTWizardPageBaseVM model)
        {
            var path = model.GetType().GetProperty("ImagePath")?.GetValue(model) as string;
            try
            {
                if (!string.IsNullOrWhiteSpace(path) && Path.IsPathRooted(path) && !string.IsNullOrEmpty(Path.GetFileName(path)))
                {
                    var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
                    if (drive.IsReady && drive.DriveType != DriveType.CDRom)
                        return true;
                }
            }
            catch (Exception)
            {
            }
            return SetError(model, InvalidPath, MessageBoxImage.Error);
        }

        /// <summary>
        /// The image of the given size can be saved at the page's ImagePath.
        /// </summary>
        public static bool IsFileSaveAllowedSpaceValidation(DTWizardPageBaseVM model, long size)
        {
            var path = model.GetType().GetProperty("ImagePath")?.GetValue(model) as string;
            var error = Validators.ValidateFat32DestinationImageSize(path, size);
            if (error == 0)
                error = Validators.ValidateDestinationPartitionAvailableSpace(path, size);
            if (error == 0)
                return true;
            model.ErrorDescription.TranslationId = 8730;
            return SetError(model, error, MessageBoxImage.Warning);
        }

        /// <summary>
        /// The password is given (when it must be) and typed the same twice.
        /// </summary>
        public static bool IsPasswordParamsValid(IPasswordSetModel model, bool isPasswordRequired = false)
        {
            var page = (DTWizardPageBaseVM)model;
            if (string.IsNullOrEmpty(model.Password))
            {
                if (!isPasswordRequired && string.IsNullOrEmpty(model.PasswordConfirm))
                    return true;
                return SetError(page, PasswordEmpty, MessageBoxImage.Error);
            }
            if (model.Password != model.PasswordConfirm)
                return SetError(page, PasswordsDiffer, MessageBoxImage.Error);
            return true;
        }

        /// <summary>
        /// A size is chosen (when the page offers one).
        /// </summary>
        public static bool IsVHDSizeValid(ISizeSelectionControls model, bool checkSize)
        {
            if (checkSize && model.IsSizeSelectionEnabled && model.Size == 0)
                return SetError((DTWizardPageBaseVM)model, SizeEmpty, MessageBoxImage.Error);
            return true;
        }

        /// <summary>
        /// The folder is given and is there (or may be missing when allowed).
        /// </summary>
        public static bool IsDirectoryPathParamsValidAndExists(DTWizardPageBaseVM model, bool mayNotExist, string path)
        {
            if (!string.IsNullOrWhiteSpace(path) && (mayNotExist || Directory.Exists(path)))
                return true;
            return SetError(model, InvalidPath, MessageBoxImage.Error);
        }

        private static bool SetError(DTWizardPageBaseVM model, int translationId, MessageBoxImage image)
        {
            model.ErrorText.TranslationId = translationId;
            model.ErrorMessageImage = image;
            return false;
        }
    }
}
