/*
 * Keeps the bindable state of one catalog entry: its name, icon, size, path, and the flags the
 * tree and the list pane bind to, each raised through SetProperty. An entry sits in its Parent's
 * Children or ListChildren, and Remove uses that link. The extension class sorts a ListChildren by
 * a property named at run time.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media;
using JalraLia.NET.Common.Localization;
using JalraLia.NET.Common.ViewModel.BindableBase;

namespace ObneVik.ViewModel.ImageCatalog.Base
{
    /// <summary>
    /// One entry of a catalog: a tree node (Children) and the owner of the entries shown in the
    /// list pane (ListChildren).
    /// </summary>
    public class ItemModel : ZBindableBase
    {
        private string _name;
        private ImageSource _icon;
        /// <summary>
        /// The list pane and the tree keep their own selection and editing flags, so an entry can
        /// be selected in only one of them.
        /// </summary>
        private bool _isSelectedInList;
        private bool _isEditingInList;
        private bool _isSelectedInTree;
        private bool _isEditingInTree;
        private bool _isExpanded;

        /// <summary>
        /// Has no change notification; when it is null, Remove leaves every collection untouched.
        /// </summary>
        public ItemModel Parent { get; set; }
        public ItemType itemType { get; set; }
        public bool IsRoot { get; set; }
        public bool IsTreeItem { get; set; }
        public string Size { get; set; }
        /// <summary>
        /// Sorting by "nSize" compares this number, while sorting by "Size" compares text, where
        /// "10 MB" comes before "9 MB".
        /// </summary>
        public long nSize { get; set; }
        public string ImagePath { get; set; }
        public string LMT { get; set; }
        public Localizable FormatLocalizable { get; } = new Localizable();

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// Sets Name to the string of that id in the current language.
        /// </summary>
        public int NameTranslationID
        {
            set { Name = DTLocalization.GetString(value); }
        }

        public virtual ImageSource Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }

        public virtual ObservableCollection<ItemModel> Children { get; } = new ObservableCollection<ItemModel>();

        public SortableObservableCollection<ItemModel> ListChildren { get; } = new SortableObservableCollection<ItemModel>();

        public bool IsSelectedInList
        {
            get { return _isSelectedInList; }
            set { SetProperty(ref _isSelectedInList, value); }
        }

        public bool IsEditingInList
        {
            get { return _isEditingInList; }
            set { SetProperty(ref _isEditingInList, value); }
        }

        public bool IsSelectedInTree
        {
            get { return _isSelectedInTree; }
            set { SetProperty(ref _isSelectedInTree, value); }
        }

        public bool IsEditingInTree
        {
            get { return _isEditingInTree; }
            set { SetProperty(ref _isEditingInTree, value); }
        }

        public virtual bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetProperty(ref _isExpanded, value); }
        }

        public virtual void Refresh()
        {
            // Raised for the same collection instance so that bindings read it again;
            // ICItem.Refresh calls this after it refills both collections.
            OnPropertyChanged("ListChildren");
        }

        /// <summary>
        /// Takes the entry out of its parent's lists.
        /// </summary>
        public virtual void Remove()
        {
            Parent?.Children.Remove(this);
            Parent?.ListChildren.Remove(this);
        }

        /// <summary>
        /// Does nothing here; it only has an effect when a subclass overrides it.
        /// </summary>
        public virtual void RemoveOrphaned()
        {
        }
    }

    public static class ItemModelCollectionExtensions
    {
        /// <summary>
        /// Sorts by the value of the property the description names; entries without it, or with
        /// a null value, come first.
        /// </summary>
        public static void Sort(this SortableObservableCollection<ItemModel> list, SortDescription sort)
        {
            // Looks up the property by name on each entry's runtime type on every comparison; a
            // missing property, or a value that is not IComparable, gives null.
            Func<ItemModel, IComparable> key = i => i.GetType().GetProperty(sort.PropertyName)?.GetValue(i) as IComparable;
            int sign = sort.Direction == ListSortDirection.Ascending ? 1 : -1;
            list.Sort((a, b) =>
            {
                IComparable x = key(a), y = key(b);
                // In ascending order sign is 1, so a null key returns -1 and goes first; in
                // descending order sign is -1, so it goes last. Two nulls are equal.
                if (x == null)
                    return y == null ? 0 : -sign;
                // A string or a boxed long compares greater than null, so a null y mirrors the
                // branch above.
                return sign * x.CompareTo(y);
            });
        }
    }
}
