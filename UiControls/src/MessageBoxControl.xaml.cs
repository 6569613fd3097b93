/*
 * Shows a WPF message box as a sub page of the PageManager singleton. ShowOnSubPage builds one,
 * fills its title and text, hides the extra checkbox, and either attaches the caller's callback to
 * OK or hides Cancel before pushing the box onto the stack. The OK and Cancel handlers take it off
 * again, with Cancel also clearing IsHideMainWindow. CommandClose instead plays the
 * AutoCloseMessageBox storyboard resource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace UiControls
{
    /// <summary>
    ///     MessageBoxControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MessageBoxControl : UserControl
    {
        public MessageBoxControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a box on the sub page stack; onOk runs on OK, and without it only OK is shown.
        /// </summary>
        public static void ShowOnSubPage(string title, string text, Action onOk)
        {
            var messageBox = new MessageBoxControl();
            messageBox.SetText(title, text);
            messageBox.ExtraCheckBox.Visibility = Visibility.Collapsed;
            if (onOk != null)
            {
                // The callback is added as one more Click handler, so it runs alongside any other
                // handler on OK rather than replacing it.
                messageBox.OkButton.Click += (s, args) => onOk();
            }
            else
            {
                messageBox.CancelButton.Visibility = Visibility.Collapsed;
            }
            PageManager.Instance.AddSubPage(messageBox);
        }

        /// <summary>
        /// Only the body changes; the title and checkbox message keep whatever they held before.
        /// </summary>
        public void SetText(string textBoxString)
        {
            MessageTextBlock.Text = textBoxString;
        }


        public void SetText(string title, string content)
        {
            MessageTitleTextBlock.Text = title;
            MessageTextBlock.Text = content;
        }


        public void SetText(string title, string content, string extraCheckBoxMessage)
        {
            MessageTitleTextBlock.Text = title;
            MessageTextBlock.Text = content;
            ExtraCheckBoxMessage.Text = extraCheckBoxMessage;
        }

        public void SetTextOkButton(string content)
        {
            OkButton.Content = content;
        }


        /// <summary>
        /// Hides the button bar together with rectangle2; the box stays on the sub page stack until
        /// other code removes it.
        /// </summary>
        public void CollapseAllButtons()
        {
            buttonBarGrid.Visibility = Visibility.Collapsed;
            rectangle2.Visibility = Visibility.Collapsed;
        }
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // A failing RemoveSubPage is swallowed, so the click leaves the box open instead of
            // throwing.
            try
            {
                PageManager.Instance.RemoveSubPage(this);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike OK, Cancel resets IsHideMainWindow before the page is removed.
                PageManager.Instance.IsHideMainWindow = false;
                PageManager.Instance.RemoveSubPage(this);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void AutoCloseMessageBox_Completed(object sender, EventArgs e)
        {
            PageManager.Instance.IsHideMainWindow = false;
            // Removal here goes through RemoveLargeSubPage2 instead of RemoveSubPage, and has no
            // try/catch.
            PageManager.Instance.RemoveLargeSubPage2(this);
        }

        public void CommandClose()
        {
            
            var s = FindResource("AutoCloseMessageBox") as Storyboard;
            // This returns once the animation starts; nothing is removed here.
            s.Begin();
        }
    }
}
