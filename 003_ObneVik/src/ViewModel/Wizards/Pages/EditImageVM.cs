using ObneVik.DAL;
using ObneVik.Models.TreeItems;
using ObneVik.Properties;
using ObneVik.PubSub;
using ObneVik.Utils;
using DotNetCommon.ViewModel.Wizards.Base;
using EngineLib;
using EditImageWizard = ObneVik.ViewModel.Wizards.EditImage.EditImageWizard;

namespace ObneVik.ViewModel.Wizards.Pages {
    internal class EditImageVM : Base.DTWizardPageBaseVM {
        /// <summary>
        /// This page adds nothing to the base wizard page, and Clear does nothing.
        /// </summary>
        public EditImageVM(DTWizardBase wizard) : base(wizard) {}

        public void Clear() {

        }
    }
}
