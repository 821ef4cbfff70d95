using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ObneVik.View.Controls
{
    /// <summary>
    /// A Border that clips its child to its rounded corners.
    /// </summary>
    public class ClippingBorder : Border
    {
        protected override void OnRender(DrawingContext dc)
        {
            if (Child != null)
            {
                Child.Clip = new RectangleGeometry(new Rect(Child.RenderSize), CornerRadius.TopLeft, CornerRadius.TopLeft);
            }
            base.OnRender(dc);
        }
    }
}
