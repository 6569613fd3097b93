using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Handwriting pad: the writing area (drawingControl) and a key back to the ten-key pad.
    /// </summary>
    public partial class HandWritingControl : UserControl
    {
        private ImeAssistControl ime;

        public HandWritingControl()
        {
            InitializeComponent();
        }

        public void SetImeRef(ImeAssistControl _ime)
        {
            ime = _ime;
            drawingControl.SetImeRef(_ime);
        }

        private void KeyboardButton_Click(object sender, RoutedEventArgs e)
        {
            ime.im.ChangeKeyType(KeyType.TENKEY);
        }
    }
}
