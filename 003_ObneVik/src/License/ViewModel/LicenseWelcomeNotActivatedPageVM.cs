/*
 * Exposes a lazily created command that starts a trial when no license type has been selected yet.
 * The command asks the engine to activate a trial, reloads LicenseInfo from the returned check
 * result, and on a clean result broadcasts a registered window message, then moves the wizard to
 * the offer page or closes it; otherwise it hands off to CheckLicenseError.
 */
using System;
using System.Windows;
using System.Windows.Input;
using ObneVik.ViewModel;
using EngineLib;
using DotNetCommon;
using DotNetCommon.License;
using JalraLia.NET.Common.Utils.Clases;

namespace ObneVik.License.ViewModel
{
    public class LicenseWelcomeNotActivatedPageVM : LicensePage
    {
        #region Fields

        RelayCommand _ActivateTrialCommand;

        #endregion

        #region ctors

        public LicenseWelcomeNotActivatedPageVM(LicenseInfo licenseInfo) : base(licenseInfo) { }

        #endregion

        void OnActivateTrialCommand()
        {
            // For any other license type the command does nothing.
            if (_licenseInfo.LicenseType == TLicenseType.ltNotSelected)
            {
                TCheckingResultInfo checkResult;
                BaseApp.daemonEngine.ActivateLicense(TLicenseType.ltTrial, "", "", out checkResult);

                // Refreshes the cached license state so the checks below see the activation
                // outcome.
                _licenseInfo.GetLicenseInfo(checkResult);

                if (_licenseInfo.IsCheckActivationClean())
                {
                    // RegisterWindowMessage returns the same id for the same string in every
                    // process, so other windows that registered this string can recognize the
                    // message.
                    UInt32 msg = BaseApp.RegisterWindowMessage("{70CE1D07-FF72-4D1A-AAED-F128025ECD57}");
                    // With Win32 PostMessage, a handle of 0xFFFF (HWND_BROADCAST) posts to all
                    // top-level windows.
                    BaseApp.PostMessage(new IntPtr(0xFFFF), msg, 0, 0);

                    // A non-empty offer returned by the check is shown before the wizard closes.
                    if (!string.IsNullOrEmpty(_licenseInfo.OfferHtml))
                    {
                        OnShowWizardPageAction(LicenseWizardActions.LicenseErrorWithOffer);
                    }
                    else
                    {
                        OnShowWizardPageAction(LicenseWizardActions.Close);
                    }
                }
                else
                    CheckLicenseError();
            }
        }

        #region Properties

        public ICommand ActivateTrialCommand
        {
            get
            {
                // Created on first access and reused afterwards.
                return _ActivateTrialCommand ?? (_ActivateTrialCommand = new RelayCommand(OnActivateTrialCommand));
            }
        }

        #endregion
    }
}
