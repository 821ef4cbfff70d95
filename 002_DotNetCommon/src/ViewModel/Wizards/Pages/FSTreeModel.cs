using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using DotNetCommon.Utils;
using DotNetCommon.View.SecondaryWindows;
using DotNetCommon.ViewModel.Base;
using EngineLib;
using JalraLia.NET.Common.Utils;
using JalraLia.NET.Common.View.SecondaryWindows.WaitDialog;

namespace DotNetCommon.ViewModel.Wizards.Pages
{
    /// <summary>
    /// The files tree of a data project as the view shows it, kept in step with the engine's tree.
    /// Root[0] is the disc: it has no node, and its name is the label.
    /// </summary>
    public class FSTreeModel
    {
        private readonly ITree _tree;
        private readonly Window _owner;
        private readonly Wrapper<FrameworkElement> _elementToReturnFocusTo;
        private DiskFileSystemType _fileSystem;

        public FSTreeModel(ITree tree, Window owner, Wrapper<FrameworkElement> elementToReturnFocusTo)
        {
            _tree = tree;
            _owner = owner;
            _elementToReturnFocusTo = elementToReturnFocusTo;
            Root = new ObservableCollection<FSItem>();
            ClearTree();
        }

        public ObservableCollection<FSItem> Root { get; private set; }

        public long ProjectSize
        {
            get { return Root[0].Size; }
        }

        public void SetFileSystem(DiskFileSystemType fileSystem)
        {
            _fileSystem = fileSystem;
        }

        public string NewLabel()
        {
            return "NewDisc_" + DateTime.Now.ToString("yyyyMMdd_HHmm");
        }

        /// <summary>
        /// Leaves only an empty disc item.
        /// </summary>
        public void ClearTree()
        {
            Root.Clear();
            Root.Add(new FSItem(_tree, null, NewLabel(), true) { IsExpanded = true });
        }

        public void RemoveAll()
        {
            Root[0].Children.Clear();
        }

        /// <summary>
        /// Shows the nodes of the list under the parent; a null parent rebuilds the whole tree.
        /// </summary>
        public void DisplayTree(FSItem parent, INodeList nodeList)
        {
            var isRoot = parent == null;
            if (isRoot)
            {
                ClearTree();
                parent = Root[0];
            }
            int count;
            nodeList.Count(out count);
            for (int i = 0; i < count; i++)
            {
                INode node;
                nodeList.GetItem(i, out node);
                AddItem(parent, node);
            }
            if (!isRoot) return;
            INode bootNode;
            _tree.GetBootImage(out bootNode);
            foreach (var item in GetAllItems(false).Where(item => item.Node == bootNode))
                item.IsMarkedAsBoot = true;
        }

        private FSItem AddItem(FSItem parent, INode node)
        {
            var item = new FSItem(_tree, node, node.Name, node.Type == VEDiscTreeItemType.VE_DTITFolder) { Parent = parent };
            parent.Children.Add(item);
            INodeList children;
            node.GetNodeList(out children);
            if (children != null)
                DisplayTree(item, children);
            return item;
        }

        private INodeList NodeListOf(FSItem folder)
        {
            INodeList nodeList;
            if (folder.Node == null)
                _tree.GetRootNodeList(out nodeList);
            else
                folder.Node.GetNodeList(out nodeList);
            return nodeList;
        }

        /// <summary>
        /// A new folder in the parent (or in the folder of a file), its name made unique.
        /// </summary>
        public FSItem CreateFolder(FSItem parent, string name)
        {
            if (!parent.isFolder) parent = parent.Parent;
            var nodeList = NodeListOf(parent);
            INode node;
            _tree.CreateFolder(EngineHelper.GetUniqueFolderName(nodeList, name), nodeList, out node);
            return AddItem(parent, node);
        }

        /// <summary>
        /// Adds files and folders of the disk to the target folder (called off the UI thread). An
        /// item whose name is there already is replaced or left as the user answers; a cancelled
        /// answer, or the wait dialog's cancel, stops the adding.
        /// </summary>
        public void AddFiles(FSItem target, StringCollection fileNames, ref AddReplaceResult result, bool isAddFiles)
        {
            if (!target.isFolder) target = target.Parent;
            var nodeList = NodeListOf(target);
            foreach (var path in fileNames)
            {
                if (WaitDialog.CancelationPending) break;
                var name = Path.GetFileName(path.TrimEnd('\\', '/'));
                INode found;
                nodeList.FindNode(name, out found);
                if (found != null)
                {
                    if (result != AddReplaceResult.ReplaceAll && result != AddReplaceResult.LeaveAll)
                    {
                        result = AddReplaceDialog.Show(_owner, name, Directory.Exists(path));
                        ThreadHelper.ExecuteInMainDispatcher(() => { if (_elementToReturnFocusTo.Value != null) _elementToReturnFocusTo.Value.Focus(); });
                    }
                    if (result == AddReplaceResult.None || result == AddReplaceResult.Cancelled || result == AddReplaceResult.NotDefined)
                        break;
                    if (result == AddReplaceResult.Leave || result == AddReplaceResult.LeaveAll)
                        continue;
                    var existing = target.Children.FirstOrDefault(item => item.Node == found);
                    ThreadHelper.ExecuteInMainDispatcher(() => target.Children.Remove(existing));
                    _tree.DeleteNode(found);
                }
                INode node;
                _tree.AddItem(path, nodeList, out node);
                ThreadHelper.ExecuteInMainDispatcher(() => AddItem(target, node));
            }
        }

