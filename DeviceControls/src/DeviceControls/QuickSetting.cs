/*
 * Applies quick-setting choices to the device through the RadioManager, AudioManager,
 * PowerManager, DisplayManager, NetworkProfileManager and SceneManager singletons. Each applied
 * value is also recorded on the QuickSettingViewModel singleton so the UI reflects it. The setters
 * write the device first and the view model second, so a manager that throws leaves the view model
 * unchanged, or at BeginProcess for the radios. Applying a scene runs the scene off the calling
 * thread, pauses, then refreshes radio and power state.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Sn1Settings;
using VmControls;

namespace DeviceControls
{
  public class QuickSetting
  {
    //-------------------------------------------------------------------------------
    //
    //    Wi-Fiを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetWiFi(SetLongTimeStatus setLongTimeStatus)
    {
      // BeginProcess is set before the radio write so anything watching WiFiStatus sees the change
      // as under way. It is replaced by On or Off only after the WlanState setter returns, so an
      // exception there leaves it at BeginProcess.
      QuickSettingViewModel.Instance.WiFiStatus = SetLongTimeStatus.BeginProcess;
      // Only SetLongTimeStatus.On takes this branch; any other value, BeginProcess included, is
      // handled as Off.
      if (setLongTimeStatus == SetLongTimeStatus.On)
      {
        // The radio flag gets the opposite FlagState to the requested status (On writes
        // FlagState.Off, anything else writes FlagState.On), while the view model gets the
        // requested value. The LTE, Bluetooth, GPS and NFC setters below keep the same mapping.
        RadioManager.Instance.WlanState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.WiFiStatus = SetLongTimeStatus.On;
      }
      else
      {
        RadioManager.Instance.WlanState = (int)FlagState.On;
        QuickSettingViewModel.Instance.WiFiStatus = SetLongTimeStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    LTEを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetLte(SetLongTimeStatus setLongTimeStatus)
    {
      // Same sequence as SetWiFi, on WwanState and LteStatus.
      QuickSettingViewModel.Instance.LteStatus = SetLongTimeStatus.BeginProcess;
      if (setLongTimeStatus == SetLongTimeStatus.On)
      {
        RadioManager.Instance.WwanState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.LteStatus = SetLongTimeStatus.On;
      }
      else
      {
        RadioManager.Instance.WwanState = (int)FlagState.On;
        QuickSettingViewModel.Instance.LteStatus = SetLongTimeStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    Bluetoothを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetBluetooth(SetLongTimeStatus setLongTimeStatus)
    {
      // Same sequence as SetWiFi, on BtState and BluetoothStatus.
      QuickSettingViewModel.Instance.BluetoothStatus = SetLongTimeStatus.BeginProcess;
      if (setLongTimeStatus == SetLongTimeStatus.On)
      {
        RadioManager.Instance.BtState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.BluetoothStatus = SetLongTimeStatus.On;
      }
      else
      {
        RadioManager.Instance.BtState = (int)FlagState.On;
        QuickSettingViewModel.Instance.BluetoothStatus = SetLongTimeStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    GPSを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetGps(SetLongTimeStatus setLongTimeStatus)
    {
      // Same sequence as SetWiFi, on GpsState and GpsStatus.
      QuickSettingViewModel.Instance.GpsStatus = SetLongTimeStatus.BeginProcess;
      if (setLongTimeStatus == SetLongTimeStatus.On)
      {
        RadioManager.Instance.GpsState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.GpsStatus = SetLongTimeStatus.On;
      }
      else
      {
        RadioManager.Instance.GpsState = (int)FlagState.On;
        QuickSettingViewModel.Instance.GpsStatus = SetLongTimeStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    NFCを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetNfc(SetLongTimeStatus setLongTimeStatus)
    {
      // Same sequence as SetWiFi, on NfcState and NfcStatus.
      QuickSettingViewModel.Instance.NfcStatus = SetLongTimeStatus.BeginProcess;
      if (setLongTimeStatus == SetLongTimeStatus.On)
      {
        RadioManager.Instance.NfcState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.NfcStatus = SetLongTimeStatus.On;
      }
      else
      {
        RadioManager.Instance.NfcState = (int)FlagState.On;
        QuickSettingViewModel.Instance.NfcStatus = SetLongTimeStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    消音を設定
    //
    //-------------------------------------------------------------------------------
    public static void SetMute(SetStatus setStatus)
    {
      // Unlike the radio setters, mute maps directly (SetStatus.On writes FlagState.On) and has no
      // BeginProcess step; any value other than On unmutes.
      if (setStatus == SetStatus.On)
      {
        AudioManager.Instance.MuteState = (int)FlagState.On;
        QuickSettingViewModel.Instance.MuteStatus = SetStatus.On;
      }
      else
      {
        AudioManager.Instance.MuteState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.MuteStatus = SetStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    明るさを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetLight(int lightId)
    {
      // The id goes unchanged to PowerManager and to the view model; no range check is done here.
      PowerManager.Instance.Brightness = lightId;
      QuickSettingViewModel.Instance.LightSetting = lightId;
    }


    //-------------------------------------------------------------------------------
    //
    //    明るさ自動を設定
    //
    //-------------------------------------------------------------------------------
    public static void SetLightSettingAuto(int lightSettigId)
    {
      // Same pass-through pattern, keeping AdaptiveBrightness and LightSettingAuto equal.
      PowerManager.Instance.AdaptiveBrightness = lightSettigId;
      QuickSettingViewModel.Instance.LightSettingAuto = lightSettigId;
    }


    //-------------------------------------------------------------------------------
    //
    //    バックライトの時間を設定
    //
    //-------------------------------------------------------------------------------
    public static void SetBackLightTime(int backlightTimeId)
    {
      // The backlight-time id is written to VideoIdle and mirrored in BackLightTimeSetting.
      PowerManager.Instance.VideoIdle = backlightTimeId;
      QuickSettingViewModel.Instance.BackLightTimeSetting = backlightTimeId;
    }

    //-------------------------------------------------------------------------------
    //
    //    自動画面回転を設定
    //
    //-------------------------------------------------------------------------------
    public static void SetAutoScreenRotate(SetStatus setStatus)
    {
      // Direct mapping like SetMute: SetStatus.On enables rotation, any other value disables it.
      if (setStatus == SetStatus.On)
      {
        DisplayManager.Instance.RotationState = (int)FlagState.On;
        QuickSettingViewModel.Instance.AutoScreenRotateStatus = SetStatus.On;
      }
      else
      {
        DisplayManager.Instance.RotationState = (int)FlagState.Off;
        QuickSettingViewModel.Instance.AutoScreenRotateStatus = SetStatus.Off;
      }
    }

    //-------------------------------------------------------------------------------
    //
    //    画質設定を設定
    //
    //-------------------------------------------------------------------------------
    public static void SetImageQuality(int imageQualityId)
    {
      DisplayManager.Instance.DisplayAdjustment = imageQualityId;

      // Image quality id 3 also forces PowerManager brightness to 1: SetImageQuality(3) writes
      // DisplayAdjustment 3, then Brightness 1, then ImageQualitySetting 3.
      // QuickSettingViewModel.LightSetting is not changed in this branch.
      if (imageQualityId == 3)
      {
        PowerManager.Instance.Brightness = 1;
      }
      QuickSettingViewModel.Instance.ImageQualitySetting = imageQualityId;
    }

    //-------------------------------------------------------------------------------
    //
    //    ネットワーク設定を設定
    //
    //-------------------------------------------------------------------------------
    public static async Task SetNetworkProfile(string networkProfileName)
    {
      // Completes when NetworkProfileManager.ApplyProfile completes, and exceptions from it
      // surface through the returned task; no view model field is updated.
      await NetworkProfileManager.Instance.ApplyProfile(networkProfileName);
    }

    //-------------------------------------------------------------------------------
    //
    //    解像度を設定
    //
    //-------------------------------------------------------------------------------
    public static void SetResolution(int resolutionId)
    {
    }

    //-------------------------------------------------------------------------------
    //
    //    画面サイズを設定
    //
    //-------------------------------------------------------------------------------
    public static void SetScreenSize(int screenSize)
    {
      // The screen-size value is written as DesktopDpi, then mirrored in ScreenSizeSetting.
      DisplayManager.Instance.DesktopDpi = screenSize;
      QuickSettingViewModel.Instance.ScreenSizeSetting = screenSize;
    }

    //-------------------------------------------------------------------------------
    //
    //    シーン設定を適用する
    //
    //-------------------------------------------------------------------------------
    public static async Task SetSceneSetting(int sceneId)
    {
      // ApplyScene is started on a thread-pool thread through Task.Run and awaited, so the caller
      // is not blocked while the scene is applied and the steps below wait for it to finish.
      await Task.Run(async () => await SceneManager.Instance.ApplyScene(sceneId));
      // Thread.Sleep then blocks whichever thread runs this continuation for a fixed 500 ms before
      // device state is read back.
      Thread.Sleep(500);
      // Radio state is refreshed before power state, and power uses reason 0; both run only after
      // the scene and the pause have finished.
      UpdateRadioDeviceState();
      UpdatePowerStatus(0);
    }

    //-------------------------------------------------------------------------------
    //
    //    端末の電源に関わる状態を更新する。
    //
    //-------------------------------------------------------------------------------
    public static void UpdatePowerStatus(int reason)
    {
      // Thin public wrapper so callers can trigger a power-state refresh with their own reason
      // code.
      PowerManager.Instance.UpdatePowerStatus(reason);
    }

    //-------------------------------------------------------------------------------
    //
    //    端末の無線に関わる状態を更新する。
    //
    //-------------------------------------------------------------------------------
    public static void UpdateRadioDeviceState()
    {
      // Thin wrapper around RadioManager.UpdateDeviceState, also used by SetSceneSetting.
      RadioManager.Instance.UpdateDeviceState();
    }


  }
}
