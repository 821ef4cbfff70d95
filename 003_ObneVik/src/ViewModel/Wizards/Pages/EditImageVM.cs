/*
 * Wizard page for editing an image that adds nothing to the base page; Clear does nothing.
 */
using ObneVik.Properties;
using DotNetCommon.ViewModel.Wizards.Base;
using DotNetCommon.ViewModel.Wizards.Pages.Base;
using EngineLib;

namespace ObneVik.ViewModel.Wizards.Pages {
    internal class EditImageVM : DTWizardPageBaseVM {
        public EditImageVM(DTWizardBase wizard) : base(wizard) {}

        public void Clear() {

        }
    }
}
