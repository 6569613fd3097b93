/*
 * Four check boxes are filled once from the shared ImeAssistViewModel. Each Checked or Unchecked
 * handler writes On or Off straight back to it through ToStatus. The three lists get their items
 * here and the view model as DataContext, with no selection handler in this code. The learning
 * reset is handed to a confirmation box instead of running at once.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Smart text input settings page over ImeAssistViewModel. The learning reset goes to
    /// ImeAssistSetting.ResetLearning after a confirmation.
    /// </summary>
    public partial class ImeSettingControl : UserControl
    {
        public ImeSettingControl()
        {
            InitializeComponent();

            var vm = ImeAssistViewModel.Instance;
            // Only On shows as checked; any other SetStatus value leaves the box unchecked.
            StartupStatusCheckBox.IsChecked = (vm.StartupStatus == SetStatus.On);
            TapIconCheckBox.IsChecked = (vm.TapIcon == SetStatus.On);
            DefaultSmartTextInputCheckBox.IsChecked = (vm.DefaultSmartTextInput == SetStatus.On);
            ConnectionPredictionCheckBox.IsChecked = (vm.ConnectionPrediction == SetStatus.On);

            // RESTORE lets ImeAssistControl.ResetControl keep the pad used last, falling back to
            // the ten-key pad on the first opening.
            DefaultStringInputListBox.ItemsSource = new List<InputData>()
            {
                new InputData() { inputId = KeyType.TENKEY, inputName = LanguageResources.Properties.Resources.ADMIN_SYS_IME_KEY_TYPE_12KEY },
                new InputData() { inputId = KeyType.QWERTY, inputName = LanguageResources.Properties.Resources.ADMIN_SYS_IME_KEY_TYPE_QWERTY },
                new InputData() { inputId = KeyType.TEGAKI, inputName = LanguageResources.Properties.Resources.ADMIN_SYS_IME_KEY_TYPE_HANDWRITE },
                new InputData() { inputId = KeyType.RESTORE, inputName = LanguageResources.Properties.Resources.ADMIN_SYS_IME_KEY_TYPE_RESTORE }
            };
            // Only editor and direct are offered; EditType.CONFIRM, which ResetControl maps to
            // single conversion, cannot be picked here.
            DefaultStringInputModeListBox.ItemsSource = new List<InputModeData>()
            {
                new InputModeData() { inputModeId = EditType.EDIT, inputModeName = LanguageResources.Properties.Resources.ADMIN_SYS_IME_INPUT_MODE_EDITOR },
                new InputModeData() { inputModeId = EditType.DIRECT, inputModeName = LanguageResources.Properties.Resources.ADMIN_SYS_IME_INPUT_MODE_DIRECT }
            };
            // The handwriting area has LineCount + 2 rows.
            var lineCounts = new List<LineCountData>();
            foreach (ImeLineCount count in new ImeLineCount[] { ImeLineCount.Row2, ImeLineCount.Row3, ImeLineCount.Row4, ImeLineCount.Row5 })
            {
                // The id keeps the enum value; only the shown name is shifted by 2.
                lineCounts.Add(new LineCountData() { lineCountId = count, lineCountName = ((int)count + 2).ToString() });
            }
            LineCountListBox.ItemsSource = lineCounts;
            DataContext = vm;
        }

        /// <summary>
        /// IsChecked is bool?, so an indeterminate (null) box maps to Off, the same as unchecked.
        /// </summary>
        private static SetStatus ToStatus(CheckBox checkBox)
        {
            return (checkBox.IsChecked == true) ? SetStatus.On : SetStatus.Off;
        }

        /// <summary>
        /// Runs on every toggle and writes to the shared view model at once, with no separate save
        /// step on this page.
        /// </summary>
        private void StartupStatusCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            ImeAssistViewModel.Instance.StartupStatus = ToStatus(StartupStatusCheckBox);
        }

        private void TapIconCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            ImeAssistViewModel.Instance.TapIcon = ToStatus(TapIconCheckBox);
        }

        private void DefaultSmartTextInputCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            ImeAssistViewModel.Instance.DefaultSmartTextInput = ToStatus(DefaultSmartTextInputCheckBox);
        }

        private void ConnectionPredictionCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            ImeAssistViewModel.Instance.ConnectionPrediction = ToStatus(ConnectionPredictionCheckBox);
        }

        /// <summary>
        /// ResetLearning is passed as a method group and is not called here, so showing the box
        /// resets nothing.
        /// </summary>
        private void LearnResetButton_Click(object sender, RoutedEventArgs e)
        {
            // The box removes itself on OK; this handler only resets the learning.
            MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_IME_LEARN_RESET_CONFIRM_TITLE,
                                            LanguageResources.Properties.Resources.MSG_IME_LEARN_RESET_CONFIRM,
                                            ImeAssistSetting.ResetLearning);
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
