using System.Collections.Generic;
using ElriNex;
using JalraLia.NET.Common.Utils;
using ObneVik.ViewModel.ImageCatalog.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// An iSCSI server (IsTreeItem, its targets in ListChildren) or one target. The bus service
    /// reports a server's targets and a target's LUNs through the handlers here.
    /// </summary>
    public class ISCSIItem : ItemModel, IDSAsyncDiscoverTargetsResultHandler, IDSAsyncReportLunsResultHandler
    {
        private double _treeColumnWidth = double.NaN;

        public double TreeColumnWidth
        {
            get { return _treeColumnWidth; }
            set { SetProperty(ref _treeColumnWidth, value); }
        }

        /// <summary>
        /// One line per LUN of a target: LUN, vendor, model and revision.
        /// </summary>
        public List<string> Luns { get; } = new List<string>();

        public ISCSIItem()
        {
            itemType = ItemType.ISCSI;
        }

        public void OnDiscoverTargetsFinished(int nErrorCode, IDSiSCSIDiscoveryTargets ppTargets)
        {
            if (nErrorCode != 0)
                return;
            ThreadHelper.ExecuteInMainDispatcher(() =>
            {
                ListChildren.Clear();
                for (int i = 0; i < ppTargets.GetCount(); i++)
                    ListChildren.Add(new ISCSIItem { Parent = this, Name = ppTargets.GetItem(i) });
            });
        }

        public void OnReportLunsFinished(int nErrorCode, IDSiSCSITargetLuns ppLuns)
        {
            Luns.Clear();
            if (nErrorCode != 0)
                return;
            for (int i = 0; i < ppLuns.GetCount(); i++)
            {
                string lun, vendor, model, revision;
                EDeviceType type;
                ppLuns.GetItem(i, out lun, out type, out vendor, out model, out revision);
                Luns.Add(string.Join(" ", lun, vendor, model, revision));
            }
        }
    }
}
