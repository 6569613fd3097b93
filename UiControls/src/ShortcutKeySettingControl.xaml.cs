/*
 * Edits shortcut-key sheets. Picking a sheet in the list opens a clone of it in the edit panel,
 * and Create opens a blank sheet under the lowest free id. Save, Delete and Reset each write
 * through the API and then reload the list, which also closes the editor. editSheet is the state
 * EditSheet and Save share: it is null whenever the panel is collapsed, and Save then does
 * nothing. Each key box shows and sets its slot's KeyCode as a virtual-key code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Shortcut-key sheet editor. Sheets are read, saved, deleted and reset through
    /// ShortcutkeyAssistAPI; SharedDatas.ShortcutkeyDataList is refreshed after each change so
    /// ShortcutKeyControl shows the same sheets.
    /// </summary>
    public partial class ShortcutKeySettingControl : UserControl
    {
        /// <summary>
        /// ShortcutkeyAssistAPI saves sheets 1 to 15 only.
        /// </summary>
        private const int MAX_SHEET_ID = 15;

        /// <summary>
        /// The sheet in the edit panel, either a copy or a new sheet that is not yet saved; null
        /// while the panel is collapsed.
        /// </summary>
        private ShortcutkeyData editSheet = null;

        public ShortcutKeySettingControl()
        {
            InitializeComponent();

            RefreshSheets();
        }

        private void RefreshSheets()
        {
            // A new list is read from the API each time and becomes the list box's source, and
            // EditSheet(null) then drops any edit in progress.
            SharedDatas.Instance.ShortcutkeyDataList = new List<ShortcutkeyData>(ShortcutkeyAssistAPI.GetShortcutkeyList());
            SheetListBox.ItemsSource = SharedDatas.Instance.ShortcutkeyDataList;
            EditSheet(null);
        }

        /// <summary>
        /// Shows the sheet for editing; a null sheet closes the editor.
        /// </summary>
        private void EditSheet(ShortcutkeyData sheet)
        {
            editSheet = sheet;
            if (sheet == null)
            {
                SheetEditPanel.Visibility = Visibility.Collapsed;
                return;
            }
            // Each empty slot gets a blank entry, so every slot shows a key box and check boxes
            // bound to an item.
            for (int i = 0; i < sheet.ShortcutkeyInputData.Length; i++)
            {
                if (sheet.ShortcutkeyInputData[i] == null)
                {
                    sheet.ShortcutkeyInputData[i] = new ShortcutkeyInputData();
                }
            }
            SheetEditPanel.DataContext = sheet;
            KeyItemsControl.ItemsSource = sheet.ShortcutkeyInputData;
            SheetEditPanel.Visibility = Visibility.Visible;
        }

        private void SheetListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var sheet = SheetListBox.SelectedItem as ShortcutkeyData;
            // A copy is edited, so nothing changes until Save.
            EditSheet((sheet == null) ? null : sheet.Clone());
        }

        private void CreateButton_Click(object sender, RoutedEventArgs e)
        {
            var sheets = ShortcutkeyAssistAPI.GetShortcutkeyList();
            // Finds the lowest id from 1 to 15 that no sheet uses; for example, ids 1, 2 and 4
            // give 3. FirstOrDefault gives 0 when all fifteen are taken, which leads to the
            // max-count message.
            int sheetId = Enumerable.Range(1, MAX_SHEET_ID).FirstOrDefault(id => !sheets.Exists(x => x.SheetId == id));
            if (sheetId == 0)
            {
                MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_SHEET_REGIST_MAX_COUNT_TITLE,
                            LanguageResources.Properties.Resources.MSG_SHEET_REGIST_MAX_COUNT, null);
                return;
            }
            // The selection is cleared before the new sheet is shown, because a selection change
            // calls EditSheet; in the other order the new sheet would be closed at once.
            SheetListBox.SelectedItem = null;
            EditSheet(new ShortcutkeyData() { SheetId = sheetId, SheetName = "", ProcessName = "", IsEnabled = true, IsPreset = false });
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Delete acts on the list selection, not on editSheet, so an unsaved new sheet is
            // never passed to the API; the confirm callback deletes the sheet captured here.
            var sheet = SheetListBox.SelectedItem as ShortcutkeyData;
            if (sheet == null)
            {
                return;
            }
            MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_SHEET_DELETE_CONFIRM_TITLE,
                        LanguageResources.Properties.Resources.MSG_SHEET_DELETE_CONFIRM_DESCRIPTION,
                        () =>
                        {
                            ShortcutkeyAssistAPI.DeleteShortcutkeyData(sheet);
                            RefreshSheets();
                        });
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is reset unless the confirm callback runs; the list is then read again from
            // the API.
            MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_SHORTCUTKEY_INIT_CONFIRM_TITLE,
                        LanguageResources.Properties.Resources.MSG_SHORTCUTKEY_INIT_CONFIRM,
                        () =>
                        {
                            ShortcutkeyAssistAPI.ShortcutkeyReset();
                            RefreshSheets();
                        });
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if (editSheet == null)
            {
                return;
            }
            // The id is kept because RefreshSheets replaces the list and nulls editSheet;
            // selecting the saved sheet by id opens a fresh copy of it through SelectionChanged.
            int sheetId = editSheet.SheetId;
            ShortcutkeyAssistAPI.SetShortcutkeyData(editSheet);
            RefreshSheets();
            SheetListBox.SelectedItem = SharedDatas.Instance.ShortcutkeyDataList.FirstOrDefault(x => x.SheetId == sheetId);
        }

        private void KeyTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox)sender;
            var data = (ShortcutkeyInputData)textBox.DataContext;
            // A KeyCode of 0 means no key, so the box is left empty.
            textBox.Text = (data.KeyCode == 0) ? "" : KeyInterop.KeyFromVirtualKey(data.KeyCode).ToString();
        }

        /// <summary>
        /// The key pressed in the box becomes the key of the combination; the modifiers are the
        /// check boxes.
        /// </summary>
        private void KeyTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var textBox = (TextBox)sender;
            var data = (ShortcutkeyInputData)textBox.DataContext;
            // While Alt is held, WPF reports Key.System and puts the real key in SystemKey; Alt+F
            // therefore stores F.
            Key key = (e.Key == Key.System) ? e.SystemKey : e.Key;
            data.KeyCode = KeyInterop.VirtualKeyFromKey(key);
            textBox.Text = key.ToString();
            // Marking the key handled stops it being typed into the box.
            e.Handled = true;
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
