namespace DotNetCommon.ViewModel.Wizards.Base
{
    /// <summary>
    /// One value per wizard. The first values follow the order of the host's wizard list
    /// (BurnImage = 0 ... ScanThisPC = 18), so a value is also the wizard's index there; the other
    /// names of a wizard (Wizard*, wzrt* of the tool catalog) are the same value. Favourites are
    /// saved by number, so the numbers must not change.
    /// </summary>
    public enum ProjectType
    {
        BurnImage = 0,
        WizardBurnImage = BurnImage,
        wzrtWriteImageToDisk = BurnImage,

        GrabImage = 1,
        wzrtSaveImageFromDisc = GrabImage,

        CopyDisc = 2,
        wzrtCopyDisc = CopyDisc,

        EraseDisc = 3,

        CreateVHD = 4,
        wzrtCnvrtVHD = CreateVHD,

        ConvertImage = 5,
        WizardConvertImage = ConvertImage,

        BurnData = 6,
        wzrtRecordBDF = BurnData,

        WriteProtectedData = 7,
        wzrtProtectUSB = WriteProtectedData,

        BurnAudio = 8,
        wzrtRecordBDA = BurnAudio,

        AdvancedMount = 9,
        WizardAdvancedMount = AdvancedMount,
        wzrtMountImage = AdvancedMount,

        CreateRAMDisc = 10,
        WizardCreateRamDisc = CreateRAMDisc,
        wzrtVirtualDrive = CreateRAMDisc,

        WriteImageUSB = 11,
        wzrtBootableUSB = WriteImageUSB,

        CreateTrueCryptImage = 12,
        wzrtAddStore = CreateTrueCryptImage,

        WritableROM = 13,
        wzrtWritableUSB = WritableROM,

        CreateDataImage = 14,
        wzrtImageDataCreateImage = CreateDataImage,

        CreateAudioImage = 15,
        wzrtImageAudioCreateImage = CreateAudioImage,

        EditDataImage = 16,
        WizardReEditDataImage = EditDataImage,
        wzrtImageDataEditImage = EditDataImage,

        EditAudioImage = 17,
        WizardReEditAudioImage = EditAudioImage,
        wzrtImageAudioEditImage = EditAudioImage,

        ScanThisPC = 18,
        WizardScanThisPC = ScanThisPC,

        Backup = 19,
        wzrtBackup = Backup,
        BackupEdit = 20,
        VMDKMount = 21,
        CatchSettings = 22,
        wzrtPreferencesProtect = CatchSettings,

        wzrtAddBDD = 23,
        wzrtEraseUSB = 24,
        wzrtGrabUsb = 25,
        wzrtDD = 26,
        wzrtBackupTasks = 27,
        wzrtCatalog = 28,
        wzrtMountVHD = 29,
        wzrtPreferencesGeneral = 30,
        wzrtPreferencesConfirm = 31,
        wzrtPreferencesConnection = 32,
        wzrtPreferencesMail = 33,
        wzrtPreferencesExtensionSupport = 34,
        wzrtPreferencesFolders = 35
    }

    /// <summary>
    /// The kind of a wizard catalog.
    /// </summary>
    public enum WizardCatalogType
    {
        MachineUpgrade
    }
}
