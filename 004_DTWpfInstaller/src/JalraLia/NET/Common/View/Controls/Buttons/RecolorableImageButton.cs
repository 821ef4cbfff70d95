using System.Windows.Controls;

namespace JalraLia.NET.Common.View.Controls.Buttons
{
    /// <summary>
    /// Image button whose look follows the theme.
    /// </summary>
    public class RecolorableImageButton : Button
    {
    }
}
