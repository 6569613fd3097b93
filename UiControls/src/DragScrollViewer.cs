using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UiControls
{
    /// <summary>
    /// A ScrollViewer that scrolls when its content is dragged: by finger through panning, by
    /// mouse through the handlers below.
    /// </summary>
    public class DragScrollViewer : ScrollViewer
    {
        private Point dragStart;
        private double offsetStart;
        private bool isDragging = false;

        public DragScrollViewer()
        {
            this.PanningMode = PanningMode.VerticalOnly;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // Mouse events promoted from touch are left to the panning.
            if (e.StylusDevice == null)
            {
                dragStart = e.GetPosition(this);
                offsetStart = this.VerticalOffset;
                isDragging = true;
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (isDragging && e.LeftButton == MouseButtonState.Pressed)
            {
                this.ScrollToVerticalOffset(offsetStart - (e.GetPosition(this).Y - dragStart.Y));
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            isDragging = false;
        }
    }
}
