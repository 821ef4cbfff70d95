namespace JalraLia.NET.Common.Engine
{
    /// <summary>
    /// Image format a disc is saved to: the three offered for every disc, in the order the make
    /// image page lists them (MDX first), and APE, offered only for audio discs.
    /// </summary>
    public enum ImageType
    {
        MDX,
        MDS,
        ISO,
        APE,
    }
}
