/*
 * Extends the WPF ComboBox with styling dependency properties and three behaviours that are
 * applied when the control loads: a shadow margin around the drop-down, a custom popup placement
 * that lifts the popup toward the selected row, and an optional width fitted to the widest item.
 * The constructor reads the screen DPI once into _dpiCoefficient. ShadowMargin and the placement
 * callback both scale their values by it. The constructor also installs the default placement
 * callback and hooks Loaded and LayoutUpdated. OnLoaded then runs the shadow, UWP-mode and width
 * steps, because template parts and item containers only exist once the control is in the tree.
 * Changing IsUWPMode later re-runs only the placement step, and BlockKeyboardEvents gates the two
 * key overrides.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
namespace JalraLia.NET.Common.View.Controls.ComboBoxes
{
    public class BaseColoredComboBox : ComboBox
    {
		/// <summary>
		/// Ratio of the horizontal screen DPI to 96, set once in the constructor: 1.0 at 96 DPI and
		/// 1.5 at 144 DPI. It multiplies the shadow width and the UWP-mode popup offsets, so a DPI
		/// change after construction is not picked up.
		/// </summary>
		private double _dpiCoefficient;
		/// <summary>
		/// Set the first time SetShadowPopupMargin gets past its IsShadowPresent check, so the
		/// margins are shifted at most once even if Loaded fires again. It is set before the
		/// template parts are looked up, so a part that is missing at that moment is not looked up
		/// again later.
		/// </summary>
		private bool _alreadySetShadowMargin;
		public bool IsHighlighted
		{
			get
			{
				return (bool)GetValue(IsHighlightedProperty);
			}
			set
			{
				SetValue(IsHighlightedProperty, value);
			}
		}
		public Brush HighlightedBackground
		{
			get
			{
				return (Brush)GetValue(HighlightedBackgroundProperty);
			}
			set
			{
				SetValue(HighlightedBackgroundProperty, value);
			}
		}
		public Brush HighlightedForeground
		{
			get
			{
				return (Brush)GetValue(HighlightedForegroundProperty);
			}
			set
			{
				SetValue(HighlightedForegroundProperty, value);
			}
		}
		public Brush HighlightedBorderBrush
		{
			get
			{
				return (Brush)GetValue(HighlightedBorderBrushProperty);
			}
			set
			{
				SetValue(HighlightedBorderBrushProperty, value);
			}
		}
		public Brush DisabledBackground
		{
			get
			{
				return (Brush)GetValue(DisabledBackgroundProperty);
			}
			set
			{
				SetValue(DisabledBackgroundProperty, value);
			}
		}
		public Brush DisabledBorderBrush
		{
			get
			{
				return (Brush)GetValue(DisabledBorderBrushProperty);
			}
			set
			{
				SetValue(DisabledBorderBrushProperty, value);
			}
		}
		public Brush DisabledForeground
		{
			get
			{
				return (Brush)GetValue(DisabledForegroundProperty);
			}
			set
			{
				SetValue(DisabledForegroundProperty, value);
			}
		}
		public Brush ScrollThumbBackground
		{
			get
			{
				return (Brush)GetValue(ScrollThumbBackgroundProperty);
			}
			set
			{
				SetValue(ScrollThumbBackgroundProperty, value);
			}
		}
		public Brush HighlightedScrollThumbBackground
		{
			get
			{
				return (Brush)GetValue(HighlightedScrollThumbBackgroundProperty);
			}
			set
			{
				SetValue(HighlightedScrollThumbBackgroundProperty, value);
			}
		}
		public Brush ScrollThumbBorderBrush
		{
			get
			{
				return (Brush)GetValue(ScrollThumbBorderBrushProperty);
			}
			set
			{
				SetValue(ScrollThumbBorderBrushProperty, value);
			}
		}
		public Brush HighlightedScrollThumbBorderBrush
		{
			get
			{
				return (Brush)GetValue(HighlightedScrollThumbBorderBrushProperty);
			}
			set
			{
				SetValue(HighlightedScrollThumbBorderBrushProperty, value);
			}
		}
		public Thickness ScrollThumbBorderThickness
		{
			get
			{
				return (Thickness)GetValue(ScrollThumbBorderThicknessProperty);
			}
			set
			{
				SetValue(ScrollThumbBorderThicknessProperty, value);
			}
		}
		public Brush ScrollBarBackground
		{
			get
			{
				return (Brush)GetValue(ScrollBarBackgroundProperty);
			}
			set
			{
				SetValue(ScrollBarBackgroundProperty, value);
			}
		}
		public Brush HighlightedScrollBarBackground
		{
			get
			{
				return (Brush)GetValue(HighlightedScrollBarBackgroundProperty);
			}
			set
			{
				SetValue(HighlightedScrollBarBackgroundProperty, value);
			}
		}
		public Brush ScrollBarBorderBrush
		{
			get
			{
				return (Brush)GetValue(ScrollBarBorderBrushProperty);
			}
			set
			{
				SetValue(ScrollBarBorderBrushProperty, value);
			}
		}
		public Brush HighlightedScrollBarBorderBrush
		{
			get
			{
				return (Brush)GetValue(HighlightedScrollBarBorderBrushProperty);
			}
			set
			{
				SetValue(HighlightedScrollBarBorderBrushProperty, value);
			}
		}
		public Thickness ScrollBarBorderThickness
		{
			get
			{
				return (Thickness)GetValue(ScrollBarBorderThicknessProperty);
			}
			set
			{
				SetValue(ScrollBarBorderThicknessProperty, value);
			}
		}
		public bool IsMouseOverHiglightEnabled
		{
			get
			{
				return (bool)GetValue(IsMouseOverHiglightEnabledProperty);
			}
			set
			{
				SetValue(IsMouseOverHiglightEnabledProperty, value);
			}
		}
		public CornerRadius CornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(CornerRadiusProperty);
			}
			set
			{
				SetValue(CornerRadiusProperty, value);
			}
		}
		public double ItemMinHeight
		{
			get
			{
				return (double)GetValue(ItemMinHeightProperty);
			}
			set
			{
				SetValue(ItemMinHeightProperty, value);
			}
		}
		public Brush ItemBorderBrush
		{
			get
			{
				return (Brush)GetValue(ItemBorderBrushProperty);
			}
			set
			{
				SetValue(ItemBorderBrushProperty, value);
			}
		}
		public Thickness ItemBorderThickness
		{
			get
			{
				return (Thickness)GetValue(ItemBorderThicknessProperty);
			}
			set
			{
				SetValue(ItemBorderThicknessProperty, value);
			}
		}
		public Brush ItemHighlightedBorderBrush
		{
			get
			{
				return (Brush)GetValue(ItemHighlightedBorderBrushProperty);
			}
			set
			{
				SetValue(ItemHighlightedBorderBrushProperty, value);
			}
		}
		public Brush ItemHighlightedBackground
		{
			get
			{
				return (Brush)GetValue(ItemHighlightedBackgroundProperty);
			}
			set
			{
				SetValue(ItemHighlightedBackgroundProperty, value);
			}
		}
		public Brush ItemHighlightedForeground
		{
			get
			{
				return (Brush)GetValue(ItemHighlightedForegroundProperty);
			}
			set
			{
				SetValue(ItemHighlightedForegroundProperty, value);
			}
		}
		public Brush ItemSelectedBorderBrush
		{
			get
			{
				return (Brush)GetValue(ItemSelectedBorderBrushProperty);
			}
			set
			{
				SetValue(ItemSelectedBorderBrushProperty, value);
			}
		}
		public Brush ItemSelectedBackground
		{
			get
			{
				return (Brush)GetValue(ItemSelectedBackgroundProperty);
			}
			set
			{
				SetValue(ItemSelectedBackgroundProperty, value);
			}
		}
		public Brush ItemSelectedForeground
		{
			get
			{
				return (Brush)GetValue(ItemSelectedForegroundProperty);
			}
			set
			{
				SetValue(ItemSelectedForegroundProperty, value);
			}
		}
		public Brush ActiveLineBrush
		{
			get
			{
				return (Brush)GetValue(ActiveLineBrushProperty);
			}
			set
			{
				SetValue(ActiveLineBrushProperty, value);
			}
		}
		public double ActiveLineHeight
		{
			get
			{
				return (double)GetValue(ActiveLineHeightProperty);
			}
			set
			{
				SetValue(ActiveLineHeightProperty, value);
			}
		}
		public Brush ItemSelectedHighlightedBorderBrush
		{
			get
			{
				return (Brush)GetValue(ItemSelectedHighlightedBorderBrushProperty);
			}
			set
			{
				SetValue(ItemSelectedHighlightedBorderBrushProperty, value);
			}
		}
		public Brush ItemSelectedHighlightedBackground
		{
			get
			{
				return (Brush)GetValue(ItemSelectedHighlightedBackgroundProperty);
			}
			set
			{
				SetValue(ItemSelectedHighlightedBackgroundProperty, value);
			}
		}
		public Brush ItemSelectedHighlightedForeground
		{
			get
			{
				return (Brush)GetValue(ItemSelectedHighlightedForegroundProperty);
			}
			set
			{
				SetValue(ItemSelectedHighlightedForegroundProperty, value);
			}
		}
		public Thickness ItemContainerBorderThickness
		{
			get
			{
				return (Thickness)GetValue(ItemContainerBorderThicknessProperty);
			}
			set
			{
				SetValue(ItemContainerBorderThicknessProperty, value);
			}
		}
		public Brush ItemContainerBorderBrush
		{
			get
			{
				return (Brush)GetValue(ItemContainerBorderBrushProperty);
			}
			set
			{
				SetValue(ItemContainerBorderBrushProperty, value);
			}
		}
		public Thickness ContentMargin
		{
			get
			{
				return (Thickness)GetValue(ContentMarginProperty);
			}
			set
			{
				SetValue(ContentMarginProperty, value);
			}
		}
		public Thickness ToggleButtonMargin
		{
			get
			{
				return (Thickness)GetValue(ToggleButtonMarginProperty);
			}
			set
			{
				SetValue(ToggleButtonMarginProperty, value);
			}
		}
		public string WatermarkItemNotSelected
		{
			get
			{
				return (string)GetValue(WatermarkItemNotSelectedProperty);
			}
			set
			{
				SetValue(WatermarkItemNotSelectedProperty, value);
			}
		}
		public string WatermarkNoItems
		{
			get
			{
				return (string)GetValue(WatermarkNoItemsProperty);
			}
			set
			{
				SetValue(WatermarkNoItemsProperty, value);
			}
		}
		/// <summary>
		/// When true, OnKeyDown marks key presses handled without running the base ComboBox
		/// handling. OnPreviewKeyDown also skips the base preview step.
		/// </summary>
		public bool BlockKeyboardEvents
		{
			get
			{
				return (bool)GetValue(BlockKeyboardEventsProperty);
			}
			set
			{
				SetValue(BlockKeyboardEventsProperty, value);
			}
		}
		/// <summary>
		/// Change callback registered on IsUWPModeProperty. It ignores any object that is not this
		/// control type, and otherwise reapplies the popup placement, switching between Custom and
		/// Bottom.
		/// </summary>
		private static void OnIsUWPModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var comboBox = d as BaseColoredComboBox;
			if(comboBox == null)
			{
				return;
			}
			comboBox.SetUWPMode();
		}
		public bool IsUWPMode
		{
			get
			{
				return (bool)GetValue(IsUWPModeProperty);
			}
			set
			{
				SetValue(IsUWPModeProperty, value);
			}
		}
		/// <summary>
		/// Holds the delegate that SetUWPMode attaches to the popup in UWP mode. The constructor
		/// sets it to this class's own CustomPopupPlacementCallback as a local value, so only a
		/// later local assignment or binding replaces that default.
		/// </summary>
		public CustomPopupPlacementCallback PopupPlacementCallback
		{
			get
			{
				return (CustomPopupPlacementCallback)GetValue(PopupPlacementCallbackProperty);
			}
			set
			{
				SetValue(PopupPlacementCallbackProperty, value);
			}
		}
		/// <summary>
		/// Only Top is read. CustomPopupPlacementCallback lifts the popup by Top times the DPI
		/// factor, on top of the height of the rows above the selected item.
		/// </summary>
		public Thickness UWPModePopupMargin
		{
			get
			{
				return (Thickness)GetValue(UWPModePopupMarginProperty);
			}
			set
			{
				SetValue(UWPModePopupMarginProperty, value);
			}
		}
		public Brush PopupBackground
		{
			get
			{
				return (Brush)GetValue(PopupBackgroundProperty);
			}
			set
			{
				SetValue(PopupBackgroundProperty, value);
			}
		}
		public Brush PopupBorderBrush
		{
			get
			{
				return (Brush)GetValue(PopupBorderBrushProperty);
			}
			set
			{
				SetValue(PopupBorderBrushProperty, value);
			}
		}
		public DataTemplate SelectedItemTemplate
		{
			get
			{
				return (DataTemplate)GetValue(SelectedItemTemplateProperty);
			}
			set
			{
				SetValue(SelectedItemTemplateProperty, value);
			}
		}
		/// <summary>
		/// Read only in OnLoaded. When true, SetWidthFromItemsIfNeeded opens the drop-down briefly
		/// to measure the items and then sets Width.
		/// </summary>
		public bool IsSetComboBoxWidthFromItems
		{
			get
			{
				return (bool)GetValue(IsSetComboBoxWidthFromItemsProperty);
			}
			set
			{
				SetValue(IsSetComboBoxWidthFromItemsProperty, value);
			}
		}
		/// <summary>
		/// Turns on the DPI-scaled 8-unit ShadowMargin. It is read by SetShadowPopupMargin on load,
		/// by the LayoutUpdated handler and by the placement callback.
		/// </summary>
		public bool IsShadowPresent
		{
			get
			{
				return (bool)GetValue(IsShadowPresentProperty);
			}
			set
			{
				SetValue(IsShadowPresentProperty, value);
			}
		}
		/// <summary>
		/// Rewritten on every LayoutUpdated as the actual width plus the left and right shadow
		/// margins plus KeyboardFocusOffset. A value set from outside therefore lasts only until
		/// the next layout pass.
		/// </summary>
		public double MaxWidthPopup
		{
			get
			{
				return (double)GetValue(MaxWidthPopupProperty);
			}
			set
			{
				SetValue(MaxWidthPopupProperty, value);
			}
		}
		public CornerRadius PopupCornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(PopupCornerRadiusProperty);
			}
			set
			{
				SetValue(PopupCornerRadiusProperty, value);
			}
		}
		/// <summary>
		/// Defaults in this block: brushes, strings, templates and the callback start null,
		/// thicknesses and corner radii start at zero, booleans start false except
		/// IsMouseOverHiglightEnabled, ActiveLineHeight starts at 14 and ContentMargin at
		/// 10,3,24,3. Only IsUWPModeProperty has a change callback; the other properties just store
		/// their values.
		/// </summary>
		public static readonly DependencyProperty IsHighlightedProperty = DependencyProperty.Register("IsHighlighted", typeof(bool), typeof(BaseColoredComboBox), new PropertyMetadata(false));
		public static readonly DependencyProperty HighlightedBackgroundProperty = DependencyProperty.Register("HighlightedBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty HighlightedForegroundProperty = DependencyProperty.Register("HighlightedForeground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty HighlightedBorderBrushProperty = DependencyProperty.Register("HighlightedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty DisabledBackgroundProperty = DependencyProperty.Register("DisabledBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty DisabledBorderBrushProperty = DependencyProperty.Register("DisabledBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty DisabledForegroundProperty = DependencyProperty.Register("DisabledForeground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ScrollThumbBackgroundProperty = DependencyProperty.Register("ScrollThumbBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty HighlightedScrollThumbBackgroundProperty = DependencyProperty.Register("HighlightedScrollThumbBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ScrollThumbBorderBrushProperty = DependencyProperty.Register("ScrollThumbBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty HighlightedScrollThumbBorderBrushProperty = DependencyProperty.Register("HighlightedScrollThumbBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ScrollThumbBorderThicknessProperty = DependencyProperty.Register("ScrollThumbBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
		public static readonly DependencyProperty ScrollBarBackgroundProperty = DependencyProperty.Register("ScrollBarBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty HighlightedScrollBarBackgroundProperty = DependencyProperty.Register("HighlightedScrollBarBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ScrollBarBorderBrushProperty = DependencyProperty.Register("ScrollBarBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty HighlightedScrollBarBorderBrushProperty = DependencyProperty.Register("HighlightedScrollBarBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ScrollBarBorderThicknessProperty = DependencyProperty.Register("ScrollBarBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
		public static readonly DependencyProperty IsMouseOverHiglightEnabledProperty = DependencyProperty.Register("IsMouseOverHiglightEnabled", typeof(bool), typeof(BaseColoredComboBox), new PropertyMetadata(true));
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(BaseColoredComboBox), new PropertyMetadata(default(CornerRadius)));
		public static readonly DependencyProperty ItemMinHeightProperty = DependencyProperty.Register("ItemMinHeight", typeof(double), typeof(BaseColoredComboBox), new PropertyMetadata(0.0));
		public static readonly DependencyProperty ItemBorderBrushProperty = DependencyProperty.Register("ItemBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemBorderThicknessProperty = DependencyProperty.Register("ItemBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
		public static readonly DependencyProperty ItemHighlightedBorderBrushProperty = DependencyProperty.Register("ItemHighlightedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemHighlightedBackgroundProperty = DependencyProperty.Register("ItemHighlightedBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemHighlightedForegroundProperty = DependencyProperty.Register("ItemHighlightedForeground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemSelectedBorderBrushProperty = DependencyProperty.Register("ItemSelectedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemSelectedBackgroundProperty = DependencyProperty.Register("ItemSelectedBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemSelectedForegroundProperty = DependencyProperty.Register("ItemSelectedForeground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ActiveLineBrushProperty = DependencyProperty.Register("ActiveLineBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ActiveLineHeightProperty = DependencyProperty.Register("ActiveLineHeight", typeof(double), typeof(BaseColoredComboBox), new PropertyMetadata(14.0));
		public static readonly DependencyProperty ItemSelectedHighlightedBorderBrushProperty = DependencyProperty.Register("ItemSelectedHighlightedBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemSelectedHighlightedBackgroundProperty = DependencyProperty.Register("ItemSelectedHighlightedBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemSelectedHighlightedForegroundProperty = DependencyProperty.Register("ItemSelectedHighlightedForeground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ItemContainerBorderThicknessProperty = DependencyProperty.Register("ItemContainerBorderThickness", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
		public static readonly DependencyProperty ItemContainerBorderBrushProperty = DependencyProperty.Register("ItemContainerBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register("ContentMargin", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(new Thickness(10, 3, 24, 3)));
		public static readonly DependencyProperty ToggleButtonMarginProperty = DependencyProperty.Register("ToggleButtonMargin", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
		public static readonly DependencyProperty WatermarkItemNotSelectedProperty = DependencyProperty.Register("WatermarkItemNotSelected", typeof(string), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty WatermarkNoItemsProperty = DependencyProperty.Register("WatermarkNoItems", typeof(string), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty BlockKeyboardEventsProperty = DependencyProperty.Register("BlockKeyboardEvents", typeof(bool), typeof(BaseColoredComboBox), new PropertyMetadata(false));
		/// <summary>
		/// The change callback re-runs SetUWPMode, so toggling the mode after load switches the
		/// popup's placement at once, provided the popup part is already there.
		/// </summary>
		public static readonly DependencyProperty IsUWPModeProperty = DependencyProperty.Register("IsUWPMode", typeof(bool), typeof(BaseColoredComboBox), new PropertyMetadata(false, OnIsUWPModeChanged));
		public static readonly DependencyProperty PopupPlacementCallbackProperty = DependencyProperty.Register("PopupPlacementCallback", typeof(CustomPopupPlacementCallback), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty UWPModePopupMarginProperty = DependencyProperty.Register("UWPModePopupMargin", typeof(Thickness), typeof(BaseColoredComboBox), new PropertyMetadata(default(Thickness)));
		public static readonly DependencyProperty PopupBackgroundProperty = DependencyProperty.Register("PopupBackground", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty PopupBorderBrushProperty = DependencyProperty.Register("PopupBorderBrush", typeof(Brush), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty SelectedItemTemplateProperty = DependencyProperty.Register("SelectedItemTemplate", typeof(DataTemplate), typeof(BaseColoredComboBox), new PropertyMetadata(null));
		public static readonly DependencyProperty IsSetComboBoxWidthFromItemsProperty = DependencyProperty.Register("IsSetComboBoxWidthFromItems", typeof(bool), typeof(BaseColoredComboBox), new PropertyMetadata(false));
		public static readonly DependencyProperty IsShadowPresentProperty = DependencyProperty.Register("IsShadowPresent", typeof(bool), typeof(BaseColoredComboBox), new PropertyMetadata(false));
		public static readonly DependencyProperty MaxWidthPopupProperty = DependencyProperty.Register("MaxWidthPopup", typeof(double), typeof(BaseColoredComboBox), new PropertyMetadata(0.0));
		public static readonly DependencyProperty PopupCornerRadiusProperty = DependencyProperty.Register("PopupCornerRadius", typeof(CornerRadius), typeof(BaseColoredComboBox), new PropertyMetadata(default(CornerRadius)));
		public BaseColoredComboBox()
		{
			// Reads the non-public static SystemParameters.DpiX through reflection and divides it
			// by 96. For example, 120 DPI gives a coefficient of 1.25.
			var dpiX = (int)typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
			_dpiCoefficient = dpiX / 96.0;
			// Installs the default UWP-mode placement. SetUWPMode attaches whatever this property
			// holds at the moment IsUWPMode is true.
			PopupPlacementCallback = CustomPopupPlacementCallback;
			// Template parts can only be found after the template is applied, so the popup
			// adjustments wait for Loaded.
			Loaded += OnLoaded;
			// LayoutUpdated is raised after layout passes that need not involve this control, so
			// MaxWidthPopup is recomputed often. Assigning an unchanged value to a dependency
			// property raises no change notification.
			LayoutUpdated += BaseColoredComboBox_LayoutUpdated;
		}
		private void BaseColoredComboBox_LayoutUpdated(object sender, EventArgs e)
		{
			// Example: with a shadow at DPI factor 1.0 and ActualWidth 200, MaxWidthPopup becomes
			// 200 + 8 + 8 + 2 = 218; with no shadow it is 202.
			MaxWidthPopup = this.ActualWidth + ShadowMargin.Left + ShadowMargin.Right + KeyboardFocusOffset;
		}
		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			// SetShadowPopupMargin and SetWidthFromItemsIfNeeded return at once when their flags
			// are off. SetUWPMode always sets the popup placement, either Custom or Bottom, once
			// the popup part exists. The width step runs last because it opens and then closes the
			// drop-down.
			SetShadowPopupMargin();
			SetUWPMode();
			SetWidthFromItemsIfNeeded();
		}
		#region Shadow
		/// <summary>
		/// Extra width added to MaxWidthPopup beyond the control and its shadow. It is 2 here, and
		/// a subclass may return another value.
		/// </summary>
		protected virtual int KeyboardFocusOffset
		{
			get { return 2; }
		}
		/// <summary>
		/// A uniform thickness of 8 scaled by the DPI factor when IsShadowPresent is true,
		/// otherwise zero; at factor 1.25 every side is 10. It is built fresh on each read, so it
		/// follows changes to IsShadowPresent and is never cached.
		/// </summary>
		protected Thickness ShadowMargin
		{
			get
			{
				return new Thickness(IsShadowPresent ? 8 * _dpiCoefficient : 0);
			}
		}
		/// <summary>
		/// Moves the popup left and up by the shadow width and pads the drop-down border by the
		/// same amount on all four sides. The left and top shifts cancel for the border, while the
		/// right and bottom sides only gain padding. Example at factor 1.0: a popup margin of 0
		/// becomes -8 on the left and top, and a border margin of 0 becomes 8 all round.
		/// </summary>
		private void SetShadowPopupMargin()
		{
			if (IsShadowPresent == false || _alreadySetShadowMargin)
			{
				return;
			}
			_alreadySetShadowMargin = true;
			// Both names must match parts in the control template. If either part is absent
			// nothing changes, and because the flag is already set the method does not try again.
			var popup = Template.FindName("PART_Popup", this) as Popup;
			var dropDownBorder = Template.FindName("DropDownBorder", this) as Border;
			if (popup == null || dropDownBorder == null)
			{
				return;
			}
			// Thickness is a struct, so each margin is read into a local copy, edited and assigned
			// back. Editing a member of popup.Margin in place would not compile.
			var popupMargin = popup.Margin;
			popupMargin.Left -= ShadowMargin.Left;
			popupMargin.Top -= ShadowMargin.Top;
			popup.Margin = popupMargin;
			var dropDownBorderMargin = dropDownBorder.Margin;
			dropDownBorderMargin.Left += ShadowMargin.Left;
			dropDownBorderMargin.Top += ShadowMargin.Top;
			dropDownBorderMargin.Right += ShadowMargin.Right;
			dropDownBorderMargin.Bottom += ShadowMargin.Bottom;
			dropDownBorder.Margin = dropDownBorderMargin;
		}
		#endregion
		#region Uwp
		private void SetUWPMode()
		{
			// Returns without change when there is no template yet or the popup part is not found,
			// for example before the template is applied. OnLoaded calls this again once it is.
			var popup = Template?.FindName("PART_Popup", this) as Popup;
			if (popup == null)
			{
				return;
			}
			if (IsUWPMode)
			{
				// The delegate is combined with any already set on the popup. For delegates with a
				// return value, the last one added decides the placement.
				popup.CustomPopupPlacementCallback += PopupPlacementCallback;
				// With Custom placement, the popup calls the callback to get its position relative
				// to the control.
				popup.Placement = PlacementMode.Custom;
			}
			else
			{
				// Leaving UWP mode removes every placement delegate from the popup and places it
				// directly below the control.
				popup.CustomPopupPlacementCallback = null;
				popup.Placement = PlacementMode.Bottom;
			}
		}
		/// <summary>
		/// Marking the event handled without calling the base keeps the ComboBox's own key handling
		/// from running, and stops handlers that ignore handled events from seeing it.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (BlockKeyboardEvents)
			{
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}
		/// <summary>
		/// Skips only the base preview step and leaves the event unhandled, so it still reaches
		/// OnKeyDown, which then marks it handled.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			if (BlockKeyboardEvents)
			{
				return;
			}
			base.OnPreviewKeyDown(e);
		}
		/// <summary>
		/// Placement used in UWP mode: it lifts the popup so the selected row comes up toward the
		/// control. The lift is the selected row's height times its index, plus
		/// UWPModePopupMargin.Top, all scaled by the DPI factor, which treats every row as being as
		/// tall as the selected one.
		/// </summary>
		private CustomPopupPlacement[] CustomPopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
		{
			// When no container exists for SelectedIndex, for example with nothing selected or the
			// row not yet generated, the method returns null instead of a placement.
			var selectedItem = ItemContainerGenerator.ContainerFromIndex(SelectedIndex) as ComboBoxItem;
			if (selectedItem == null)
			{
				return null;
			}
			// Example: rows 30 high, SelectedIndex 3, Top margin 4 and factor 1.0 give -(30 × 3 +
			// 4) = -94.
			var yOffset = -(selectedItem.ActualHeight * SelectedIndex * _dpiCoefficient + UWPModePopupMargin.Top * _dpiCoefficient);
			// If the lift is taller than the popup, for example -94 against a popup 80 high, only
			// the scaled top margin is kept, giving -4 at factor 1.0.
			if (Math.Abs(yOffset) > popupSize.Height)
			{
				yOffset = -UWPModePopupMargin.Top * _dpiCoefficient;
			}
			var xOffset = 0.0;
			// ShadowMargin already includes the DPI factor. At 1.5 both axes move by 8 × 1.5 = 12.
			if (IsShadowPresent)
			{
				xOffset -= ShadowMargin.Left;
				yOffset -= ShadowMargin.Top;
			}
			// Vertical primary axis: when the popup would cross a screen edge, WPF moves it along
			// the vertical axis.
			var placement = new CustomPopupPlacement(new Point(xOffset, yOffset), PopupPrimaryAxis.Vertical);
			return new CustomPopupPlacement[] { placement };
		}
		#endregion
		#region ExtendWidthFromItems
		/// <summary>
		/// Measures the widest item by opening the drop-down through the UI Automation
		/// expand/collapse pattern, which makes the item containers get generated. It then sets
		/// Width and closes the drop-down again.
		/// </summary>
		private void SetWidthFromItemsIfNeeded()
		{
			if (IsSetComboBoxWidthFromItems == false)
			{
				return;
			}
			// Room added beyond the widest item: a widest item of 120 makes the control 139 wide.
			double extraWidth = 19;
			var peer = new ComboBoxAutomationPeer(this);
			var provider = (IExpandCollapseProvider)peer.GetPattern(PatternInterface.ExpandCollapse);
			// Declared before it is assigned so the lambda can refer to itself and remove itself
			// from both events.
			EventHandler eventHandler = null;
			eventHandler = (d, e) =>
			{
				// Hooked to both DropDownOpened and the generator's StatusChanged, because either
				// one may come last. It acts only when the drop-down is open and the containers
				// exist, then unhooks itself, so the width is set at most once for each load.
				if (IsDropDownOpen && ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
				{
					double maxItemWidth = 0;
					foreach (var item in Items)
					{
						var itemContainer = ItemContainerGenerator.ContainerFromItem(item) as ComboBoxItem;
						// Measuring against unlimited space gives each item's natural width, not
						// one constrained by the current popup or control width.
						itemContainer.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
						if (itemContainer.DesiredSize.Width > maxItemWidth)
						{
							maxItemWidth = itemContainer.DesiredSize.Width;
						}
					}
					// Assigns a local Width, which takes precedence over any width coming from a
					// style.
					Width = extraWidth + maxItemWidth;
					ItemContainerGenerator.StatusChanged -= eventHandler;
					DropDownOpened -= eventHandler;
					// Closes the drop-down opened for measuring, after both handlers are removed,
					// so the collapse does not trigger another measurement.
					provider.Collapse();
				}
			};
			ItemContainerGenerator.StatusChanged += eventHandler;
			DropDownOpened += eventHandler;
			// Opening the drop-down is what makes the generator build the containers the handler
			// measures. The handler then closes it again.
			provider.Expand();
		}
		#endregion
	}
}
