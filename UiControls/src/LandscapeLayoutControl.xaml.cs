using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// The docked side panel: tabs for scenes and quick settings (wParam 0), the admin menu and
    /// the link page; the sub page stack; the input assist area; the large layer on top.
    /// </summary>
    public partial class LandscapeLayoutControl : UserControl
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly string SCENE_TUTORIAL_IMAGE = "pack://application:,,,/Assets;component/Image/Tutorial/Scene/scene_tuto.png";

        // Top margin of the panel on an upright work area (height >= width)
        private static readonly double TOP_MARGIN = 80;

        private AdminSettingsControl adminSettingsControl;

        private Howto sceneHowto = null;

        /// <summary>
        /// Share of the layout height that the input assist area takes: it spans the whole panel.
        /// </summary>
        public double MainHeightRate
        {
            get { return 1.0; }
        }

        /// <summary>
        /// isHiddenStartup is true for a start with -hidden; the panel is built the same way.
        /// </summary>
        public LandscapeLayoutControl(bool isHiddenStartup)
        {
            InitializeComponent();

            LayoutRoot.DataContext = PageChangeViewModel.Instance;

            adminSettingsControl = new AdminSettingsControl();
            AdminPageGrid.Children.Add(adminSettingsControl);

            // The lists are made once at start-up; setting them again would clear the shown value.
            LightComboBox.ItemsSource = SharedDatas.Instance.BrightnessDataList;
            BackLightTimeComboBox.ItemsSource = SharedDatas.Instance.BacklightTimeDataList;

            SetSceneToggleButton();

            // The input assist is built once here and lives in the IME area while it is shown.
            PageManager.Instance.imeAssistControl = new ImeAssistControl();
        }

        #region Tabs

        public void SetSceneToggleButton()
        {
            ShowTab(SceneToggleButton, ScenePageGrid);
        }

        public void SetAdminToggleButton()
        {
            ShowTab(AdminToggleButton, AdminPageGrid);
        }

        private void ShowTab(ToggleButton button, Grid page)
        {
            SceneToggleButton.IsChecked = (button == SceneToggleButton);
            AdminToggleButton.IsChecked = (button == AdminToggleButton);
            LinkToggleButton.IsChecked = (button == LinkToggleButton);
            ScenePageGrid.Visibility = (page == ScenePageGrid) ? Visibility.Visible : Visibility.Collapsed;
            AdminPageGrid.Visibility = (page == AdminPageGrid) ? Visibility.Visible : Visibility.Collapsed;
            LinkPageGrid.Visibility = (page == LinkPageGrid) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SceneToggleButton_Click(object sender, RoutedEventArgs e)
        {
            RemoveSubPages();
            SetSceneToggleButton();
            GetSceneList();
        }

        private void AdminToggleButton_Click(object sender, RoutedEventArgs e)
        {
            RemoveSubPages();
            SetAdminToggleButton();
        }

        private void LinkToggleButton_Click(object sender, RoutedEventArgs e)
        {
            RemoveSubPages();
            // The link page is built on first use, once the layout is in place.
            if (PageManager.Instance.smartPhoneDirectControl == null)
            {
                PageManager.Instance.smartPhoneDirectControl = new SmartPhoneDirectControl();
                LinkPageGrid.Children.Add(PageManager.Instance.smartPhoneDirectControl);
            }
            ShowTab(LinkToggleButton, LinkPageGrid);
            PageManager.Instance.smartPhoneDirectControl.ShowLinkHelp(false);
            PageManager.Instance.smartPhoneDirectControl.ShowQRFirstStartHelp();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.CloseMainWindow();
        }

        #endregion

        #region Scenes and quick settings

        /// <summary>
        /// Refreshes the recommended flags of the scenes, then shows the scene list and the
        /// quick-setting lists.
        /// </summary>
        public void GetSceneList()
        {
            // The profile page replaces the profile list, so it is set again and the shown name bound again.
            NetworkProfileComboBox.ItemsSource = null;
            NetworkProfileComboBox.ItemsSource = SharedDatas.Instance.NetworkProfileDataList;
            BindingOperations.GetBindingExpression(NetworkProfileComboBox, Selector.SelectedValueProperty).UpdateTarget();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, evt) =>
            {
                SceneSetting.UpdateRecommendedFlag();
            };
            worker.RunWorkerCompleted += (s, evt) =>
            {
                if (evt.Error != null)
                {
                    logger.Error(evt.Error);
                }
                SceneListBox.ItemsSource = null;
                SceneListBox.ItemsSource = SharedDatas.Instance.SceneDataList.FindAll(x => x.SceneRecommendedFlg != SceneRecommendedType.HIDDEN);
            };
            worker.RunWorkerAsync();
        }

        private void SceneListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SceneData scene = SceneListBox.SelectedItem as SceneData;
            if (scene == null)
            {
                return;
            }
            // Cleared so the same scene can be chosen again.
            SceneListBox.SelectedItem = null;

            int sceneId = scene.SceneId;
            PageManager.Instance.AddLoadingPage();
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, evt) =>
            {
                QuickSetting.SetSceneSetting(sceneId).Wait();
            };
            worker.RunWorkerCompleted += (s, evt) =>
            {
                if (evt.Error != null)
                {
                    logger.Error(evt.Error);
                }
                PageManager.Instance.RemoveLoadingPage();
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Device calls run off the UI thread; QuickSetting mirrors the result into
        /// QuickSettingViewModel, which the buttons are bound to.
        /// </summary>
        private void RunQuickSetting(Action action)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, evt) =>
            {
                action();
            };
            worker.RunWorkerCompleted += (s, evt) =>
            {
                if (evt.Error != null)
                {
                    logger.Error(evt.Error);
                }
            };
            worker.RunWorkerAsync();
        }

        private static SetLongTimeStatus ToLongTimeStatus(ToggleButton button)
        {
            return (button.IsChecked == true) ? SetLongTimeStatus.On : SetLongTimeStatus.Off;
        }

        private static SetStatus ToStatus(ToggleButton button)
        {
            return (button.IsChecked == true) ? SetStatus.On : SetStatus.Off;
        }

        private void WiFiToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetLongTimeStatus status = ToLongTimeStatus(WiFiToggleButton);
            RunQuickSetting(() => QuickSetting.SetWiFi(status));
        }

        private void LteToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetLongTimeStatus status = ToLongTimeStatus(LteToggleButton);
            RunQuickSetting(() => QuickSetting.SetLte(status));
        }

        private void BluetoothToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetLongTimeStatus status = ToLongTimeStatus(BluetoothToggleButton);
            RunQuickSetting(() => QuickSetting.SetBluetooth(status));
        }

        private void GpsToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetLongTimeStatus status = ToLongTimeStatus(GpsToggleButton);
            RunQuickSetting(() => QuickSetting.SetGps(status));
        }

        private void NfcToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetLongTimeStatus status = ToLongTimeStatus(NfcToggleButton);
            RunQuickSetting(() => QuickSetting.SetNfc(status));
        }

        private void MuteToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetStatus status = ToStatus(MuteToggleButton);
            RunQuickSetting(() => QuickSetting.SetMute(status));
        }

        private void AutoScreenRotateToggleButton_Click(object sender, RoutedEventArgs e)
        {
            SetStatus status = ToStatus(AutoScreenRotateToggleButton);
            RunQuickSetting(() => QuickSetting.SetAutoScreenRotate(status));
        }

        private void LightComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selections made by the binding carry the current value and are not sent again.
            if (LightComboBox.SelectedValue is int)
            {
                int lightId = (int)LightComboBox.SelectedValue;
                if (lightId != QuickSettingViewModel.Instance.LightSetting)
                {
                    RunQuickSetting(() => QuickSetting.SetLight(lightId));
                }
            }
        }

        private void BackLightTimeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (BackLightTimeComboBox.SelectedValue is int)
            {
                int backlightTimeId = (int)BackLightTimeComboBox.SelectedValue;
                if (backlightTimeId != QuickSettingViewModel.Instance.BackLightTimeSetting)
                {
                    RunQuickSetting(() => QuickSetting.SetBackLightTime(backlightTimeId));
                }
            }
        }

        private void NetworkProfileComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (NetworkProfileComboBox.SelectedValue is string)
            {
                string networkProfileName = (string)NetworkProfileComboBox.SelectedValue;
                if (networkProfileName != QuickSettingViewModel.Instance.NetworkProfileSetting)
                {
                    RunQuickSetting(() => QuickSetting.SetNetworkProfile(networkProfileName).Wait());
                }
            }
        }

        /// <summary>
        /// Shows the scene tutorial while its bit in HowToFlg is clear.
        /// </summary>
        public void ShowSceneHelp()
        {
            if (!PageManager.Instance.NeedShow(Howto.PageBitId.SCENE))
            {
                return;
            }
            if (sceneHowto != null && LargeSubPageGrid.Children.Contains(sceneHowto))
            {
                return;
            }

            Howto.HowToData data = new Howto.HowToData();
            data.bitId = Howto.PageBitId.SCENE;
            data.hasNextButton = true;
            data.images = new List<BitmapImage>();
            data.images.Add(new BitmapImage(new Uri(SCENE_TUTORIAL_IMAGE)));
            data.displayCheckbox = true;
            data.isForceDisplay = false;

            sceneHowto = new Howto(data);
            PageManager.Instance.AddLargeSubPage2(sceneHowto);
        }

        #endregion

        #region Sub pages

        public void AddSubPage(Control control)
        {
            AddPage(SubPageGrid, SubPageGrid, control);
        }

        /// <summary>
        /// Removes the page from whichever layer holds it.
        /// </summary>
        public void RemoveSubPage(Control control)
        {
            RemovePage(SubPageGrid, LargeSubPageGrid, control);
        }

        public void AddLargeSubPage(Control control)
        {
            AddPage(SubPageGrid, LargeSubPageGrid, control);
        }

        public void RemoveLargeSubPage(Control control)
        {
            RemovePage(SubPageGrid, LargeSubPageGrid, control);
        }

        /// <summary>
        /// Ends the input assist (undocking the panel) and removes every sub page and large page;
        /// the loading overlays stay, as PageManager counts them.
        /// </summary>
        public void RemoveAllSubPage()
        {
            if (PageManager.Instance.IsImeAssistStart)
            {
                PageManager.Instance.RemoveImePageNoAnimation();
            }
            RemoveSubPages();
            for (int i = LargeSubPageGrid.Children.Count - 1; i >= 0; i--)
            {
                UIElement page = LargeSubPageGrid.Children[i];
                if (page != PageManager.Instance.loadingControl && page != PageManager.Instance.loadingmessageBoxControl)
                {
                    LargeSubPageGrid.Children.RemoveAt(i);
                }
            }
        }

        private void RemoveSubPages()
        {
            SubPageGrid.Children.Clear();
            UpdateSubPageState(SubPageGrid);
        }

        /// <summary>
        /// The page stack of both layouts: PortraitLayoutUserControl uses these three as well.
        /// </summary>
        internal static void AddPage(Grid subPageGrid, Grid layer, Control control)
        {
            Panel parent = control.Parent as Panel;
            if (parent != null)
            {
                parent.Children.Remove(control);
            }
            layer.Children.Add(control);
            UpdateSubPageState(subPageGrid);
        }

        internal static void RemovePage(Grid subPageGrid, Grid largeSubPageGrid, Control control)
        {
            if (control == null)
            {
                return;
            }
            if (subPageGrid.Children.Contains(control))
            {
                subPageGrid.Children.Remove(control);
            }
            else if (largeSubPageGrid.Children.Contains(control))
            {
                largeSubPageGrid.Children.Remove(control);
            }
            UpdateSubPageState(subPageGrid);
        }

        internal static void UpdateSubPageState(Grid subPageGrid)
        {
            int count = subPageGrid.Children.Count;
            PageChangeViewModel.Instance.SubPageVisibility = (count > 0) ? Visibility.Visible : Visibility.Hidden;
            PageChangeViewModel.Instance.SubPageControl = (count > 0) ? subPageGrid.Children[count - 1] as ContentControl : null;
        }

        #endregion

        #region Input assist

        public void AddImePage(ImeAssistControl control)
        {
            AddPage(SubPageGrid, ImeGrid, control);
            ImeGrid.Visibility = Visibility.Visible;
        }

        public void RemoveImePage(ImeAssistControl control)
        {
            ImeGrid.Children.Remove(control);
            ImeGrid.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// In direct input the panel shows the input assist alone.
        /// </summary>
        public void AddDirectImePage(ImeAssistControl control)
        {
            AddImePage(control);
            ParentGrid.Visibility = Visibility.Collapsed;
            SetCloseButton(Visibility.Collapsed);
            SetSlideImage(Visibility.Collapsed);
        }

        public void RemoveDirectImePage(ImeAssistControl control)
        {
            RemoveImePage(control);
            ParentGrid.Visibility = Visibility.Visible;
            SetCloseButton(Visibility.Visible);
            SetSlideImage(Visibility.Visible);
        }

        /// <summary>
        /// Opens the input assist for the application in front as the panel comes up (smart text
        /// input on a hidden panel). The panel is shown without activation and docked, so the pads
        /// type into that application.
        /// </summary>
        public void StartShowIme(bool isDictionaryOpen)
        {
            PageManager.Instance.AddImeNoAnimation(isDictionaryOpen);
            PageManager.Instance.MainWindow.ShowActivated = false;
            PageManager.Instance.MainWindow.Visibility = Visibility.Visible;
            DockImePanel();
        }

        /// <summary>
        /// Opens the input assist for the application in front on the panel already shown.
        /// </summary>
        public void ImeAssistantStart()
        {
            PageManager.Instance.AddImeNoAnimation();
            DockImePanel();
        }

        /// <summary>
        /// Docks the panel as an app bar on its side (DisplayPosition 1 left, else right), taking no
        /// activation. RemoveImePageNoAnimation undocks it.
        /// </summary>
        private static void DockImePanel()
        {
            PageManager.Instance.SetWindowNoActive();
            AppBarFunctions.SetAppBar(PageManager.Instance.MainWindow, (EnvironmentSettingModelView.Instance.DisplayPosition == 1) ? ABEdge.Left : ABEdge.Right);
            PageManager.Instance.setWindowSize();
            PageManager.Instance.sizeObserverTimer.Start();
        }

        public double GetImeAssistPosY()
        {
            return ImeGrid.TranslatePoint(new Point(0, 0), this).Y;
        }

        #endregion

        #region Edges and position

        public void SetCloseButton(Visibility visibility)
        {
            CloseButton.Visibility = visibility;
        }

        public void SetSlideImage(Visibility visibility)
        {
            SlideImage.Visibility = visibility;
        }

        /// <summary>
        /// DisplayPosition 0 docks the panel on the right, 1 on the left: the slide handle goes
        /// to the inner edge, the close button to the outer one.
        /// </summary>
        public void SetDisplayPosition()
        {
            if (EnvironmentSettingModelView.Instance.DisplayPosition == 1)
            {
                SlideImage.HorizontalAlignment = HorizontalAlignment.Right;
                CloseButton.HorizontalAlignment = HorizontalAlignment.Left;
            }
            else
            {
                SlideImage.HorizontalAlignment = HorizontalAlignment.Left;
                CloseButton.HorizontalAlignment = HorizontalAlignment.Right;
            }
        }

        public void SetTopMargin(bool isTopMargin)
        {
            ParentGrid.Margin = new Thickness(0, isTopMargin ? TOP_MARGIN : 0, 0, 0);
        }

        /// <summary>
        /// Link-in-use icon; callers may be on a worker thread.
        /// </summary>
        public void SetLinkedImage()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                LinkedImage.Visibility = Visibility.Visible;
            }));
        }

        public void RemoveLinkedImage()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                LinkedImage.Visibility = Visibility.Collapsed;
            }));
        }

        #endregion
    }

    /// <summary>
    /// True when a SetStatus or SetLongTimeStatus value is On.
    /// </summary>
    public class StatusOnConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value != null) && (value.ToString() == "On");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