        public void Remove(FSItem item)
        {
            _tree.DeleteNode(item.Node);
            item.Parent.Children.Remove(item);
        }

        /// <summary>
        /// The view's half of a move; the caller moves the engine's node.
        /// </summary>
        public void MoveNode(FSItem source, FSItem target)
        {
            source.Parent.Children.Remove(source);
            source.Parent = target;
            target.Children.Add(source);
        }

        /// <summary>
        /// Marks the file as the boot image, or unmarks it when it is the boot image already; a
        /// tree has one boot image at most.
        /// </summary>
        public void MarkItemAsBoot(FSItem item)
        {
            var mark = !item.IsMarkedAsBoot;
            foreach (var other in GetAllItems(false))
                other.IsMarkedAsBoot = false;
            item.IsMarkedAsBoot = mark;
            _tree.SetBootImage(mark ? item.Node : null);
        }

        /// <summary>
        /// Every item, parents before their children; the disc item first unless left out.
        /// </summary>
        public IEnumerable<FSItem> GetAllItems(bool includeRoot = true)
        {
            var all = Root.SelectMany(Descendants);
            return includeRoot ? all : all.Where(item => item.Node != null);
        }

        private static IEnumerable<FSItem> Descendants(FSItem item)
        {
            return new[] { item }.Concat(item.Children.SelectMany(Descendants));
        }

        public long GetMaxFileSize()
        {
            return GetAllItems(false).Where(item => !item.isFolder).Select(item => item.Size).DefaultIfEmpty(0).Max();
        }

        public void SortByName(bool isDescending)
        {
            Root[0].Sort(item => item.FileName, isDescending);
        }

        public void SortBySize(bool isDescending)
        {
            Root[0].Sort(item => item.Size, isDescending);
        }
    }

    /// <summary>
    /// A file or folder of a data project (Node is its engine node), or the disc itself.
    /// </summary>
    public class FSItem : JalraLia.NET.Common.Utils.Clases.NotifyPropertyChangedObject
    {
        private readonly ITree _tree;
        private string _fileName;
        private bool _bSelected;
        private bool _isMarked;
        private bool _isExpanded;
        private bool _isEditing;
        private bool _isMarkedAsBoot;

        public FSItem(ITree tree, INode node, string fileName, bool isFolder)
        {
            _tree = tree;
            Node = node;
            _fileName = fileName;
            this.isFolder = isFolder;
            Children = new ObservableCollection<FSItem>();
        }

        public INode Node { get; private set; }

        public bool isFolder { get; private set; }

        public FSItem Parent { get; internal set; }

        public ObservableCollection<FSItem> Children { get; private set; }

        /// <summary>
        /// Renaming an item renames its node; the disc's name is the label the page gives the tree.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (_fileName == value) return;
                if (Node != null)
                    _tree.RenameNode(Node, value);
                _fileName = value;
                OnPropertyChanged("FileName");
            }
        }

        /// <summary>
        /// The size of the file, or of all that the folder (or the disc) holds.
        /// </summary>
        public long Size
        {
            get
            {
                long plannedSpace, size;
                uint dirsCount, filesCount;
                if (Node != null && !isFolder)
                {
                    Node.GetSize(out plannedSpace, out size);
                    return size;
                }
                INodeList nodeList;
                if (Node == null)
                    _tree.GetRootNodeList(out nodeList);
                else
                    Node.GetNodeList(out nodeList);
                nodeList.GetFullSize(out size, out plannedSpace, out dirsCount, out filesCount);
                return size;
            }
        }

        public bool bSelected
        {
            get { return _bSelected; }
            set { _bSelected = value; OnPropertyChanged("bSelected"); }
        }

        public bool IsMarked
        {
            get { return _isMarked; }
            set { _isMarked = value; OnPropertyChanged("IsMarked"); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; OnPropertyChanged("IsExpanded"); }
        }

        public bool IsEditing
        {
            get { return _isEditing; }
            set { _isEditing = value; OnPropertyChanged("IsEditing"); }
        }

        public bool IsMarkedAsBoot
        {
            get { return _isMarkedAsBoot; }
            internal set { _isMarkedAsBoot = value; OnPropertyChanged("IsMarkedAsBoot"); }
        }

        public void SortByName()
        {
            Sort(item => item.FileName, false);
        }

        /// <summary>
        /// Sorts the children, folders first, and theirs in turn.
        /// </summary>
        internal void Sort<TKey>(Func<FSItem, TKey> key, bool isDescending)
        {
            var folders = Children.OrderByDescending(item => item.isFolder);
            var sorted = (isDescending ? folders.ThenByDescending(key) : folders.ThenBy(key)).ToList();
            Children.Clear();
            foreach (var item in sorted)
            {
                Children.Add(item);
                item.Sort(key, isDescending);
            }
        }
    }
}
