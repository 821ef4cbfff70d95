/*
 * Holds file and folder counts and two size totals as plain public fields.
 */
namespace ObneVik.ViewModel.Wizards.Pages
{
    class Params
    {
        public uint FilesCount;
        public uint FoldersCount;
        public long Size;
        public long ImpSize;
    }
}
