namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// What an entry of the catalog stands for. Only groups take dropped images.
    /// </summary>
    public enum ItemType
    {
        Group,
        Image,
        RU,
        Backup,
        ISCSI
    }
}
