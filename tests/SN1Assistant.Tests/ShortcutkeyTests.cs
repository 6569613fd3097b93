using System;
using System.IO;
using System.Linq;
using DeviceControls;
using Xunit;

namespace SN1Assistant.Tests
{
    /// <summary>
    /// ShortcutkeyAssistAPI keeps its sheets in static state, so these tests run apart from the
    /// parallel ones (DeviceControlsTests reads the same sheets).
    /// </summary>
    [CollectionDefinition("Shortcutkey sheets", DisableParallelization = true)]
    public class ShortcutkeySheetsCollection
    {
    }

    [Collection("Shortcutkey sheets")]
    public class ShortcutkeyTests
    {
        /// <summary>
        /// Runs the test on the preset sheets, saved under a temporary %localappdata%.
        /// </summary>
        private static void WithPresetSheets(Action test)
        {
            string folder = Path.Combine(Path.GetTempPath(), "admin-shortcut-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("localappdata", folder);
            try
            {
                ShortcutkeyAssistAPI.ShortcutkeyReset();
                test();
                ShortcutkeyAssistAPI.ShortcutkeyReset();
            }
            finally
            {
                Environment.SetEnvironmentVariable("localappdata", null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheSheetOfTheApplicationInFrontIsChosenByItsProcessName()
        {
            WithPresetSheets(() =>
            {
                // ShortcutKeyControl passes GetShortcutkeyAssistApl(), a process name such as "EXCEL".
                Assert.Equal(6, ShortcutkeyAssistAPI.GetShortcutkeyData("EXCEL").SheetId);
                Assert.Equal(9, ShortcutkeyAssistAPI.GetShortcutkeyData("IEXPLORE").SheetId);
                // An application without a sheet of its own gets the first sheet.
                Assert.Equal(1, ShortcutkeyAssistAPI.GetShortcutkeyData("notepad").SheetId);
                Assert.Equal(1, ShortcutkeyAssistAPI.GetShortcutkeyData("").SheetId);
            });
        }

        [Fact]
        public void ACorruptSavedSheetIsSkippedWhenTheSheetsAreLoaded()
        {
            WithPresetSheets(() =>
            {
                File.WriteAllText(Environment.GetEnvironmentVariable("localappdata") + "\\VendorApps\\QuickAgent\\KeyboardShortcut\\sheet2.xml", "<ShortcutkeyData>");
                // Emptying the live list makes the next call load the saved files, as at start-up.
                ShortcutkeyAssistAPI.GetShortcutkeyList().Clear();

                Assert.Equal(new[] { 1, 3, 4, 5, 6, 7, 8, 9 }, ShortcutkeyAssistAPI.GetShortcutkeyList().Select(s => s.SheetId));
            });
        }
    }
}
