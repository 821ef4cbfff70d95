using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace JalraLia.NET.Common.View.Controls.ComboBoxes
{
    /// <summary>
    /// Styled ComboBox whose look is driven by the brush, thickness and margin properties below;
    /// the template consumes them. Besides styling, it can swallow key presses and can place the
    /// popup so the selected item sits over the box.
    /// </summary>
    public class BaseColoredComboBox : ComboBox
    {
        public static readonly DependencyProperty IsHighlightedProperty = DependencyProperty.Register("IsHighlighted", typeof(bool), typeof(BaseColoredComboBox),
               new PropertyMetadata(false));
        /// <summary>
        /// Highlight control
        /// </summary>
        public bool IsHighlighted
        {
            get => (bool)GetValue(IsHighlightedProperty);
            set => SetValue(IsHighlightedProperty, value);
        }

        public static readonly DependencyProperty HighlightedBackgroundProperty = DependencyProperty.Register("HighlightedBackground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Background Highlighted ComboBox
        /// </summary>
        public Brush HighlightedBackground
        {
            get => (Brush)GetValue(HighlightedBackgroundProperty);
            set => SetValue(HighlightedBackgroundProperty, value);
        }

        public static readonly DependencyProperty HighlightedForegroundProperty = DependencyProperty.Register("HighlightedForeground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Foreground Highlighted ComboBox
        /// </summary>
        public Brush HighlightedForeground
        {
            get => (Brush)GetValue(HighlightedForegroundProperty);
            set => SetValue(HighlightedForegroundProperty, value);
        }

        public static readonly DependencyProperty HighlightedBorderBrushProperty = DependencyProperty.Register("HighlightedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// BorderBrush Highlighted ComboBox
        /// </summary>
        public Brush HighlightedBorderBrush
        {
            get => (Brush)GetValue(HighlightedBorderBrushProperty);
            set => SetValue(HighlightedBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ScrollThumbBackgroundProperty = DependencyProperty.Register("ScrollThumbBackground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Background scrollthumb
        /// </summary>
        public Brush ScrollThumbBackground {
            get => (Brush)GetValue(ScrollThumbBackgroundProperty);
            set => SetValue(ScrollThumbBackgroundProperty, value);
        }

        public static readonly DependencyProperty HighlightedScrollThumbBackgroundProperty = DependencyProperty.Register("HighlightedScrollThumbBackground", typeof(Brush),
            typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Background scrollThumb when ComboBox is highlighted
        /// </summary>
        public Brush HighlightedScrollThumbBackground {
            get => (Brush)GetValue(HighlightedScrollThumbBackgroundProperty);
            set => SetValue(HighlightedScrollThumbBackgroundProperty, value);
        }

        public static readonly DependencyProperty ScrollThumbBorderBrushProperty = DependencyProperty.Register("ScrollThumbBorderBrush", typeof(Brush),
            typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Border brush scrollThumb
        /// </summary>
        public Brush ScrollThumbBorderBrush {
            get => (Brush)GetValue(ScrollThumbBorderBrushProperty);
            set => SetValue(ScrollThumbBorderBrushProperty, value);
        }

        public static readonly DependencyProperty HighlightedScrollThumbBorderBrushProperty = DependencyProperty.Register("HighlightedScrollThumbBorderBrush", typeof(Brush),
            typeof(BaseColoredComboBox), new PropertyMetadata(null));
        /// <summary>
        /// Border brush scrollThumb when ComboBox is highlighted
        /// </summary>
        public Brush HighlightedScrollThumbBorderBrush {
            get => (Brush)GetValue(HighlightedScrollThumbBorderBrushProperty);
            set => SetValue(HighlightedScrollThumbBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ScrollThumbBorderThicknessProperty = DependencyProperty.Register("ScrollThumbBorderThickness", typeof(Thickness),
            typeof(BaseColoredComboBox),
            new PropertyMetadata(new Thickness()));
        /// <summary>
        /// Border thickness scrollthumb
        /// </summary>
        public Thickness ScrollThumbBorderThickness {
            get => (Thickness)GetValue(ScrollThumbBorderThicknessProperty);
            set => SetValue(ScrollThumbBorderThicknessProperty, value);
        }

        public static readonly DependencyProperty ScrollBarBackgroundProperty = DependencyProperty.Register("ScrollBarBackground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Background scrollbar
        /// </summary>
        public Brush ScrollBarBackground {
            get => (Brush)GetValue(ScrollBarBackgroundProperty);
            set => SetValue(ScrollBarBackgroundProperty, value);
        }

        public static readonly DependencyProperty HighlightedScrollBarBackgroundProperty = DependencyProperty.Register("HighlightedScrollBarBackground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Background scrollbar when combobox is highlighted
        /// </summary>
        public Brush HighlightedScrollBarBackground {
            get => (Brush)GetValue(HighlightedScrollBarBackgroundProperty);
            set => SetValue(HighlightedScrollBarBackgroundProperty, value);
        }

        public static readonly DependencyProperty ScrollBarBorderBrushProperty = DependencyProperty.Register("ScrollBarBorderBrush", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Border brush scrollbar
        /// </summary>
        public Brush ScrollBarBorderBrush {
            get => (Brush)GetValue(ScrollBarBorderBrushProperty);
            set => SetValue(ScrollBarBorderBrushProperty, value);
        }

        public static readonly DependencyProperty HighlightedScrollBarBorderBrushProperty = DependencyProperty.Register("HighlightedScrollBarBorderBrush", typeof(Brush),
            typeof(BaseColoredComboBox), new PropertyMetadata(null));
        /// <summary>
        /// Border brush scrollbar when combobox is highlighted
        /// </summary>
        public Brush HighlightedScrollBarBorderBrush {
            get => (Brush)GetValue(HighlightedScrollBarBorderBrushProperty);
            set => SetValue(HighlightedScrollBarBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ScrollBarBorderThicknessProperty = DependencyProperty.Register("ScrollBarBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox),
            new PropertyMetadata(new Thickness()));
        /// <summary>
        /// Border thickness scrollbar
        /// </summary>
        public Thickness ScrollBarBorderThickness {
            get => (Thickness)GetValue(ScrollBarBorderThicknessProperty);
            set => SetValue(ScrollBarBorderThicknessProperty, value);
        }

        public static readonly DependencyProperty IsMouseOverHiglightEnabledProperty = DependencyProperty.Register("IsMouseOverHiglightEnabled", typeof(bool), typeof(BaseColoredComboBox),
            new PropertyMetadata(true));
        /// <summary>
        /// Enable mouseover highlighted default value is True
        /// </summary>
        public bool IsMouseOverHiglightEnabled {
            get => (bool)GetValue(IsMouseOverHiglightEnabledProperty);
            set => SetValue(IsMouseOverHiglightEnabledProperty, value);
        }

        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(BaseColoredComboBox),
            new PropertyMetadata(new CornerRadius()));
        /// <summary>
        /// Corner radius
        /// </summary>
        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public static readonly DependencyProperty ItemMinHeightProperty = DependencyProperty.Register("ItemMinHeight", typeof(double), typeof(BaseColoredComboBox),
            new PropertyMetadata(0.0));
        /// <summary>
        /// Item MinHeight
        /// </summary>
        public double ItemMinHeight
        {
            get => (double)GetValue(ItemMinHeightProperty);
            set => SetValue(ItemMinHeightProperty, value);
        }

        public static readonly DependencyProperty ItemBorderBrushProperty = DependencyProperty.Register("ItemBorderBrush", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item BorderBrush
        /// </summary>
        public Brush ItemBorderBrush
        {
            get => (Brush)GetValue(ItemBorderBrushProperty);
            set => SetValue(ItemBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ItemBorderThicknessProperty = DependencyProperty.Register("ItemBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox),
            new PropertyMetadata(new Thickness()));
        /// <summary>
        /// Item BorderThickness
        /// </summary>
        public Thickness ItemBorderThickness
        {
            get => (Thickness)GetValue(ItemBorderThicknessProperty);
            set => SetValue(ItemBorderThicknessProperty, value);
        }

        public static readonly DependencyProperty ItemHighlightedBorderBrushProperty = DependencyProperty.Register("ItemHighlightedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item BorderBrush Highlighted
        /// </summary>
        public Brush ItemHighlightedBorderBrush
        {
            get => (Brush)GetValue(ItemHighlightedBorderBrushProperty);
            set => SetValue(ItemHighlightedBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ItemHighlightedBackgroundProperty = DependencyProperty.Register("ItemHighlightedBackground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item Background Highlighted ComboBox
        /// </summary>
        public Brush ItemHighlightedBackground
        {
            get => (Brush)GetValue(ItemHighlightedBackgroundProperty);
            set => SetValue(ItemHighlightedBackgroundProperty, value);
        }

        public static readonly DependencyProperty ItemHighlightedForegroundProperty = DependencyProperty.Register("ItemHighlightedForeground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item Foreground Highlighted ComboBox
        /// </summary>
        public Brush ItemHighlightedForeground
        {
            get => (Brush)GetValue(ItemHighlightedForegroundProperty);
            set => SetValue(ItemHighlightedForegroundProperty, value);
        }

        public static readonly DependencyProperty ItemSelectedBorderBrushProperty = DependencyProperty.Register("ItemSelectedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item BorderBrush when Item is selected
        /// </summary>
        public Brush ItemSelectedBorderBrush
        {
            get => (Brush)GetValue(ItemSelectedBorderBrushProperty);
            set => SetValue(ItemSelectedBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ItemSelectedBackgroundProperty = DependencyProperty.Register("ItemSelectedBackground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item Background when Item is selected
        /// </summary>
        public Brush ItemSelectedBackground
        {
            get => (Brush)GetValue(ItemSelectedBackgroundProperty);
            set => SetValue(ItemSelectedBackgroundProperty, value);
        }

        public static readonly DependencyProperty ItemSelectedForegroundProperty = DependencyProperty.Register("ItemSelectedForeground", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item Foreground when Item is selected
        /// </summary>
        public Brush ItemSelectedForeground
        {
            get => (Brush)GetValue(ItemSelectedForegroundProperty);
            set => SetValue(ItemSelectedForegroundProperty, value);
        }

        public static readonly DependencyProperty ItemSelectedHighlightedBorderBrushProperty = DependencyProperty.Register("ItemSelectedHighlightedBorderBrush", typeof(Brush),
            typeof(BaseColoredComboBox), new PropertyMetadata(null));
        /// <summary>
        /// Item BorderBrush when item is selected and combobox is highlighted
        /// </summary>
        public Brush ItemSelectedHighlightedBorderBrush
        {
            get => (Brush)GetValue(ItemSelectedHighlightedBorderBrushProperty);
            set => SetValue(ItemSelectedHighlightedBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ItemSelectedHighlightedBackgroundProperty = DependencyProperty.Register("ItemSelectedHighlightedBackground", typeof(Brush),
            typeof(BaseColoredComboBox), new PropertyMetadata(null));
        /// <summary>
        /// Item Background when Item is selected and combobox is highlighted
        /// </summary>
        public Brush ItemSelectedHighlightedBackground
        {
            get => (Brush)GetValue(ItemSelectedHighlightedBackgroundProperty);
            set => SetValue(ItemSelectedHighlightedBackgroundProperty, value);
        }

        public static readonly DependencyProperty ItemSelectedHighlightedForegroundProperty = DependencyProperty.Register("ItemSelectedHighlightedForeground", typeof(Brush),
            typeof(BaseColoredComboBox), new PropertyMetadata(null));
        /// <summary>
        /// Item Foreground when Item is selected and combobox is highlighted
        /// </summary>
        public Brush ItemSelectedHighlightedForeground
        {
            get => (Brush)GetValue(ItemSelectedHighlightedForegroundProperty);
            set => SetValue(ItemSelectedHighlightedForegroundProperty, value);
        }

        public static readonly DependencyProperty ItemContainerBorderThicknessProperty = DependencyProperty.Register("ItemContainerBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox),
            new PropertyMetadata(new Thickness()));
        /// <summary>
        /// Item Container BorderThickness
        /// </summary>
        public Thickness ItemContainerBorderThickness
        {
            get => (Thickness)GetValue(ItemContainerBorderThicknessProperty);
            set => SetValue(ItemContainerBorderThicknessProperty, value);
        }

        public static readonly DependencyProperty ItemContainerBorderBrushProperty = DependencyProperty.Register("ItemContainerBorderBrush", typeof(Brush), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Item Container BorderBrush
        /// </summary>
        public Brush ItemContainerBorderBrush
        {
            get => (Brush)GetValue(ItemContainerBorderBrushProperty);
            set => SetValue(ItemContainerBorderBrushProperty, value);
        }

        public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register("ContentMargin", typeof(Thickness), typeof(BaseColoredComboBox),
            new PropertyMetadata(new Thickness(10, 3, 24, 3)));
        /// <summary>
        /// ComboBox Content Margin
        /// </summary>
        public Thickness ContentMargin
        {
            get => (Thickness)GetValue(ContentMarginProperty);
            set => SetValue(ContentMarginProperty, value);
        }

        public static readonly DependencyProperty ToggleButtonMarginProperty = DependencyProperty.Register("ToggleButtonMargin", typeof(Thickness), typeof(BaseColoredComboBox),
            new PropertyMetadata(new Thickness()));
        /// <summary>
        /// ToggleButton Margin
        /// </summary>
        public Thickness ToggleButtonMargin
        {
            get => (Thickness)GetValue(ToggleButtonMarginProperty);
            set => SetValue(ToggleButtonMarginProperty, value);
        }

        public static readonly DependencyProperty WatermarkItemNotSelectedProperty = DependencyProperty.Register("WatermarkItemNotSelected", typeof(string), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Text to display when items exist but no selected
        /// </summary>
        public string WatermarkItemNotSelected
        {
            get => (string)GetValue(WatermarkItemNotSelectedProperty);
            set => SetValue(WatermarkItemNotSelectedProperty, value);
        }

        public static readonly DependencyProperty WatermarkNoItemsProperty = DependencyProperty.Register("WatermarkNoItems", typeof(string), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Text to display when no items
        /// </summary>
        public string WatermarkNoItems {
            get => (string)GetValue(WatermarkNoItemsProperty);
            set => SetValue(WatermarkNoItemsProperty, value);
        }

        public static readonly DependencyProperty BlockKeyboardEventsProperty = DependencyProperty.Register("BlockKeyboardEvents", typeof(bool), typeof(BaseColoredComboBox),
            new PropertyMetadata(false));
        /// <summary>
        /// Block Keyboard Events when combo is opened
        /// </summary>
        public bool BlockKeyboardEvents
        {
            get => (bool)GetValue(BlockKeyboardEventsProperty);
            set => SetValue(BlockKeyboardEventsProperty, value);
        }

        public static readonly DependencyProperty IsUWPModeProperty = DependencyProperty.Register("IsUWPMode", typeof(bool), typeof(BaseColoredComboBox),
            new PropertyMetadata(false, PropertyChangedCallback));
        /// <summary>
        /// Runs whenever IsUWPMode changes. Before the template is applied, SetUWPMode finds no
        /// popup and does nothing, so OnLoaded repeats the call once the template exists.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Guards the cast, so a callback raised on any other object type is ignored.
            if (!(d is BaseColoredComboBox combo))
                return;
            combo.SetUWPMode();
        }
        /// <summary>
        /// UWP Mode
        /// </summary>
        public bool IsUWPMode
        {
            get => (bool)GetValue(IsUWPModeProperty);
            set => SetValue(IsUWPModeProperty, value);
        }

        public static readonly DependencyProperty PopupPlacementCallbackProperty = DependencyProperty.Register("PopupPlacementCallback", typeof(CustomPopupPlacementCallback), typeof(BaseColoredComboBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Popup placement handler
        /// </summary>
        public CustomPopupPlacementCallback PopupPlacementCallback
        {
            get => (CustomPopupPlacementCallback)GetValue(PopupPlacementCallbackProperty);
            set => SetValue(PopupPlacementCallbackProperty, value);
        }

        public static readonly DependencyProperty UWPModePopupMarginProperty = DependencyProperty.Register(nameof(UWPModePopupMargin), typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
        /// <summary>
        /// Inner popup margin in uwp mode
        /// </summary>
        public Thickness UWPModePopupMargin
        {
            get => (Thickness)GetValue(UWPModePopupMarginProperty);
            set => SetValue(UWPModePopupMarginProperty, value);
        }

        #region fields
        private double dpiCoefficient;
        #endregion
        #region constructors
        public BaseColoredComboBox()
        {
            // Reads the non-public static SystemParameters.DpiX through reflection, which yields
            // the horizontal screen DPI as an int. If that member is ever absent, GetProperty
            // returns null and construction throws.
            int dpi = (int)typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
            // Scale factor relative to 96 DPI, the WPF baseline. At 144 DPI this is 1.5 and at 96
            // DPI it is 1.0.
            dpiCoefficient = dpi / 96.0;
            // Supplies the default placement handler; callers can replace it through the
            // dependency property before the template is applied.
            PopupPlacementCallback = CustomPopupPlacementCallback;
            Loaded += OnLoaded;
        }
        #endregion
        #region eventmethods
        /// <summary>
        /// The template only exists once the control has loaded, so popup mode is applied here even
        /// when IsUWPMode was set earlier.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            SetUWPMode();
        }
        #endregion
        #region methods
        /// <summary>
        /// Switches the template's PART_Popup between custom placement (UWP mode) and the ordinary
        /// drop-down below the box. Returns quietly when there is no template or the template has
        /// no popup of that name.
        /// </summary>
        private void SetUWPMode()
        {
            if (!(Template?.FindName("PART_Popup", this) is Popup popup))
                return;

            if (IsUWPMode)
            {
                // The handler is added with +=, so calling this again while in UWP mode attaches
                // the same callback a second time. The off branch clears every handler by
                // assigning null.
                popup.CustomPopupPlacementCallback += PopupPlacementCallback;
                // Custom placement only takes effect when the popup is given a callback; the
                // callback above supplies the offset.
                popup.Placement = PlacementMode.Custom;

            }
            else
            {
                popup.CustomPopupPlacementCallback = null;
                // Restores the standard placement, with the list opening under the box.
                popup.Placement = PlacementMode.Bottom;
            }
        }
        /// <summary>
        /// While BlockKeyboardEvents is true, the base handling is skipped, so keys never change
        /// the selection or open the list. This applies whether or not the list is open.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (BlockKeyboardEvents)
                return;

            base.OnKeyDown(e);
        }
        /// <summary>
        /// The preview (tunnelling) stage is blocked as well, so the base ComboBox handling for
        /// keys never runs at this stage either.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (BlockKeyboardEvents)
                return;

            base.OnPreviewKeyDown(e);
        }
        /// <summary>
        /// Moves the popup up so that the selected item lands over the ComboBox itself. The result
        /// is a vertical offset scaled by dpiCoefficient.
        /// </summary>
        private CustomPopupPlacement[] CustomPopupPlacementCallback(Size popupSize, Size targetSize,
            Point offset)
        {
            // With no selection, SelectedIndex is -1, and for an item with no generated container
            // the result is null; both cases fall to the margin-only offset.
            var selectedItem = ItemContainerGenerator.ContainerFromIndex(SelectedIndex) as ComboBoxItem;
            // The offset assumes every item has the height of the selected one. For example,
            // height 30, index 3, top margin 4 and coefficient 1.5 give -(30*3*1.5 + 4*1.5) =
            // -141.
            var position = selectedItem == null
                ? -UWPModePopupMargin.Top * dpiCoefficient
                : -(selectedItem.ActualHeight * SelectedIndex * dpiCoefficient + UWPModePopupMargin.Top * dpiCoefficient);
            // When the shift would be larger than the popup's own height, only the top margin
            // offset is used, so the popup still overlaps the box.
            if(Math.Abs(position) > popupSize.Height)
                position = -UWPModePopupMargin.Top * dpiCoefficient;
            // A single placement candidate is returned, so WPF has no alternative position to fall
            // back to.
            var pcp = new CustomPopupPlacement(new Point(0, position), PopupPrimaryAxis.Vertical);
            
            return new[]
            {
                pcp
            };
        }
        #endregion
    }
}
