using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UiControls
{
    /// <summary>
    /// A Button inside a scrolling list: a press that turns into a drag is left to the list (a
    /// DragScrollViewer scrolls it) and gives no Click.
    /// </summary>
    public class CustomButton : Button
    {
        private ScrollViewer scrollViewer = null;
        private Point pressPoint;
        private bool isPressing = false;

        public void SetScrollViewer(ScrollViewer viewer)
        {
            scrollViewer = viewer;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            if (scrollViewer != null)
            {
                pressPoint = e.GetPosition(scrollViewer);
                isPressing = true;
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (isPressing && e.LeftButton == MouseButtonState.Pressed)
            {
                Point point = e.GetPosition(scrollViewer);
                if (Math.Abs(point.Y - pressPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    // Giving up the capture cancels the press, so no Click follows the drag.
                    isPressing = false;
                    if (IsMouseCaptured)
                    {
                        ReleaseMouseCapture();
                    }
                }
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            isPressing = false;
            base.OnPreviewMouseLeftButtonUp(e);
        }
    }
}
