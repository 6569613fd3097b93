/*
 * These tests drive DeviceControls against real files. Scenes and network profiles are added
 * through the singleton managers, read back straight from the store with Parameters.LoadObject,
 * and then deleted. Shortcut sheets are built from the resources under a temporary local
 * application data folder. The NFC app-start record and the soft-AP QR payload are checked byte by
 * byte and field by field. xUnit makes a new instance for each test, so the constructor runs
 * before every test and Dispose after it. Each add is paired with a delete in a finally block, so
 * the store folders end up empty even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DeviceControls;
using Sn1Settings;
using VmControls;
using Xunit;

namespace SN1Assistant.Tests
{
    public class DeviceControlsTests : IDisposable
    {
        // The managers' folders, as Parameters joins them ('\' is no separator here).
        private static readonly string[] StoreFolders = { "SceneData", "NetworkProfiles" };

        /// <summary>
        /// The path is joined by plain concatenation rather than Path.Combine so that it matches
        /// the managers' path exactly; any other join would create and remove a different folder
        /// from the one the managers use.
        /// </summary>
        private static string StoreFolder(string name)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Fabrikam\QuickAgent" + "\\" + name;
        }

        public DeviceControlsTests()
        {
            // With no stored scene folder SceneManager builds its presets, which ask the vendor
            // family DLL (StartupApi.IsOceans); a stored folder takes the load path instead.
            Directory.CreateDirectory(StoreFolder("SceneData"));
        }

        public void Dispose()
        {
            // The tests delete what they store, so the folders are left empty.
            foreach (string name in StoreFolders)
            {
                // Only SceneData is created by the constructor, so NetworkProfiles may not exist
                // when a test never stored a profile.
                if (Directory.Exists(StoreFolder(name)))
                {
                    // This delete is not recursive, so it throws if a test left a file behind,
                    // rather than removing that file silently.
                    Directory.Delete(StoreFolder(name));
                }
            }
        }

        private static T Stored<T>(string folder, int id)
        {
            // The managers' constructors read each stored file this way at start-up. (Their
            // listing of the folder finds nothing here: the paths are joined with '\'.)
            T value;
            // The id, turned into a string, is the key of the stored file. A scene with SceneId 5
            // is therefore read from the entry named "5" under SceneData.
            Parameters.LoadObject(folder, id.ToString(), out value);
            return value;
        }

        [Fact]
        public void ASceneIsSavedAndReadBackUntilItIsDeleted()
        {
            // The id starts at -1. The assertion below the add requires AddScene to replace it
            // with a positive id, and that id also names the stored file.
            var scene = new SceneData
            {
                SceneId = -1,
                SceneType = 8,
                SceneName = "test meeting",
                SceneStartTime = "9:00",
                NetworkSettingType = NetworkType.WiFiOnLteOff,
                MuteSettingType = QuickMenuSettingType.On,
                BrightnessSettingType = BrightnessType.Brightness3,
                BacklightSettingType = BacklightType.Time5m,
                ScreenQualitySettingType = ScreenQuality.Vivid
            };
            Assert.True(SceneManager.Instance.AddScene(scene));
            Assert.True(scene.SceneId > 0);
            try
            {
                Assert.Contains(scene, SceneManager.Instance.Scenes);
                // The copy is read from the file, not from the manager's list, so the checks below
                // test what survived being stored.
                var loaded = Stored<SceneData>("SceneData", scene.SceneId);

                Assert.NotNull(loaded);
                Assert.Equal("test meeting", loaded.SceneName);
                Assert.Equal("9:00", loaded.SceneStartTime);
                Assert.Equal(NetworkType.WiFiOnLteOff, loaded.NetworkSettingType);
                Assert.Equal(QuickMenuSettingType.On, loaded.MuteSettingType);
                Assert.Equal(BrightnessType.Brightness3, loaded.BrightnessSettingType);
                Assert.Equal(BacklightType.Time5m, loaded.BacklightSettingType);
                Assert.Equal(ScreenQuality.Vivid, loaded.ScreenQualitySettingType);
            }
            finally
            {
                // An exception thrown inside finally replaces one from the try block, so a failed
                // delete is reported even when an earlier check failed too.
                Assert.True(SceneManager.Instance.DeleteScene(scene.SceneId));
            }
            Assert.DoesNotContain(scene, SceneManager.Instance.Scenes);
            // A null here shows the stored file is gone as well, not only the entry in the Scenes
            // list.
            Assert.Null(Stored<SceneData>("SceneData", scene.SceneId));
        }

        [Fact]
        public void ANetworkProfileIsSavedReadBackAndNamesTheSceneTypesOfItsSsid()
        {
            // SceneTypeId is a string. The GetSceneTypes check below relies on "1" being the
            // office type.
            var profile = new NetworkProfileData
            {
                NetworkProfileId = -1,
                NetworkProfileName = "test office",
                AdapterTypeId = 1,
                SsidName = "test-ssid",
                SceneTypeId = "1",
                Ipv4AddrAuto = false,
                Ipv4Addr1 = "192.0.2.10",
                ProxyUse = true,
                ProxyAddr = "proxy.example:8080"
            };
            // As with scenes, the manager must replace the -1 id with a positive one.
            Assert.True(NetworkProfileManager.Instance.AddProfile(profile));
            Assert.True(profile.NetworkProfileId > 0);
            try
            {
                Assert.Contains(profile, NetworkProfileManager.Instance.Profiles);
                var loaded = Stored<NetworkProfileData>("NetworkProfiles", profile.NetworkProfileId);

                Assert.NotNull(loaded);
                Assert.Equal("test office", loaded.NetworkProfileName);
                Assert.Equal("192.0.2.10", loaded.Ipv4Addr1);
                Assert.Equal("proxy.example:8080", loaded.ProxyAddr);
                // The recommended-scene check names the scene types whose profiles use the SSID,
                // spelt as the office presets (SceneManager: デスク, ミーティング …) set their
                // NetworkSettingProfileName; a profile without a scene type names none.
                var untyped = new NetworkProfileData { NetworkProfileId = -1, NetworkProfileName = "test untyped", AdapterTypeId = 1, SsidName = "test-ssid" };
                // A second profile uses the same SSID but has no scene type. The expected result
                // still holds one name, so GetSceneTypes must skip this profile rather than add an
                // empty entry for it.
                Assert.True(NetworkProfileManager.Instance.AddProfile(untyped));
                try
                {
                    // Two profiles share "test-ssid", and only the typed one counts. Its
                    // SceneTypeId "1" must come back as exactly one name, "オフィス", in a list
                    // compared in order.
                    Assert.Equal(new List<string> { "オフィス" }, NetworkProfileManager.Instance.GetSceneTypes("test-ssid"));
                    // The other places the presets name are types a profile can carry as well.
                    Assert.Subset(new HashSet<string>(StartupApi.GetSceneTypeList().Select(x => x.SceneTypeName)), new HashSet<string> { "オフィス", "外出先", "ホーム" });
                }
                finally
                {
                    // Its result is not asserted, so a failed delete here cannot replace a failure
                    // raised in the try block above.
                    NetworkProfileManager.Instance.DeleteProfile(untyped.NetworkProfileId);
                }
            }
            finally
            {
                // The outer profile is deleted last and its result is asserted, as for scenes.
                Assert.True(NetworkProfileManager.Instance.DeleteProfile(profile.NetworkProfileId));
            }
            Assert.DoesNotContain(profile, NetworkProfileManager.Instance.Profiles);
            // Null means the profile's file was removed from NetworkProfiles.
            Assert.Null(Stored<NetworkProfileData>("NetworkProfiles", profile.NetworkProfileId));
        }

        [Fact]
        public void TheDefaultShortcutSheetsComeFromTheResourcesAndAreSaved()
        {
            // The sheets live under %localappdata%, which Linux does not set. The trailing
            // separator keeps the Windows-style subpaths inside this folder.
            string folder = Path.Combine(Path.GetTempPath(), "dc-shortcut-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            // A fresh folder with a random name per run keeps sheets from an earlier run from
            // being read back instead of rebuilt.
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("localappdata", folder);
            try
            {
                // With localappdata pointing at the empty folder, the sheets must come from the
                // resources, and they are written out as they are built.
                List<ShortcutkeyData> sheets = ShortcutkeyAssistAPI.GetShortcutkeyList();

                // There are nine sheets, numbered 1 to 9 in list order, so index 2 is sheet 3.
                Assert.Equal(Enumerable.Range(1, 9), sheets.Select(s => s.SheetId));
                // The first four sheets are not bound to a process; each of the last five names
                // the process it applies to.
                Assert.Equal(new[] { "", "", "", "", "WINWORD", "EXCEL", "POWERPNT", "OUTLOOK", "iexplore" },
                    sheets.Select(s => s.ProcessName));
                // Sheet 3 is the explorer sheet, named by SheetName9 and keyed by KeyName9_*.
                Assert.Equal(DeviceControls.Properties.Resources.SheetName9, sheets[2].SheetName);
                // The explorer sheet's first key must use KeyName9_1.
                Assert.Equal(DeviceControls.Properties.Resources.KeyName9_1, sheets[2].ShortcutkeyInputData[0].Name);
                // Every key on every sheet needs both a name and a description, so a missing
                // resource string fails here.
                Assert.All(sheets, s => Assert.All(s.ShortcutkeyInputData, k =>
                    Assert.False(string.IsNullOrEmpty(k.Name) || string.IsNullOrEmpty(k.Description))));
                ShortcutkeyInputData copy = sheets[0].ShortcutkeyInputData[0];
                // The first key of sheet 1 is Ctrl with key code 'C', which is 67.
                Assert.True(copy.KeyCtrl && copy.KeyCode == 'C');
                Assert.Equal(DeviceControls.Properties.Resources.KeyName1_1, copy.Name);

                // Only the last sheet's file is checked, as evidence that the list was saved. The
                // "\\" joins follow the path style the code writes with.
                Assert.True(File.Exists(folder + "\\VendorApps\\QuickAgent\\KeyboardShortcut\\sheet9.xml"));
            }
            finally
            {
                // Setting the variable to null removes it from the process environment. The
                // recursive delete then removes the sheet files written under the folder.
                Environment.SetEnvironmentVariable("localappdata", null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheAppLaunchRecordIsOneShortExternalNdefRecord()
        {
            byte[] type = Encoding.ASCII.GetBytes("android.com:pkg");
            byte[] package = Encoding.UTF8.GetBytes(NfcUtils.PackageNameMeeting);

            // The record is laid out as a header byte, the type length, the payload length, the
            // type bytes and then the package name.
            byte[] record = new NdefAndroidAppStart(NfcUtils.PackageNameMeeting).ToByteArray();

            // MB | ME | SR | TNF external type, then the type and payload lengths.
            Assert.Equal(new byte[] { 0xD4, (byte)type.Length, (byte)package.Length }, record.Take(3).ToArray());
            // 0xD4 is 0x80 MB + 0x40 ME + 0x10 SR + 0x04 for the external type. IL (0x08) is
            // clear, so no ID length or ID follows and the type starts at index 3. SR limits the
            // payload to 255 bytes, since its length must fit in one byte.
            Assert.Equal(type.Concat(package).ToArray(), record.Skip(3).ToArray());
        }

        [Fact]
        public void TheSoftApQrPayloadCarriesTheSsidTheEncryptedKeyAndTheFlags()
        {
            // The two flags true and false must come back as the fields "1" and "0".
            string payload = SetUpSoftAP.getStringForQRSoftAp("PC_AP_1A2B", "k3yPassw0rd", true, false);

            Assert.StartsWith("QALQR_", payload);
            var fields = new List<string>();
            // After the prefix, each field is a three-digit decimal length followed by that many
            // characters. The SSID, for example, appears as "010PC_AP_1A2B", since it has 10
            // characters.
            int pos = "QALQR_".Length;
            while (pos < payload.Length)
            {
                // A length that is not a number makes int.Parse throw, and a length running past
                // the end makes Substring throw. Either way the test fails rather than looping.
                int length = int.Parse(payload.Substring(pos, 3));
                fields.Add(payload.Substring(pos + 3, length));
                pos += 3 + length;
            }
            // The five fields are the SSID, the encrypted key, the IV in hex and the two flags.
            Assert.Equal(5, fields.Count);
            Assert.Equal("PC_AP_1A2B", fields[0]);
            Assert.Equal(new[] { "1", "0" }, fields.Skip(3));
            // The phone decrypts the key with the IV sent beside it.
            byte[] iv = Convert.FromHexString(fields[2]);
            // 16 bytes come from 32 hex digits; Convert.FromHexString throws on an odd count or a
            // character that is not hex.
            Assert.Equal(16, iv.Length);
            Assert.NotEqual("k3yPassw0rd", fields[1]);
            // The key is not sent as plain text, yet SecurityUtility decrypts it back to the
            // original using the IV from the payload.
            Assert.Equal("k3yPassw0rd", new SecurityUtility().Decrypt(fields[1], iv));
        }
    }
}
