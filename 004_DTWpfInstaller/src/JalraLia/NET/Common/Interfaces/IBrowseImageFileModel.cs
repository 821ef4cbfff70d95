namespace JalraLia.NET.Common.Interfaces
{
    /// <summary>
    /// Marks a page model whose page lets the user browse for an image file.
    /// </summary>
    public interface IBrowseImageFileModel
    {
    }
}
