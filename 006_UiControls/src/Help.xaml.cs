using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UiControls
{
    /// <summary>
    /// General help opened from the admin menu: pages through the scene and link tutorials that
    /// the Howto boxes show on first use, whatever their "don't show again" state.
    /// </summary>
    public partial class Help : UserControl
    {
        private static readonly string[] HELP_IMAGES = new string[]
        {
            "pack://application:,,,/Assets;component/Image/Tutorial/Scene/scene_tuto.png",
            "pack://application:,,,/Assets;component/Image/Tutorial/Link/link_tuto.png"
        };

        private int pageIndex = 0;

        public Help()
        {
            InitializeComponent();

            ShowPage();
        }

        private void ShowPage()
        {
            HelpImage.Source = new BitmapImage(new Uri(HELP_IMAGES[pageIndex]));
            BackButton.Visibility = (pageIndex > 0) ? Visibility.Visible : Visibility.Hidden;
            NextButton.Visibility = (pageIndex < HELP_IMAGES.Length - 1) ? Visibility.Visible : Visibility.Hidden;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            pageIndex--;
            ShowPage();
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            pageIndex++;
            ShowPage();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // AdminSettingsControl opened it with AddLargeSubPage2.
            PageManager.Instance.RemoveLargeSubPage2(this);
        }
    }
}
