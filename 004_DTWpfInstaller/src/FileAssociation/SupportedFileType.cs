/*
 * Values number from zero in declaration order, so inserting a member renumbers every later one.
 * Program converts between these values and extension text.
 */
namespace FileAssociation
{
    /// <summary> File types whose Explorer association FileAssociationManager switches </summary>
    public enum SupportedFileType
    {
        sftMDS,
        sftMDF,
        sftMDX,
        sftISO,
        sftISOWV,
        sftIMG,
        sftISZ,
        sftB5T,
        sftB6T,
        sftBWT,
        sftCCD,
        sftCDI,
        sftCUE,
        sftNRG,
        sftVHD,
        sftTC,
        sftHC,
        sftVMDK,
        sftiSCSI,
        sftZIP,
        sftVDI,
        sftRAR,
        sft7Z,
        sft7Z001,
        sftWIM,
        sftDAA,
        sftBIN,
        sftUIF
    }
}
