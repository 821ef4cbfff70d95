/*
 * Declares a ContentControl with two dependency properties, IsSidebarContent and IsScrollEnabled,
 * that styles, templates or bindings can read. The class itself adds no behaviour to either of
 * them.
 */
namespace ObneVik.View.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public class BackgroundControl : ContentControl
    {
        /// <summary>
        /// The registered property is bool? with a null default; IsSidebarContent below wraps it.
        /// </summary>
        public static readonly DependencyProperty IsSidebarContentProperty =
            DependencyProperty.Register(
                "IsSidebarContent",
                typeof(bool?),
                typeof(BackgroundControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true, so scrolling stays on unless a caller, binding or style sets it to
        /// false.
        /// </summary>
        public static readonly DependencyProperty IsScrollEnabledProperty =
            DependencyProperty.Register(
                "IsScrollEnabled",
                typeof(bool),
                typeof(BackgroundControl),
                new PropertyMetadata(true));

        public BackgroundControl()
        {
        }

        /// <summary>
        /// Null, the registered default, means the flag was never set, which is distinct from an
        /// explicit false.
        /// </summary>
        public bool? IsSidebarContent
        {
            get { return (bool?)this.GetValue(IsSidebarContentProperty); }
            set { this.SetValue(IsSidebarContentProperty, value); }
        }

        public bool IsScrollEnabled
        {
            get { return (bool)this.GetValue(IsScrollEnabledProperty); }
            set { this.SetValue(IsScrollEnabledProperty, value); }
        }
    }
}
