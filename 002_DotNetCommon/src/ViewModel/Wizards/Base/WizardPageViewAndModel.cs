using System.Windows.Controls;
using DotNetCommon.ViewModel.Wizards.Pages.Base;

namespace DotNetCommon.ViewModel.Wizards.Base
{
    /// <summary>
    /// One page of a wizard: its view and the view model the view is bound to. Several pages may
    /// share one model.
    /// </summary>
    public class WizardPageViewAndModel
    {
        public WizardPageViewAndModel(UserControl view, DTWizardPageBaseVM model)
        {
            View = view;
            Model = model;
            if (view != null)
                view.DataContext = model;
        }

        public UserControl View { get; private set; }

        public DTWizardPageBaseVM Model { get; private set; }
    }
}
