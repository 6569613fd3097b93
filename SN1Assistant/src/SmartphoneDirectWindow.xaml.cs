/*
 * Hides this window and brings back the main window once the shared SmartphoneDirectViewModel
 * makes its link selection visible. The handler is attached on every activation and detached when
 * the window closes, when the main window is also shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using VmControls;
using DeviceControls;
using UiControls;
using LanguageResources;

namespace SN1Assistant
{
    /// <summary>
    /// SmartphoneDirect.xaml の相互作用ロジック
    /// </summary>
    public partial class SmartphoneDirectWindow : Window
    {
        private readonly int BASE_WIDTH = 640;

        /// <summary>
        /// SmartphoneDirect.xaml
        /// </summary>
        public SmartphoneDirectWindow()
        {
            this.InitializeComponent();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Removing before adding keeps a single subscription however often the window is
            // activated, so each change runs the handler only once.
            SmartphoneDirectViewModel.Instance.PropertyChanged -= SmartphoneDirectViewModel_PropertyChanged;
            SmartphoneDirectViewModel.Instance.PropertyChanged += SmartphoneDirectViewModel_PropertyChanged;
        }

        private void SmartphoneDirectViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The window closes as soon as the link selection becomes visible.
            if("LinkSelectVisibility".Equals(e.PropertyName)){
                if(SmartphoneDirectViewModel.Instance.LinkSelectVisibility == Visibility.Visible)
                {
                    this.CloseWindow();
                }
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // The view model is a single shared instance, so without this its event would keep
            // calling into the closed window.
            SmartphoneDirectViewModel.Instance.PropertyChanged -= SmartphoneDirectViewModel_PropertyChanged;
            PageManager.Instance.MainWindow.Show();
        }

        /// <summary>
        /// Hides this window instead of closing it and brings the main window back.
        /// </summary>
        private void CloseWindow()
        {
            PageManager.Instance.MainWindow.Show();
            // Hide leaves the handler attached; it is only detached in Window_Closed.
            this.Hide();
        }
    }
}
