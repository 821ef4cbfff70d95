/*
 * Hooks the list's preview mouse events. A press on empty space records the start point, clears
 * the selection and captures the mouse; each move redraws a translucent rectangle on host and
 * makes the selection match what getItemsByRect reports; release hides it and frees the mouse. The
 * start point is shared by the three handlers and marks a drag in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using JalraLia.NET.Common.Interfaces;

namespace JalraLia.NET.Common.View.Controls
{
    /// <summary>
    /// Rectangle selection with the mouse over a list: dragging from an empty spot draws a
    /// rectangle on host and selects the items that getItemsByRect finds in it (rectangle in list
    /// coordinates). With isDragNDropEnabled, pressing on a selected item starts drag and drop
    /// instead.
    /// </summary>
    public static class DragSelection
    {
        public static void AttachDragSelection(Panel host, ItemsControl list, ISelectableContainer container,
            Func<Rect, List<object>> getItemsByRect, bool isDragNDropEnabled)
        {
            // Hit testing is off so the rectangle never takes mouse events meant for the list
            // beneath it; it stays collapsed until the first move.
            var rectangle = new Rectangle
            {
                Stroke = SystemColors.HighlightBrush,
                Fill = new SolidColorBrush(Color.FromArgb(0x40, SystemColors.HighlightColor.R, SystemColors.HighlightColor.G, SystemColors.HighlightColor.B)),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed
            };
            host.Children.Add(rectangle);

            Point? start = null;

            list.PreviewMouseLeftButtonDown += (sender, e) =>
            {
                var point = e.GetPosition(list);
                // A 1 by 1 rectangle at the press point asks the same callback which items lie
                // under the mouse.
                var underMouse = getItemsByRect(new Rect(point, new Size(1, 1)));

                if (isDragNDropEnabled && underMouse.Any(item => container.SelectedItems.Contains(item)))
                {
                    container.FireDragNDropStarted();
                    return;
                }

                // A press on an item is left to the list's own selection.
                if (underMouse.Count > 0)
                    return;

                start = point;
                container.DeSelectAll();
                list.CaptureMouse();
            };

            list.PreviewMouseMove += (sender, e) =>
            {
                if (start == null)
                    return;

                // Rect accepts its two corners in any order, so dragging up or left still gives a
                // positive size: start (50,40) and mouse (20,10) give X 20, Y 10, 30 wide and 30
                // high.
                var rect = new Rect(start.Value, e.GetPosition(list));
                // The rectangle is placed by margin on host, so only its corner is converted from
                // list to host coordinates.
                var topLeft = list.TranslatePoint(rect.TopLeft, host);
                rectangle.Margin = new Thickness(topLeft.X, topLeft.Y, 0, 0);
                rectangle.Width = rect.Width;
                rectangle.Height = rect.Height;
                rectangle.Visibility = Visibility.Visible;

                var inRect = getItemsByRect(rect);
                // The selection is copied with ToList so items can be deselected while it is
                // walked; null entries are skipped.
                foreach (var item in container.SelectedItems.Where(item => item != null && !inRect.Contains(item)).ToList())
                    container.DeSelectItem(item);
                foreach (var item in inRect)
                    container.SelectItem(item);
            };

            list.PreviewMouseLeftButtonUp += (sender, e) =>
            {
                if (start == null)
                    return;

                start = null;
                rectangle.Visibility = Visibility.Collapsed;
                list.ReleaseMouseCapture();
            };
        }
    }
}
