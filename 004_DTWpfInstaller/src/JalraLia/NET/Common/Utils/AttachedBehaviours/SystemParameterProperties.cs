/*
 * Defines an attached bool property, HighContrast, whose metadata sets Inherits so that a value
 * set on an element flows down the element tree to descendants that do not set their own; where no
 * element sets it, it reads as false.
 */
using System.Windows;

namespace JalraLia.NET.Common.Utils.AttachedBehaviours
{
    public static class SystemParameterProperties
    {
        public static readonly DependencyProperty HighContrastProperty =
            DependencyProperty.RegisterAttached(
                "HighContrast",
                typeof(bool),
                typeof(SystemParameterProperties),
                new FrameworkPropertyMetadata
                {
                    Inherits = true,
                });

        /// <summary>
        /// Through inheritance this returns the nearest ancestor's value when obj itself has none
        /// set.
        /// </summary>
        public static bool GetHighContrast(DependencyObject obj)
        {
            return (bool)obj.GetValue(HighContrastProperty);
        }

        public static void SetHighContrast(DependencyObject obj, bool value)
        {
            obj.SetValue(HighContrastProperty, value);
        }
    }
}
