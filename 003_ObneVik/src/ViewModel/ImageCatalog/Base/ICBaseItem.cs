namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// An entry of the image catalog: a group or an image.
    /// </summary>
    public abstract class ICBaseItem : ICRUIBaseItemModel
    {
    }
}
