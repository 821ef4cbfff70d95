/*
 * Maps boolean bindings to WPF Visibility, for a single value or for several values combined with
 * AND or OR. Used as a markup extension, it hands every XAML usage the same shared instance.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DTWpfInstaller.Converters {

/// <summary>
///     Converts <see cref="Boolean" /> value to <see cref="Visibility" />.
/// </summary>
/// <remarks>
///     Optional conversion parameter could have one or two space-separated values:
///     - "hidden" could be passed to convert <c>false</c> to <see cref="Visibility.Hidden" /> instead of <see cref="Visibility.Collapsed" />.
///     - "invert", additional parameter value, swaps Visible and Hidden/Collapsed states.
/// </remarks>
[MarkupExtensionReturnType(typeof(IValueConverter))]
[ValueConversion(typeof(Boolean), typeof(Visibility))]
public class BooleanToVisibilityConverter : MarkupExtension, IValueConverter, IMultiValueConverter {
  /// <summary>
  /// Created on the first ProvideValue call and reused after that. The converter keeps no per-use
  /// state.
  /// </summary>
  private static BooleanToVisibilityConverter _converter;

  public override object ProvideValue(IServiceProvider serviceProvider) {
    return _converter ?? (_converter = new BooleanToVisibilityConverter());
  }

  #region IValueConverter interface method implementations (described in IValueConverter interface)

  public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
    if (parameter is string) {
      var parameters = ((string)parameter).Split(' ');

      // The parameter is split on single spaces and each token is compared case-insensitively, so
      // "Hidden" also matches.
      if (parameters.Any(p => p.ToLowerInvariant() == "hidden")) {
        // Any second token swaps the mapping here, not only "invert": with "hidden invert", true
        // gives Hidden and false gives Visible.
        if (parameters.Length > 1)
          return (bool)value ? Visibility.Hidden : Visibility.Visible;

        return (bool)value ? Visibility.Visible : Visibility.Hidden;
      }
    }

    // Reached for a null parameter or a string without "hidden". Any non-null parameter then
    // inverts, so "invert" alone turns true into Collapsed.
    var invert = parameter != null;

    var effectiveValue = invert ? !(bool)value : (bool)value;

    return effectiveValue ? Visibility.Visible : Visibility.Collapsed;
  }

  public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
    throw new NotSupportedException();
  }

  public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
    var result = false;

    // With "or" (any case), one boxed true among the values is enough; otherwise every value must
    // be a bool true, and a non-bool or null counts as false. An empty array gives Collapsed for
    // "or" and Visible otherwise.
    if ((parameter as string)?.ToLower() == "or") {
      result = Array.Find(values, value => value is bool && (bool)value) != null;
    }
    else {
      result = Array.TrueForAll(values, value => value is bool && (bool)value);
    }

    return result ? Visibility.Visible : Visibility.Collapsed;
  }

  public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
    throw new NotSupportedException();
  }

  #endregion
}
}
