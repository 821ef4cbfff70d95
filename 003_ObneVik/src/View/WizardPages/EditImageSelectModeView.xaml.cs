#region

using System.IO;
using System.Windows;
using DotNetCommon.Utils;
using DotNetCommon.ViewModel.Wizards.Pages;
using Microsoft.Win32;

#endregion

namespace ObneVik.View.WizardPages
{
    /// <summary>
    ///     Логика взаимодействия для EditImageSelectModeView.xaml
    /// </summary>
    public partial class EditImageSelectModeView
    {
        #region

        /// <summary>
        ///     Gets the model.
        /// </summary>
        /// <value>The model.</value>
        private EditImageAdvancedOptionsVM Model
        {
            get
            {
                return (EditImageAdvancedOptionsVM)this.DataContext;
            }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="EditImageSelectModeView" /> class.
        /// </summary>
        public EditImageSelectModeView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///     Browse Button click handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void browseButton_Click(object sender, RoutedEventArgs e)
        {
            // The image to edit must exist; the file an image is saved to is chosen as a new one.
            FileDialog dlg = Model.IsImageToEdit ? new OpenFileDialog() : (FileDialog)new SaveFileDialog();
            dlg.Filter = EngineHelper.GetReadImageMask(ImagesType.AllDiscImages);
            dlg.CheckFileExists = Model.IsImageToEdit;
            // FileInfo throws on an empty, null or malformed ImagePath. In that case the dialog
            // simply opens in its default folder.
            try
            {
                FileInfo fileInfo = new FileInfo(Model.ImagePath);
                if (fileInfo.Directory != null && fileInfo.Directory.Exists)
                    dlg.InitialDirectory = fileInfo.Directory.FullName;
            }
            catch (System.Exception)
            { }
            // ShowDialog returns a nullable result, and null is treated as cancel, so ImagePath
            // changes only on an explicit OK.
            if (dlg.ShowDialog() ?? false)
            {
                Model.ImagePath = dlg.FileName;
            }
        }

        #endregion
    }
}
