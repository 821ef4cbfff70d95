using System.Windows.Controls;

namespace JalraLia.NET.Common.View.Controls.Buttons
{
    /// <summary>
    /// Button for an action that may ask for elevation (the wizard's Next).
    /// </summary>
    public class UacButton : Button
    {
    }
}
