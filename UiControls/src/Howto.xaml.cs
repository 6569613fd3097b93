/*
 * Shows one image of a HowToData at a time. After each move, ShowPage works out again which of
 * Back and Next are visible. Close records the tutorial's bit and saves it only when the check box
 * is both shown and ticked, then removes the pager from the large layer. A data object with
 * displayCheckbox false hides the box, so that pager never sets a bit.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UiControls
{
    /// <summary>
    /// Image tutorial pager. "Don't show again" sets the page's bit in PageManager.HowToFlg.
    /// </summary>
    public partial class Howto : UserControl
    {
        /// <summary>
        /// Bit index of each tutorial in PageManager.HowToFlg.
        /// </summary>
        public enum PageBitId
        {
            SCENE = 0,
            /// <summary>
            /// Mask 1u &lt;&lt; 1, which is 2.
            /// </summary>
            SMARTPHONE_DIRECT = 1,
        }

        public class HowToData
        {
            public PageBitId bitId;
            public bool hasNextButton;
            /// <summary>
            /// May be null or empty; ShowPage then shows no image and hides both navigation
            /// buttons.
            /// </summary>
            public List<BitmapImage> images;
            public bool displayCheckbox;
            public bool isForceDisplay;
        }

        private HowToData howToData;
        /// <summary>
        /// Zero-based index into images; Back never moves it below 0.
        /// </summary>
        private int pageIndex = 0;

        public Howto(HowToData data)
        {
            InitializeComponent();

            howToData = data;
            BackButton.Content = LanguageResources.Properties.Resources.HELP_BACK_BTN;
            NextButton.Content = LanguageResources.Properties.Resources.HELP_NEXT_BTN;
            CloseButton.Content = LanguageResources.Properties.Resources.HELP_CLOSE_BTN;
            confirmCheck.Content = LanguageResources.Properties.Resources.HELP_CONFIRM_CHECK;
            if (!data.displayCheckbox)
            {
                confirmCheck.Visibility = Visibility.Collapsed;
            }
            ShowPage();
        }

        private void ShowPage()
        {
            int count = (howToData.images == null) ? 0 : howToData.images.Count;
            HowtoImage.Source = (pageIndex < count) ? howToData.images[pageIndex] : null;
            BackButton.Visibility = (pageIndex > 0) ? Visibility.Visible : Visibility.Collapsed;
            // Next hides on the last page: with 3 images it shows only for indexes 0 and 1.
            NextButton.Visibility = (howToData.hasNextButton && pageIndex < count - 1) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            if (pageIndex > 0)
            {
                pageIndex--;
                ShowPage();
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            pageIndex++;
            ShowPage();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            if (confirmCheck.Visibility == Visibility.Visible && confirmCheck.IsChecked == true)
            {
                // The OR keeps the other tutorials' bits: for SMARTPHONE_DIRECT, flags 1 become 1
                // | 2 = 3.
                PageManager.Instance.HowToFlg = PageManager.Instance.HowToFlg | (1u << (int)howToData.bitId);
                PageManager.Instance.SaveHowToFlg();
            }
            PageManager.Instance.RemoveLargeSubPage2(this);
        }
    }
}
