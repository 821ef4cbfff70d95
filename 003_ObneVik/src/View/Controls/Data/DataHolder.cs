/*
 * Two ContentControls, DataHolder and DataShadow, each register four Visibility dependency
 * properties, one per edge (left, top, right, bottom). A style or template can bind these to show
 * or hide each shadow edge independently. No metadata is passed to Register, so every property
 * starts at Visibility.Visible, the enum's zero value. The classes share property names but
 * register them under different owner types, which WPF allows because names only need to be unique
 * per owner.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObneVik.View.Controls.Data
{
    public class DataHolder : ContentControl
    {
        /// <summary>
        /// Registered once per type in a static field; the CLR property below is only a wrapper
        /// around GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty VisibilityLeftShadowProperty =
            DependencyProperty.Register("VisibilityLeftShadow", typeof(Visibility), typeof(DataHolder));
        public Visibility VisibilityLeftShadow
        {
            // XAML and bindings call SetValue directly and skip this wrapper, so logic added to
            // these accessors would not run for them.
            get { return (Visibility)GetValue(VisibilityLeftShadowProperty); }
            set { SetValue(VisibilityLeftShadowProperty, value); }
        }

        public static readonly DependencyProperty VisibilityTopShadowProperty =
            DependencyProperty.Register("VisibilityTopShadow", typeof(Visibility), typeof(DataHolder));
        public Visibility VisibilityTopShadow
        {
            get { return (Visibility)GetValue(VisibilityTopShadowProperty); }
            set { SetValue(VisibilityTopShadowProperty, value); }
        }

        public static readonly DependencyProperty VisibilityRightShadowProperty =
            DependencyProperty.Register("VisibilityRightShadow", typeof(Visibility), typeof(DataHolder));

        public Visibility VisibilityRightShadow
        {
            get { return (Visibility)GetValue(VisibilityRightShadowProperty); }
            set { SetValue(VisibilityRightShadowProperty, value); }
        }

        public static readonly DependencyProperty VisibilityBottomShadowProperty =
            DependencyProperty.Register("VisibilityBottomShadow", typeof(Visibility), typeof(DataHolder));

        public Visibility VisibilityBottomShadow
        {
            get { return (Visibility)GetValue(VisibilityBottomShadowProperty); }
            set { SetValue(VisibilityBottomShadowProperty, value); }
        } 

        /// <summary>
        /// The constructor adds nothing; content and shadows come from the control's style and the
        /// four properties.
        /// </summary>
        public DataHolder()
        {
        }

    }

    /// <summary>
    /// Same four properties as DataHolder but owned by DataShadow, so a setter or binding aimed at
    /// one type does not affect the other.
    /// </summary>
    public class DataShadow : ContentControl
    {
        /// <summary>
        /// Same name as DataHolder.VisibilityLeftShadowProperty; registering it is still valid
        /// because the owner type differs.
        /// </summary>
        public static readonly DependencyProperty VisibilityLeftShadowProperty =
    DependencyProperty.Register("VisibilityLeftShadow", typeof(Visibility), typeof(DataShadow));

        public Visibility VisibilityLeftShadow
        {
            get { return (Visibility)GetValue(VisibilityLeftShadowProperty); }
            set { SetValue(VisibilityLeftShadowProperty, value); }
        }

        public static readonly DependencyProperty VisibilityTopShadowProperty =
            DependencyProperty.Register("VisibilityTopShadow", typeof(Visibility), typeof(DataShadow));

        public Visibility VisibilityTopShadow
        {
            get { return (Visibility)GetValue(VisibilityTopShadowProperty); }
            set { SetValue(VisibilityTopShadowProperty, value); }
        }

        public static readonly DependencyProperty VisibilityRightShadowProperty =
            DependencyProperty.Register("VisibilityRightShadow", typeof(Visibility), typeof(DataShadow));

        public Visibility VisibilityRightShadow
        {
            get { return (Visibility)GetValue(VisibilityRightShadowProperty); }
            set { SetValue(VisibilityRightShadowProperty, value); }
        }

        public static readonly DependencyProperty VisibilityBottomShadowProperty =
            DependencyProperty.Register("VisibilityBottomShadow", typeof(Visibility), typeof(DataShadow));

        public Visibility VisibilityBottomShadow
        {
            get { return (Visibility)GetValue(VisibilityBottomShadowProperty); }
            set { SetValue(VisibilityBottomShadowProperty, value); }
        } 

        /// <summary>
        /// The constructor adds nothing; the shadow's look comes from its style.
        /// </summary>
        public DataShadow()
        {
        }
    }
  
}
