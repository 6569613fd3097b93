using System;
using System.Collections.Generic;
using Sn1Settings;
using VmControls;

namespace DeviceControls
{
    public static partial class StartupApi
    {
        private static readonly log4net.ILog statusLogger = log4net.LogManager.GetLogger(typeof(StartupApi));

        // The desktop DPI of each screen size (100%, 125%, 150%, 200%).
        private static readonly int[] ScreenSizeDpis = { 96, 120, 144, 192 };

        /// <summary>
        /// Reads the device's state into the view models the first screen shows. Each setting is
        /// read on its own, so a device that lacks one does not stop the others.
        /// </summary>
        public static void ReadDeviceStatus()
        {
            var vm = QuickSettingViewModel.Instance;

            Read(QuickSetting.UpdateRadioDeviceState);
            Read(() => QuickSetting.UpdatePowerStatus(0));
            Read(() => vm.MuteStatus = (AudioManager.Instance.MuteState == 1) ? SetStatus.On : SetStatus.Off);
            Read(() => vm.AutoScreenRotateStatus = (DisplayManager.Instance.RotationState == 1) ? SetStatus.On : SetStatus.Off);
            Read(() => vm.ImageQualitySetting = DisplayManager.Instance.DisplayAdjustment);
            Read(() => vm.ScreenSizeSetting = DisplayManager.Instance.DesktopDpi);

            Read(() =>
            {
                string ssid, key;
                SmartphoneDirect.GetValue("SSID", out ssid, "");
                SmartphoneDirect.GetValue("KEY", out key, "");
                SmartphoneDirectViewModel.Instance.SsidText = ssid;
                SmartphoneDirectViewModel.Instance.SecurityKeyText = key;
            });
            Read(() => InfoSettingViewModel.Instance.UpdaterNotificationSuppressed = UpdateManager.Instance.UpdaterNotificationSuppressed);
        }

        /// <summary>
        /// Fills the lists of SharedDatas (made by MainWindow beforehand) and reads what takes
        /// longer: the device information and whether an update is out.
        /// </summary>
        public static void ReadDeviceStatusOnThread()
        {
            var shared = SharedDatas.Instance;

            string[] lightNames = { "最大", "4", "3", "2", "最小" };
            for (int i = 0; i < lightNames.Length; i++)
            {
                shared.BrightnessDataList.Add(new LightData { LightId = i + 1, LightName = lightNames[i] });
            }
            string[] backlightNames = { "1分", "5分", "15分", "1時間", "なし" };
            for (int i = 0; i < backlightNames.Length; i++)
            {
                shared.BacklightTimeDataList.Add(new BacklightTimeData { backlightTimeDataId = i + 1, backlightTimeDataName = backlightNames[i] });
            }
            string[] imageQualityNames = { LanguageResources.Properties.Resources.ADMIN_SYS_IMAGE_DYNAMIC, LanguageResources.Properties.Resources.ADMIN_SYS_IMAGE_RELAX, LanguageResources.Properties.Resources.ADMIN_SYS_IMAGE_VIVID, LanguageResources.Properties.Resources.ADMIN_SYS_IMAGE_NORMAL };
            for (int i = 0; i < imageQualityNames.Length; i++)
            {
                shared.ImageQualityDataList.Add(new ImageQualityData { ImageQualityDataId = i + 1, ImageQualityDataName = imageQualityNames[i] });
            }
            string[] screenSizeNames = { LanguageResources.Properties.Resources.ADMIN_SYS_WINDOWSIZE_SMALLER, LanguageResources.Properties.Resources.ADMIN_SYS_WINDOWSIZE_MIDIUM1, LanguageResources.Properties.Resources.ADMIN_SYS_WINDOWSIZE_MIDIUM2, LanguageResources.Properties.Resources.ADMIN_SYS_WINDOWSIZE_LARGER };
            for (int i = 0; i < screenSizeNames.Length; i++)
            {
                shared.ScreenSizeDataList.Add(new ScreenSizeData { ScreenSizeDataId = ScreenSizeDpis[i], ScreenSizeDataName = screenSizeNames[i] });
            }
            // SceneData.ChargeAmountType 1 to 3: 50%, 30%, 10% or less.
            string[] chargeAmountNames = { LanguageResources.Properties.Resources.SCENE_CHARGE_AMOUNT_NAME_1, LanguageResources.Properties.Resources.SCENE_CHARGE_AMOUNT_NAME_2, LanguageResources.Properties.Resources.SCENE_CHARGE_AMOUNT_NAME_3 };
            for (int i = 0; i < chargeAmountNames.Length; i++)
            {
                shared.ChargeAmountDataList.Add(new ChargeAmountData { ChargeAmountId = i + 1, ChargeAmountName = chargeAmountNames[i] });
            }
            // SceneData.FavoriteType 0 to 2.
            string[] favoriteNames = { LanguageResources.Properties.Resources.SCENE_EDIT_FAVORITE_SEL_NONE, LanguageResources.Properties.Resources.SCENE_EDIT_FAVORITE_SEL_FAVORITE, LanguageResources.Properties.Resources.SCENE_EDIT_FAVORITE_SEL_HIDDEN };
            for (int i = 0; i < favoriteNames.Length; i++)
            {
                shared.FavoriteDataList.Add(new FavoriteData { FavoriteId = i, FavoriteName = favoriteNames[i] });
            }
            shared.SceneTypeDataList.AddRange(GetSceneTypeList());

            Read(() => shared.SceneDataList.AddRange(SceneManager.Instance.Scenes));
            Read(() => shared.NetworkProfileDataList.AddRange(NetworkProfileManager.Instance.Profiles));
            Read(() => shared.ShortcutkeyDataList.AddRange(ShortcutkeyAssistAPI.GetShortcutkeyList()));

            Read(() =>
            {
                var system = SystemManager.Instance;
                var info = InfoSettingViewModel.Instance;
                var environment = EnvironmentSettingModelView.Instance;
                info.Manufacturer = environment.Manufacturer = system.Manufacturer;
                info.ModelName = environment.ModelName = system.ModelName;
                info.SerialNumber = environment.SerialNumber = system.SerialNumber;
                info.BiosVersion = environment.BiosVersion = system.BiosVersion;
                info.OsVersion = environment.OsVersion = Environment.OSVersion.VersionString;
                // The entry assembly is SN1Assistant itself; this file's assembly is DeviceControls.
                info.Sn1AssistantVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
            });
            Read(() =>
            {
                var info = InfoSettingViewModel.Instance;
                List<string> updaters;
                // UpdaterStatus goes first: a new name in UpdaterList wakes MainWindow's toast loop,
                // which reads UpdaterStatus before the list.
                info.UpdaterStatus = InfoSetting.IsProductUpdateExists(out updaters);
                info.UpdaterList = updaters;
                info.UpdaterLastUpdated = DateTime.Now.ToString();
            });
        }

        private static void Read(Action read)
        {
            try
            {
                read();
            }
            catch (Exception e)
            {
                statusLogger.Error(e);
            }
        }
    }
}
