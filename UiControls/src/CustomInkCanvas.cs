using System.Windows.Controls;

namespace UiControls
{
    /// <summary>
    /// Writing area of the handwriting pad: shows the box grid and the filed strokes, w by h.
    /// </summary>
    public class CustomInkCanvas : InkCanvas
    {
        public CustomInkCanvas(double w, double h)
        {
            Width = w;
            Height = h;
        }
    }
}
