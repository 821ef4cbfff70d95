/*
 * Adds the checks and file handling needed to actually create a container to the TrueCrypt
 * parameters page. Its constructor runs after the base defaults and sets a 1000 MB size and a
 * unique default path in Settings.TCCustomFolder. OnShowPage sets the Next button text and, once a
 * planned operation has finished, resets the path and clears both passwords. CanMoveToNextPage
 * validates the path, size and password before the base label checks. MoveNextPageCommandExecute
 * makes sure the file can be created before the page moves on.
 */
using System.Windows.Input;
using System.Windows.Threading;
using DotNetCommon.Enums;
using EngineLib;
using DotNetCommon.Utils;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.Utils.Clases;
using DotNetCommon.ViewModel.Wizards.Base;

namespace ObneVik.ViewModel.Wizards.Pages
{
  class CreateTrueCryptVM : CreateTrueCryptParamsVM
  {
      #region overrides
      /// <summary>
      /// The base constructor has already set the file system, label, formatting flags and
      /// algorithm lists before this body runs.
      /// </summary>
      public CreateTrueCryptVM(DTWizardBase wizard) : base(wizard)
      {
          _refreshTimer = new DispatcherTimer();
          _refreshTimer.Tick +=
              (object sender, System.EventArgs args) => { OnPropertyChanged("NextIsEnabled"); };
          _refreshTimer.Interval = new System.TimeSpan(0, 0, 1);

          this.Size = 1000;
          SizeMeasurement = SizeMeasurement.MB;
          ImagePath = Settings.TCCustomFolder;
          // The file name is appended directly to the folder string, and GetUniqueFileName is
          // applied to the result.
          ImagePath = EngineHelper.GetUniqueFileName(ImagePath + "NewTrueCrypt.tc");
      }

    /// <summary>
    /// False where key files cannot be used (backup containers).
    /// </summary>
    public bool KeyFilesSupports { get; set; } = true;

    #region Browse Command

    RelayCommand _browse;

    public ICommand BrowseCommand
    {
      get { return _browse ?? (_browse = new RelayCommand(Browse, BrowseCanExecute)); }
    }

    private void Browse()
    {
      Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();

      const string defaultExt = ".tc";

      string filter = DTLocalization.GetString(64591);

      //expanding translated string
      filter = filter + " (*" + defaultExt + ")|*" + defaultExt;

      saveFileDialog.Filter = filter;

      try
      {
        var imageFile = new System.IO.FileInfo(ImagePath);

        if (imageFile.Directory != null && imageFile.Directory.Exists)
          saveFileDialog.InitialDirectory = imageFile.Directory.FullName;

        saveFileDialog.FileName = imageFile.Name;
      }
      catch (System.Exception)
      {
        saveFileDialog.FileName = "NewTrueCrypt.tc";
      }

      if (saveFileDialog.ShowDialog() == true)
        ImagePath = saveFileDialog.FileName;
    }

    private bool BrowseCanExecute()
    {
      return true;
    }

    #endregion
    private DispatcherTimer _refreshTimer;

    public override void OnShowPage()
    {
        SetNextButtonText();
        // After a finished operation the page starts over with a fresh unique path and empty
        // passwords. The flag is then cleared, so later visits keep what the user entered.
        if (CurrentPlannedOperationFinished)
        {
            ImagePath = Settings.TCCustomFolder;
            ImagePath = EngineHelper.GetUniqueFileName(ImagePath + "NewTrueCrypt.tc");
            Password = "";
            PasswordConfirm = "";
            CurrentPlannedOperationFinished = false;
        }

        _refreshTimer.Start();
        base.OnShowPage();
    }

    public override void OnHidePage()
    {
      _refreshTimer.Stop();
      base.OnHidePage();

    }
    public override void SetNextButtonText()
        {
            _nextButtonText.TranslationId = (IsTrueCryptFirstPage) ? (int)TranslationContainer.DTTranslationString.Mount : (int) TranslationContainer.DTTranslationString.Create;
        }

    public override bool CanMoveToNextPage(bool resetErrorState = true, bool notifyLinkedModel = true)
    {
      // Checks run in this order and stop at the first failure. The size check is passed true, and
      // the base label checks come last.
      if (WizardPageValidations.IsPathParamsValid(this) == false) 
        return false;

      if (WizardPageValidations.IsVHDSizeValid(this, true) == false) 
        return false;

      // A container needs a password or at least one key file: without key files the password
      // is required; a password given is always typed the same twice.
      if (!WizardPageValidations.IsPasswordParamsValid(this, KeyFilesItemsCollection.Count == 0))
        return false;


      return base.CanMoveToNextPage(resetErrorState, notifyLinkedModel);
    }

    public override bool MoveNextPageCommandExecute()
    {
      // The extension is forced to tc before the file is created. If the folder or file cannot be
      // created, the page does not move on.
      ImagePath = EngineHelper.AddChangeExtension(ImagePath, "tc");
      if (!EngineHelper.TryCreateFolderAndFile(ImagePath))
        return false;

      // A unique name is taken again after the file is created, and only then does the base move
      // to the next page.
      ImagePath = EngineHelper.GetUniqueFileName(ImagePath);
      return base.MoveNextPageCommandExecute();
    }

    #endregion
  }
}
