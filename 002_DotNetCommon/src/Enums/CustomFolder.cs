/*
 * Numbers four custom folder kinds, starting at zero.
 */
namespace DotNetCommon.Enums
{
    public enum CustomFolder
    {
        Images = 0,
        VHD = 1,
        TC = 2,
        VirtualBurner = 3
    }
}
