using System.Windows;
using DotNetCommon.View.SecondaryWindows;
using EngineLib;

namespace DotNetCommon.Utils
{
    /// <summary>
    /// Answers the engine, during an import, whether an item already in the tree is replaced: the
    /// user is asked until an answer for all is given.
    /// </summary>
    public class CReplaceOptions : IReplaceItemEvents
    {
        private readonly Window _owner;
        private AddReplaceResult _result = AddReplaceResult.NotDefined;

        public CReplaceOptions(Window owner)
        {
            _owner = owner;
        }

        public void OnItemExists(string bsPath, int bIsFolder, out int pbReplace)
        {
            if (_result != AddReplaceResult.ReplaceAll && _result != AddReplaceResult.LeaveAll)
                _result = AddReplaceDialog.Show(_owner, bsPath, bIsFolder != 0);
            pbReplace = _result == AddReplaceResult.Replace || _result == AddReplaceResult.ReplaceAll ? 1 : 0;
        }
    }
}
