using System.Collections.Generic;

namespace JalraLia.NET.Common.Interfaces
{
    /// <summary>
    /// A view whose items DragSelection selects with a mouse-drawn rectangle.
    /// </summary>
    public interface ISelectableContainer
    {
        IEnumerable<object> SelectedItems { get; }
        void SelectItem(object item, bool isSingleSelection = false);
        void DeSelectItem(object item);
        void DeSelectAll();
        void FireDragNDropStarted();
    }
}
