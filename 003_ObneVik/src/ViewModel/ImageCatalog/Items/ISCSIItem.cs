using System.Collections.Generic;
using DotNetCommon.App;
using ElriNex;
using JalraLia.NET.Common.Utils;
using ObneVik.ViewModel.ImageCatalog.Base;

namespace ObneVik.ViewModel.ImageCatalog.Items
{
    /// <summary>
    /// An iSCSI server (IsTreeItem, its targets in ListChildren) or one target. The bus service
    /// reports a server's targets, a target's LUNs and the end of a connect or disconnect through
    /// the handlers here.
    /// </summary>
    public class ISCSIItem : ItemModel, IDSAsyncDiscoverTargetsResultHandler, IDSAsyncReportLunsResultHandler, IDSAsyncResultHandler
    {
        private double _treeColumnWidth = double.NaN;
        private bool _isConnected;
        private bool connecting;

        /// <summary>
        /// The target was connected from here.
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set { SetProperty(ref _isConnected, value); }
        }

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
                {
                    var target = new ISCSIItem { Parent = this, Name = ppTargets.GetItem(i) };
                    ListChildren.Add(target);
                    BaseDSServiceApp.dsBusService.ReportLuns(Name, target.Name, target);
                }
            });
        }

        /// <summary>
        /// Connects the target, or disconnects it when it is connected.
        /// </summary>
        public void ConnectOrDisconnect()
        {
            connecting = !IsConnected;
            if (connecting)
                BaseDSServiceApp.dsBusService.LoginTarget(Parent.Name, Name, this);
            else
                BaseDSServiceApp.dsBusService.LogoutTarget(Parent.Name, Name, this);
        }

        public void OnActionProcess(int nPercent, out int pbIsCanceled)
        {
            pbIsCanceled = 0;
        }

        public void OnActionFinished(int nErrorCode)
        {
            if (nErrorCode == 0)
                IsConnected = connecting;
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
