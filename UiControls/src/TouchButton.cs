/*
 * A Button with manipulation events enabled and an IsTouched dependency property that starts
 * false, which AdminSettingsControl sets on touch down and clears on touch up.
 */
using System.Windows;
using System.Windows.Controls;

namespace UiControls
{
    public class TouchButton : Button
    { 

        public static readonly DependencyProperty IsTouchingProperty = DependencyProperty.Register("IsTouched", typeof(bool), typeof(TouchButton));

        public TouchButton()
        {
            IsTouched = false;

            this.IsManipulationEnabled = true;
        }

        public bool IsTouched
        {
            get { return (bool)GetValue(IsTouchingProperty); }
            set { SetValue(IsTouchingProperty, value); }
        }
    }
}
