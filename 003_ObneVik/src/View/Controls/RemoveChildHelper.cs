/*
 * Extension methods that detach a UI element from a WPF parent or attach it to one, where the
 * child model depends on the parent type: a Panel's Children, a Decorator's single Child, or the
 * Content of a ContentPresenter or ContentControl; AddToParent also handles ItemsControl.Items.
 * Each method tests the parent against these types in a fixed order, acts on the first match and
 * does nothing for any other type.
 */
namespace ObneVik.View.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public static class RemoveChildHelper
    {
        public static void RemoveChild(this DependencyObject parent, UIElement child)
        {
            var panel = parent as Panel;
            if (panel != null)
            {
                panel.Children.Remove(child);
                return;
            }

            var decorator = parent as Decorator;
            if (decorator != null)
            {
                // A single-child parent is cleared only when it holds this exact child, so a call
                // for a different element leaves the current one in place.
                if (decorator.Child == child)
                {
                    decorator.Child = null;
                }

                return;
            }

            var presenter = parent as ContentPresenter;
            if (presenter != null)
            {
                if (presenter.Content == child)
                {
                    presenter.Content = null;
                }

                return;
            }

            var contentControl = parent as ContentControl;
            if (contentControl != null)
            {
                if (contentControl.Content == child)
                {
                    contentControl.Content = null;
                }
            }
        }

        public static void AddToParent(this UIElement child, DependencyObject parent, int? index = null)
        {
            if (parent == null)
            {
                return;
            }

            // ItemsControl is tested first, so the element goes into Items rather than into the
            // panel that hosts the items; a null index appends, otherwise Insert needs an index
            // from 0 to the current count.
            var dpItemsControl = parent as ItemsControl;
            if (dpItemsControl != null)
            {
                if (index == null)
                {
                    dpItemsControl.Items.Add(child);
                }
                else
                {
                    dpItemsControl.Items.Insert(index.Value, child);
                }

                return;
            }

            var dpPanel = parent as Panel;
            if (dpPanel != null)
            {
                if (index == null)
                {
                    dpPanel.Children.Add(child);
                }
                else
                {
                    dpPanel.Children.Insert(index.Value, child);
                }

                return;
            }

            var dpDecorator = parent as Decorator;
            if (dpDecorator != null)
            {
                // Assigning replaces any existing child without a check, unlike RemoveChild.
                dpDecorator.Child = child;
                return;
            }

            var dpPresenter = parent as ContentPresenter;
            if (dpPresenter != null)
            {
                dpPresenter.Content = child;
                return;
            }

            var dpContentControl = parent as ContentControl;
            if (dpContentControl != null)
            {
                dpContentControl.Content = child;
            }
        }
    }
}
