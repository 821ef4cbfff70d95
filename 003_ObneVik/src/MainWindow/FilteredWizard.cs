/*
 * Represents one wizard entry in a filtered tool list: its project type, display name and
 * description, plus commands to launch it and to add it to or remove it from favorites. Favorite
 * state lives in the host's static FavoriteTools store, keyed by the project type as an int, so
 * every entry for the same type sees the same value. Launching either runs a supplied custom
 * action or has the host activate the matching wizard and show its current page.
 */
using System;
using System.Windows.Input;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils.Clases;
using JalraLia.NET.Common.ViewModel.BindableBase;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using DTLiteUltraWizardHost = ObneVik.ViewModel.Wizards.DTWizardViewModel;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace ObneVik.MainWindow
{
    public class FilteredWizard : ZBindableBase
    {
        #region Private variables

        private readonly ProjectType _projectType;
        private ICommand _launchCommand;
        private DTLiteUltraWizardHost _wizardHost;
        public Action CustomAction;

        private RelayCommand _addToToolsFavoritesCommand;
        private RelayCommand _removeFromToolsFavoritesCommand;

        #endregion

        #region Init

        /// <summary>
        /// Looks up the localized name and description string constants for the project type;
        /// CustomAction stays null, so launching goes through the wizard host.
        /// </summary>
        public FilteredWizard(ProjectType projectType, DTLiteUltraWizardHost wizardHost)
        {
            _projectType = projectType;
            _wizardHost = wizardHost;
            WizardName = new Localizable(EngineHelper.GetWizardPageSmallNameStringConstByWizardType(projectType));
            WizardDescription = new Localizable(EngineHelper.GetWizardPageDescriptionStringConstByWizardType(projectType));
        }

        /// <summary>
        /// Takes name and description as given instead of looking them up; a non-null action
        /// replaces the normal wizard launch.
        /// </summary>
        public FilteredWizard(ProjectType projectType, DTLiteUltraWizardHost wizardHost, Localizable name, Localizable description, Action action)
        {
            _projectType = projectType;
            _wizardHost = wizardHost;
            WizardName = name;
            WizardDescription = description;
            CustomAction = action;
        }

        #endregion

        #region IsFavorite

        public bool IsFavorite => DTLiteUltraWizardHost.FavoriteTools.IsFavorite((int)_projectType);

        #endregion

        #region WizardName

        public Localizable WizardName { get; set; }

        #endregion

        #region WizardDescription

        public Localizable WizardDescription { get; set; }

        #endregion

        #region ProjectType

        public ProjectType ProjectType => _projectType;

        #endregion

        #region Launch buttons commands

        /// <summary>
        /// Created on first access and reused. A set CustomAction wins and returns early, so the
        /// host's wizard is never activated for that entry.
        /// </summary>
        public ICommand LaunchCommand => _launchCommand ?? (_launchCommand = new RelayCommand(
            () =>
            {
                if (CustomAction != null)
                {
                    CustomAction();
                    return;
                }

                _wizardHost.ActivateExistingWizard(_projectType);
                // CurrentPage is read only after ActivateExistingWizard, so the page shown is the
                // one for this project type.
                _wizardHost.CurrentWizard.CurrentPage.Model.OnShowPage();
            }));

        public ICommand AddToToolsFavoritesCommand =>
            _addToToolsFavoritesCommand ?? (_addToToolsFavoritesCommand = new RelayCommand(
                () =>
                {
                    AddToToolsFavorites();
                }, () =>
                {
                    // Enabled only while the type is not yet a favorite; the remove command uses
                    // the opposite test.
                    return !IsFavorite;
                }));

        public void AddToToolsFavorites()
        {
            DTLiteUltraWizardHost.FavoriteTools.Add((int)_projectType);
            // Refreshes the list only when the favorites filter is the one shown, so the newly
            // added entry appears there; other filters are left as they are.
            if (_wizardHost.CurrentFilter.Value == DTLiteUltraWizardHost.WizardFilter.wfFavorits)
            {
                _wizardHost.RefreshCurrentFilter();
            }
        }

        public ICommand RemoveFromToolsFavoritesCommand => _removeFromToolsFavoritesCommand ?? (_removeFromToolsFavoritesCommand = new RelayCommand(
            () =>
            {
                RemoveFromToolsFavorites();
            }, () =>
            {
                return IsFavorite;
            }));

        public void RemoveFromToolsFavorites()
        {
            DTLiteUltraWizardHost.FavoriteTools.Delete((int)_projectType);
            if (_wizardHost.CurrentFilter.Value == DTLiteUltraWizardHost.WizardFilter.wfFavorits)
            {
                _wizardHost.RefreshCurrentFilter();
            }
        }

        #endregion

    }
}
