using System.Windows.Controls;

namespace UiControls
{
    /// <summary>
    /// Input layer of the handwriting pad: it takes the pen, touch and mouse input and shows the
    /// live ink. DrawingControl files each finished stroke on its CustomInkCanvas, so this canvas
    /// keeps none of the strokes it collects.
    /// </summary>
    public class DrawingCanvas : InkCanvas
    {
        protected override void OnStrokeCollected(InkCanvasStrokeCollectedEventArgs e)
        {
            // InkCanvas has already added the stroke to Strokes.
            Strokes.Remove(e.Stroke);
            base.OnStrokeCollected(e);
        }
    }
}
