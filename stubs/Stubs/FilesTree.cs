// Stand-in for the device engine's files tree of a data disc or image project (EngineLib ITree,
// INodeList), which cannot be had here: a plain in-memory tree of nodes (INode; a folder's node
// list is its children, a file has none).
using System;
using System.Collections.Generic;
using System.Linq;
using EngineLib;

namespace ObneVik.Stubs
{
    public class Tree : ITree
    {
        readonly NodeList _root = new NodeList();

        public string Label { get; set; }

        public TEmulationType EmulationType { get; private set; }
        public ushort LoadSegment { get; private set; } = 0x7C0;
        public ushort SectorsCount { get; private set; } = 1;

        public void GetRootNodeList(out INodeList ppNodeList)
        {
            ppNodeList = _root;
        }

        public void DeleteNode(INode pNode)
        {
            _root.Remove(pNode);
        }

        public void MoveNode(INode pNode, INodeList pTargetList)
        {
            _root.Remove(pNode);
            ((NodeList)pTargetList).Nodes.Add(pNode);
        }

        public void DeleteAll()
        {
            _root.Nodes.Clear();
        }

        public void DeleteAllImported()
        {
            _root.RemoveAll(n => n.Imported);
        }

        public void SortTree()
        {
            _root.Sort();
        }

        public void SetBootParameters(TEmulationType emulationType, ushort loadSegment, ushort sectorsCount)
        {
            EmulationType = emulationType;
            LoadSegment = loadSegment;
            SectorsCount = sectorsCount;
        }

        public void GetBootParameters(out TEmulationType pEmulationType, out ushort pLoadSegment, out ushort pSectorsCount)
        {
            pEmulationType = EmulationType;
            pLoadSegment = LoadSegment;
            pSectorsCount = SectorsCount;
        }

        /// <summary>
        /// The file the user marked as the boot image, if any.
        /// </summary>
        public void GetBootImage(out INode ppNode)
        {
            ppNode = _bootImage;
        }

        INode _bootImage;

        public void AddItem(string bsPath, INodeList pTargetList, out INode ppNode)
        {
            ppNode = Node.FromDisk(bsPath);
            ((NodeList)pTargetList).Nodes.Add(ppNode);
        }

        public void CreateFolder(string bsName, INodeList pTargetList, out INode ppNode)
        {
            ppNode = new Node(bsName, 0, new NodeList());
            ((NodeList)pTargetList).Nodes.Add(ppNode);
        }

        public void RenameNode(INode pNode, string bsName)
        {
            ((Node)pNode).Name = bsName;
        }

        public void SetBootImage(INode pNode)
        {
            _bootImage = pNode;
        }
    }

    /// <summary>
    /// A file (with its size) or a folder (with its children) the user added.
    /// </summary>
    public class Node : INode
    {
        readonly long _size;
        readonly NodeList _children;

        public Node(string name, long size, NodeList children)
        {
            Name = name;
            _size = size;
            _children = children;
        }

        internal static Node FromDisk(string path)
        {
            if (!System.IO.Directory.Exists(path))
                return new Node(System.IO.Path.GetFileName(path), new System.IO.FileInfo(path).Length, null);
            var children = new NodeList();
            foreach (var entry in System.IO.Directory.EnumerateFileSystemEntries(path))
                children.Nodes.Add(FromDisk(entry));
            return new Node(System.IO.Path.GetFileName(path.TrimEnd('\\', '/')), 0, children);
        }

        public string Name { get; internal set; }
        public VEDiscTreeItemType Type { get { return _children != null ? VEDiscTreeItemType.VE_DTITFolder : VEDiscTreeItemType.VE_DTITFile; } }
        public bool Burnt { get { return false; } }
        public bool Imported { get { return false; } }
        public bool PickedUp { get { return false; } }

        public void GetSize(out long pPlannedSpace, out long pSize)
        {
            pPlannedSpace = pSize = _size;
        }

        public void GetNodeList(out INodeList ppNodeList)
        {
            ppNodeList = _children;
        }
    }

    public class NodeList : INodeList
    {
        internal readonly List<INode> Nodes = new List<INode>();

        public void Count(out int pCount)
        {
            pCount = Nodes.Count;
        }

        public void GetItem(int nIndex, out INode ppNode)
        {
            ppNode = Nodes[nIndex];
        }

        public void FindNode(string bsName, out INode ppNode)
        {
            ppNode = Nodes.FirstOrDefault(n => string.Equals(n.Name, bsName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Sums the sizes, folders and files of the whole list, sub-folders included.
        /// </summary>
        public void GetFullSize(out long pProjectSize, out long pPlannedSpace, out uint pDirsCount, out uint pFilesCount)
        {
            pProjectSize = pPlannedSpace = 0;
            pDirsCount = pFilesCount = 0;
            foreach (var node in Nodes)
            {
                long plannedSpace, size;
                node.GetSize(out plannedSpace, out size);
                pProjectSize += size;
                pPlannedSpace += plannedSpace;
                var children = Children(node);
                if (children == null)
                {
                    pFilesCount++;
                    continue;
                }
                uint dirs, files;
                children.GetFullSize(out size, out plannedSpace, out dirs, out files);
                pProjectSize += size;
                pPlannedSpace += plannedSpace;
                pDirsCount += dirs + 1;
                pFilesCount += files;
            }
        }

        static INodeList Children(INode node)
        {
            INodeList children;
            node.GetNodeList(out children);
            return children;
        }

        /// <summary>
        /// Removes the node wherever it is in the tree below this list.
        /// </summary>
        internal void Remove(INode node)
        {
            RemoveAll(n => n == node);
        }

        internal void RemoveAll(Predicate<INode> match)
        {
            Nodes.RemoveAll(match);
            foreach (var children in Nodes.Select(Children).OfType<NodeList>())
                children.RemoveAll(match);
        }

        /// <summary>
        /// Folders first, then by name; sub-folders too.
        /// </summary>
        internal void Sort()
        {
            var sorted = Nodes.OrderBy(n => Children(n) == null).ThenBy(n => n.Name, StringComparer.OrdinalIgnoreCase).ToList();
            Nodes.Clear();
            Nodes.AddRange(sorted);
            foreach (var children in Nodes.Select(Children).OfType<NodeList>())
                children.Sort();
        }
    }
}
