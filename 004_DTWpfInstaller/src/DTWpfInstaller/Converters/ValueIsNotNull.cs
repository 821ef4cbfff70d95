using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DTWpfInstaller.Converters {
/// <summary>
///     Converts a value to <see cref="Boolean" />: <c>true</c> when the value is not null.
/// </summary>
/// <remarks>
///     Any conversion parameter inverts the result. For several values, <c>true</c> when none of them is null.
/// </remarks>
[MarkupExtensionReturnType(typeof(IValueConverter))]
[ValueConversion(typeof(Object), typeof(Boolean))]
public class ValueIsNotNull : MarkupExtension, IValueConverter, IMultiValueConverter {
  private static ValueIsNotNull _converter;

  /// <summary>
  /// Every XAML use shares one instance, so the converter must hold no state.
  /// </summary>
  public override object ProvideValue(IServiceProvider serviceProvider) {
    return _converter ?? (_converter = new ValueIsNotNull());
  }

  #region IValueConverter interface method implementations (described in IValueConverter interface)

  public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
    // Any non-null parameter flips the result, so it becomes true when the value is null.
    return parameter == null ? value != null : value == null;
  }

  public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
    throw new NotSupportedException();
  }

  public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
    // The parameter is not used here. An empty array yields true.
    return Array.TrueForAll(values, value => value != null);
  }

  public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
    throw new NotSupportedException();
  }

  #endregion
}
}
