using System;
using System.Windows;
using System.Windows.Media;

namespace JalraLia.NET.Common.Utils
{
    public static class VisualTreeHelperExt
    {
        /// <summary>
        /// The nearest visual ancestor of type T, or the element itself when it is a T; null when
        /// there is none.
        /// </summary>
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null && !(child is T))
            {
                child = child is Visual ? VisualTreeHelper.GetParent(child) : LogicalTreeHelper.GetParent(child);
            }
            return child as T;
        }

        /// <summary>
        /// The element of itemType under the point (in container coordinates), or null.
        /// </summary>
        public static object GetItemByMousePoint(UIElement container, Point point, Type itemType)
        {
            var element = container.InputHitTest(point) as DependencyObject;
            while (element != null && !itemType.IsInstanceOfType(element))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return element;
        }
    }
}
