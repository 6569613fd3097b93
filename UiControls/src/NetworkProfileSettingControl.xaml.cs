/*
 * Drives the network profile page. The constructor fills the choice lists and loads the profiles.
 * Selecting a profile in the list opens an XML round-trip copy of it in the edit panel. Save acts
 * on that copy, delete acts on the list's selected item, and cancel drops the edit. The
 * editProfile field and the edit panel's data context are set together only in EditProfile, so
 * they point at the same object. Each successful change goes through RefreshProfiles, which
 * reloads the list and closes the editor. Applying a saved profile runs asynchronously behind a
 * loading page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Sn1Settings;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Network profile page. Profiles are listed, added, changed, deleted and applied through
    /// NetworkProfileManager; SharedDatas.NetworkProfileDataList is refreshed after each change.
    /// </summary>
    public partial class NetworkProfileSettingControl : UserControl
    {
        /// <summary>
        /// The profile shown in the edit panel. It is a copy of the selected profile, a new unsaved
        /// profile, or null when the editor is closed. SaveButton_Click saves exactly this object.
        /// </summary>
        private NetworkProfileData editProfile = null;

        public NetworkProfileSettingControl()
        {
            InitializeComponent();

            // NetworkProfileManager.ApplyProfile: 1 Wi-Fi, 2 wired LAN, 3 LTE, 4 custom LTE (APN below).
            AdapterTypeListBox.ItemsSource = new List<AdapterTypeData>()
            {
                new AdapterTypeData() { AdapterTypeId = 1, AdapterTypeName = LanguageResources.Properties.Resources.ADMIN_SYS_NETWORK_PRF_WIFI },
                new AdapterTypeData() { AdapterTypeId = 2, AdapterTypeName = LanguageResources.Properties.Resources.ADMIN_SYS_NETWORK_PRF_LAN },
                new AdapterTypeData() { AdapterTypeId = 3, AdapterTypeName = LanguageResources.Properties.Resources.ADMIN_SYS_NETWORK_PRF_LTE },
                new AdapterTypeData() { AdapterTypeId = 4, AdapterTypeName = LanguageResources.Properties.Resources.ADMIN_SYS_NETWORK_PRF_LTE
                                                                             + " (" + LanguageResources.Properties.Resources.ADMIN_SYS_NETWORK_MB_APN_NAME + ")" }
            };
            // NetworkManager.ChangeProtocoltoMBN_AUTH_PROTOCOL takes 1 to 4.
            ProtocolComboBox.ItemsSource = new List<MobileBroadbandProtocolTypeData>()
            {
                new MobileBroadbandProtocolTypeData() { MobileBroadbandProtocolTypeId = 1, MobileBroadbandProtocolTypeName = "None" },
                new MobileBroadbandProtocolTypeData() { MobileBroadbandProtocolTypeId = 2, MobileBroadbandProtocolTypeName = "PAP" },
                new MobileBroadbandProtocolTypeData() { MobileBroadbandProtocolTypeId = 3, MobileBroadbandProtocolTypeName = "CHAP" },
                new MobileBroadbandProtocolTypeData() { MobileBroadbandProtocolTypeId = 4, MobileBroadbandProtocolTypeName = "MS-CHAPv2" }
            };
            // NetworkProfileData.SceneTypeId holds the scene type id as a string.
            SceneTypeComboBox.ItemsSource = SharedDatas.Instance.SceneTypeDataList
                .Select(x => new KeyValuePair<string, string>(x.SceneTypeId.ToString(), x.SceneTypeName)).ToList();
            // The SSID choices are the names NetworkManager holds at construction. They are read
            // once, so this list does not refresh while the page is open.
            SsidComboBox.ItemsSource = NetworkManager.Instance.Ssids.Select(x => new SsidData() { SsidName = x }).ToList();
            List<string> printers;
            NetworkManager.Instance.GetPrinters(out printers);
            // If GetPrinters returns null, the printer list gets no items from this code.
            if (printers != null)
            {
                // Printer ids are only positions in the returned list: the first name gets 0, the
                // second 1, and so on.
                PrinterComboBox.ItemsSource = printers.Select((x, i) => new PrinterData() { PrinterId = i, PrinterName = x }).ToList();
            }

            RefreshProfiles();
        }

        private void RefreshProfiles()
        {
            // A new list is built from the manager's profiles, so the list box is rebound to a
            // fresh object that shows the state after any add, change or delete.
            SharedDatas.Instance.NetworkProfileDataList = new List<NetworkProfileData>(NetworkProfileManager.Instance.Profiles);
            ProfileListBox.ItemsSource = SharedDatas.Instance.NetworkProfileDataList;
            // Every refresh closes the editor, dropping any unsaved edits.
            EditProfile(null);
        }

        /// <summary>
        /// Shows the profile for editing; a null profile closes the editor.
        /// </summary>
        private void EditProfile(NetworkProfileData profile)
        {
            editProfile = profile;
            ProfileEditPanel.DataContext = profile;
            ProfileEditPanel.Visibility = (profile == null) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ProfileListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var profile = ProfileListBox.SelectedItem as NetworkProfileData;
            // A copy is edited, so the stored profile changes only on save.
            EditProfile((profile == null) ? null : Copy(profile));
        }

        private static NetworkProfileData Copy(NetworkProfileData profile)
        {
            // The copy is a serialize and deserialize round trip, so only what XmlSerializer
            // writes (public read-write members) carries over into it.
            var serializer = new XmlSerializer(typeof(NetworkProfileData));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, profile);
                // The stream is rewound before reading back; otherwise Deserialize would start at
                // the end of the written data.
                stream.Position = 0;
                return (NetworkProfileData)serializer.Deserialize(stream);
            }
        }

        private void NewButton_Click(object sender, RoutedEventArgs e)
        {
            // If a profile was selected, clearing the selection raises SelectionChanged with no
            // item, which closes the editor before the new profile opens it.
            ProfileListBox.SelectedItem = null;
            // A negative id makes NetworkProfileManager.AddProfile give the next free id.
            EditProfile(new NetworkProfileData()
            {
                NetworkProfileId = -1,
                NetworkProfileName = LanguageResources.Properties.Resources.ADMIN_SYS_NETWORK_DEFAULT_NAME,
                AdapterTypeId = 1,
                Ipv4AddrAuto = true,
                DnsServerAuto = true,
                Ipv6AddrAuto = true,
                Ipv6DnsServerAuto = true
            });
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            var profile = ProfileListBox.SelectedItem as NetworkProfileData;
            // Delete works on the list's selected profile, not on the edited copy. With no
            // selection, nothing happens.
            if (profile == null)
            {
                return;
            }
            MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_PRF_DELETE_CONFIRM_TITLE,
                        LanguageResources.Properties.Resources.MSG_NETWORK_PRF_DELETE_CONFIRM,
                        () =>
                        {
                            // This runs only if the user confirms, and it uses the profile
                            // captured at the moment of the click.
                            NetworkProfileManager.Instance.DeleteProfile(profile.NetworkProfileId);
                            RefreshProfiles();
                        });
        }

        /// <summary>
        /// Saves the edited profile, then offers to apply it to the device now.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            NetworkProfileData profile = editProfile;
            if (profile == null)
            {
                return;
            }
            // A false result is shown as the profile count limit message. The editor stays open
            // with the unsaved profile, so the user can cancel or retry.
            if (!NetworkProfileManager.Instance.AddProfile(profile))
            {
                MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_PROFILE_REGIST_MAX_COUNT_TITLE,
                            LanguageResources.Properties.Resources.MSG_PROFILE_REGIST_MAX_COUNT, null);
                return;
            }
            RefreshProfiles();
            // Applying is offered only after a successful save, and it happens only if the user
            // confirms.
            MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_NETWORK_SETTING_APPLY_TITLE,
                        LanguageResources.Properties.Resources.MSG_NETWORK_SETTING_APPLY,
                        () => ApplyProfile(profile.NetworkProfileId));
        }

        /// <summary>
        /// This is async void so it can serve as the confirm callback. Because nothing awaits it,
        /// exceptions from ApplyProfile are caught here and shown as a network error.
        /// </summary>
        private async void ApplyProfile(int profileId)
        {
            PageManager.Instance.AddLoadingPage();
            try
            {
                await NetworkProfileManager.Instance.ApplyProfile(profileId);
            }
            catch (Exception)
            {
                MessageBoxControl.ShowOnSubPage(LanguageResources.Properties.Resources.MSG_NETWORK_ERROR_ALERT_TITLE,
                            LanguageResources.Properties.Resources.MSG_NETWORK_ERROR_ALERT, null);
            }
            finally
            {
                // The loading page is removed in both cases, success or failure, so it does not
                // stay on screen.
                PageManager.Instance.RemoveLoadingPage();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the selection and closing the editor discards the copy; the stored profile
            // was never changed.
            ProfileListBox.SelectedItem = null;
            EditProfile(null);
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            // Leaving the page does not save an edit that is still open.
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
