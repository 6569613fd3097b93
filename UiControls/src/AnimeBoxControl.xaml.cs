using System.Windows;
using System.Windows.Controls;

namespace UiControls
{
    /// <summary>
    /// Box that shows how to touch a phone to the NFC mark; opened as a sub page.
    /// </summary>
    public partial class AnimeBoxControl : UserControl
    {
        public AnimeBoxControl()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            TitleTextBlock.Text = title;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
