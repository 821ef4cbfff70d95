namespace JalraLia.NET.Common.Localization
{
    /// <summary>
    /// String ids of wizard page texts, as MakeDiscImageVM uses them.
    /// </summary>
    public enum LocaleConsts
    {
        DT10_THIS_DISC_CONTAIN_MULTISESSION = 4489,
        CREATE_IMAGE_NAME_STR = 8207,
        DT_NO_TRACKS_IN_LAYOUT = 8308,
        CREATE_IMAGE_APE_STR = 8362,
        PAGE_RESULTS_ADVANCED_MAXIMIZE_STR = 8459,
        PAGE_RESULTS_ADVANCED_MINIMIZE_STR = 8479,
        GENERAL_CANNOT_COMPLETE_OPERATION = 8720,
    }
}
