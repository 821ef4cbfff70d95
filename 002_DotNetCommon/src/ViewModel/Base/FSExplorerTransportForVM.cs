using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DotNetCommon.ViewModel.Base
{
    /// <summary>
    /// Carries what is selected in a file system explorer to the view model that holds it.
    /// </summary>
    public class FSExplorerTransportForVM
    {
        public List<string> SelectedItems { get; } = new List<string>();

        /// <summary>
        /// Sum of the sizes of the selected files and of every file under the selected folders;
        /// what cannot be read counts as 0.
        /// </summary>
        public long GetTotalSizeForSelectedItems()
        {
            long total = 0;
            foreach (var path in SelectedItems)
            {
                try
                {
                    if (File.Exists(path))
                        total += new FileInfo(path).Length;
                    else if (Directory.Exists(path))
                        total += new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
                }
                catch (IOException) { }
                catch (System.UnauthorizedAccessException) { }
            }
            return total;
        }
    }
}
