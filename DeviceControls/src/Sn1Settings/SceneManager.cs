/*
 * Keeps the device's list of scenes (named bundles of radio, audio, display and power settings
 * plus apps to start) and persists each one through Parameters under the "SceneData" folder, keyed
 * by its id. The one instance is built during type initialization: it loads the saved scenes, or
 * on first run seeds a default set through AddScene, which saves each one. UpdateRecommendedFlag
 * marks scenes as recommended from a snapshot of device state. ApplyScene pushes one scene's
 * settings to the radio, audio, power and display managers and starts its apps. A shared one-slot
 * semaphore keeps apply, add, delete and profile unlinking from overlapping, and Terminate marks
 * the instance invalid so those calls then return false.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Diagnostics;
using VmControls;
using DeviceControls;

namespace Sn1Settings
{
	/// <summary>
	/// Callers reach it only through Instance, since the constructor is private. The scene list is
	/// loaded by the constructor, and from then on AddScene, DeleteScene and DeleteNetworkProfile
	/// keep the list and the persisted store in step.
	/// </summary>
	class SceneManager
	{
		// for Log
		private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Has a count of 1, so only one apply, add, delete or profile unlink runs at a time. It is
		/// not re-entrant: code that already holds it must not call AddScene, DeleteScene or
		/// ApplyScene, or it waits forever. Static initializers run in declaration order, and this
		/// field, the folder name and _lastId come before _instance, so they already hold their
		/// values when the constructor runs. If _lastId were declared after _instance, its "= 0"
		/// initializer would wipe the value that loading had just set.
		/// </summary>
		static private SemaphoreSlim _sem = new SemaphoreSlim(1);

		// For storange data
		private static string SceneDataSubKeyName = "SceneData";

		// シーンID
		private static int _lastId = 0;

		// シーンデータのリスト
		private List<SceneData> _scenes = new List<SceneData>();

		/// <summary>
		/// シングルトンインスタンス
		/// </summary>
		private static SceneManager _instance = new SceneManager();
		/// <summary>
		/// Returns the instance built when the type initializes. After Terminate it returns null,
		/// so callers that read it later must handle that.
		/// </summary>
		public static SceneManager Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Set to false only by Terminate. Apply, add and delete check it first and return false
		/// without touching the semaphore.
		/// </summary>
		private bool _isValid;

		/// <summary>
		/// Constructor
		/// </summary>
		private SceneManager()
		{
			// Must be set before seeding, because AddScene returns false at once while this flag
			// is false. Without this line, no default scene would be added.
			_isValid = true;

			// The defaults are written only when the folder does not exist at all. An existing but
			// empty folder loads as an empty list and is not reseeded.
			if (!Parameters.ExistFolder(SceneDataSubKeyName))
			{
				setupInitialScenes();
			}
			else
			{
				// Each value name is expected to be a scene id in decimal. A name that fails the
				// checks below is removed from the store so it is not read again.
				var keys = Parameters.GetValueNames(SceneDataSubKeyName);
				foreach (var key in keys)
				{
					// The empty name is skipped and left in place rather than loaded or deleted.
					if (key == "")
					{
						continue;
					}

					SceneData scene;

					// load
					Parameters.LoadObject(SceneDataSubKeyName, key, out scene);

					// if wrong load dataped
					if (scene == null)
					{
						// Data that cannot be loaded into a SceneData is deleted outright, not
						// kept for later repair.
						Parameters.DeleteObject(SceneDataSubKeyName, key);
						continue;
					}

					// if access target is judge wrong
					if (scene.SceneId.ToString() != key)
					{
						// The stored object must carry the same id as its key. For example, key
						// "5" holding a scene with SceneId 7 is deleted, so AddScene's save-by-id
						// and this lookup always agree.
						Parameters.DeleteObject(SceneDataSubKeyName, key);
						continue;
					}

					// If an id is already in the list, the later value replaces the earlier one.
					// After the loop the list is sorted by id ascending. _lastId ends at the
					// highest loaded id, so new ids from GetNextId continue past it.
					var index = _scenes.FindIndex(s => s.SceneId == scene.SceneId);
					if (0 <= index)
					{
						_scenes[index] = scene;
					}
					else
					{
						_scenes.Add(scene);
					}

					// get latest id
					_lastId = Math.Max(_lastId, scene.SceneId);
				}
			}

			// recovery order
			_scenes.Sort((a, b) => a.SceneId - b.SceneId);
		}

		/// <summary>
		/// Terminate
		/// </summary>
		public static void Terminate()
		{
			// A second call, or a call after the instance is gone, does nothing. Code that kept
			// the old reference still holds the object but sees _isValid false.
			if (null == _instance || !_instance._isValid)
			{
				return;
			}

			_instance._isValid = false;
			_instance = null;
		}

		/// <summary>
		/// Returns the internal list itself, not a copy. A caller that changes it bypasses the
		/// semaphore and the persisted store.
		/// </summary>
		public List<SceneData> Scenes { get { return _scenes; } }


		/// <summary>
		/// Recomputes SceneRecommendedFlg for every scene from the current device state. The
		/// criteria are checked in a fixed order, and the first one that matches marks the scene
		/// RECOMMEND and moves to the next scene. Any single matching criterion is enough; they
		/// are not combined with AND. Process, network, cradle and charger state are read once,
		/// before the loop, so all scenes are judged against the same snapshot.
		/// </summary>
		public void UpdateRecommendedFlag()
		{
			// These five reads form the snapshot. Battery percentage and screen count are read
			// again inside the loop for each scene that reaches them.
			var processList = ProcessManager.Instance.GetRunningProcesses(false);
			var ssid = NetworkManager.Instance.SelectedSsid;
			// The scene-type names tied to the current SSID. A scene's NetworkSettingProfileName
			// must appear in this list for the network criterion to match.
			var networkProfiles = NetworkProfileManager.Instance.GetSceneTypes(ssid);
			var hasCradle = Sn1Settings.DeviceManager.Instance.hasIoCradle();
			var hasCharger = Sn1Settings.DeviceManager.Instance.hasChargingCradle();

			// すべて非推奨に戻す
			foreach (var scene in _scenes) {
				// Every flag is cleared first, so a scene matched on an earlier pass ends up NONE
				// unless a criterion matches now.
				scene.SceneRecommendedFlg = SceneRecommendedType.NONE;

				// Favourite (1) and hidden (2) scenes keep that flag and skip every condition. Only
				// type 0, or any unlisted value, goes on to be evaluated.
				switch (scene.FavoriteType) {
				// Type 0 falls through to the criteria below. Because this switch has no default,
				// any unlisted value does too.
				case 0:
					scene.SceneRecommendedFlg = SceneRecommendedType.NONE;
					break;
				case 1:
					scene.SceneRecommendedFlg = SceneRecommendedType.FAVORITE;
					continue;
				case 2:
					scene.SceneRecommendedFlg = SceneRecommendedType.HIDDEN;
					continue;
				}

				// Both times must be present. A scene with only a start or only an end never
				// matches on time.
				if (!string.IsNullOrEmpty(scene.SceneStartTime) && !string.IsNullOrEmpty(scene.SceneEndTime)) {
					// The pattern is unanchored and takes one or two digits each side of the
					// colon, so "9:05" and "09:5" both parse. Neither hours nor minutes are
					// range-checked; the numbers are only compared.
					var matchRegexStart = Regex.Match(scene.SceneStartTime, @"(\d\d?):(\d\d?)");
					var matchRegexEnd = Regex.Match(scene.SceneEndTime, @"(\d\d?):(\d\d?)");
					if (matchRegexStart.Success && matchRegexEnd.Success) {
						// A parse failure leaves the scene NONE for the time criterion and continues
						// with the other criteria.
						try {
							// 時間の分解はここなら１回だけ
							var startHh = int.Parse(matchRegexStart.Groups[1].Value);
							var startMm = int.Parse(matchRegexStart.Groups[2].Value);
							var endHh = int.Parse(matchRegexEnd.Groups[1].Value);
							var endMm = int.Parse(matchRegexEnd.Groups[2].Value);
							var now = DateTime.Now;

							// 時間表示が同じ場合など、Startが Endより大きい場合は
							// Endまたは Startから十分な時間が経ったらとする
							if (CompareTime(startHh, startMm, endHh, endMm) < 0) {
								if (CompareTime(startHh, startMm, now.Hour, now.Minute) <= 0 &&
									CompareTime(now.Hour, now.Minute, endHh, endMm) <= 0) {
									scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
									continue;
								}
							} else {
								// Start at or after end is treated as a window across midnight, so
								// either side is enough. For example, with 22:00–06:00, 23:10
								// matches the first test, 05:00 matches the second, and 12:00
								// matches neither. Equal times such as 08:00–08:00 match at every
								// minute.
								if (CompareTime(startHh, startMm, now.Hour, now.Minute) <= 0 ||
									CompareTime(now.Hour, now.Minute, endHh, endMm) <= 0) {
									scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
									continue;
								}
							}
						} catch {
						}
					}
				}

				// Thresholds are inclusive, and the one chosen depends on the scene's type. At 30%
				// battery, a type 1 scene (≤50) or type 2 scene (≤30) is recommended, but a type 3
				// scene (≤10) is not. Type 0 and other values skip this step.
				switch (scene.ChargeAmountType) {
				case 1: //50%以下
					if (PowerManager.Instance.BatteryLifePercent <= 50) {
						scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
						continue;
					}
					break;
				case 2: //30%以下
					if (PowerManager.Instance.BatteryLifePercent <= 30) {
						scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
						continue;
					}
					break;
				case 3:  //10%以下
					if (PowerManager.Instance.BatteryLifePercent <= 10) {
						scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
						continue;
					}
					break;
				}

				// 稼働アプリ確認
				if (scene.SceneActiveAplList != null) {
					// Any one listed app that is running is enough. Names are matched on AplName,
					// case-insensitively under the current culture, against the process list
					// captured at the start.
					foreach (var apl in scene.SceneActiveAplList) {
						if (processList.Exists(x => StringComparer.CurrentCultureIgnoreCase.Equals(x.AplName, apl.AplName))) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
							break;
						}
					}
					// The break above only leaves the inner loop. This check carries the match on
					// to the next scene.
					if (scene.SceneRecommendedFlg == SceneRecommendedType.RECOMMEND) {
						continue;
					}
				}

				// ネットワーク接プロファイル確認
				if (scene.NetworkConditionSetFlg && 0 <= networkProfiles.IndexOf(scene.NetworkSettingProfileName)) {
					// Needs both the scene's opt-in flag and its profile name in the list for the
					// current SSID. An opt-in scene whose name is empty or not in that list falls
					// through.
					scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
					continue;
				}

				// クレードル拡張状態確認
				if (scene.CradleExtensionSetFlg) {
					// Matches when the cradle's presence equals the scene's wanted state. Wanting
					// a cradle matches only with one attached, and wanting none matches only when
					// there is none.
					if (hasCradle) {
						if (scene.CradleExtensionFlg) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
							continue;
						}
					} else {
						if (!scene.CradleExtensionFlg) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
							continue;
						}
					}
				}

				// クレードル充電状態確認
				if (scene.CradleChargeSetFlg) {
					// Same pairing as the cradle check, using charging-cradle presence: the scene
					// matches when hasCharger equals CradleChargeFlg.
					if (hasCharger) {
						if (scene.CradleChargeFlg) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
							continue;
						}
					} else {
						if (!scene.CradleChargeFlg) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
							continue;
						}
					}
				}

				// セカンドスクリーン状態確認
				if (scene.SecondScreenSetFlg) {
					// This is the last criterion, so no continue is needed. More than one screen
					// counts as having a second screen, and exactly one (or none) counts as not.
					if (DisplayManager.Instance.ScreenCount > 1) {
						if (scene.SecondScreenFlg) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
						}
					} else {
						if (!scene.SecondScreenFlg) {
							scene.SceneRecommendedFlg = SceneRecommendedType.RECOMMEND;
						}
					}
				}
			}
		}

		/// <summary>
		/// Compare Time
		/// </summary>
		/// <param name="hhLeft">Time - left</param>
		/// <param name="mmLeft">Time - left</param>
		/// <param name="hhRight">Time - right</param>
		/// <param name="mmRight">Time - right</param>
		/// <returns> 0:Same  1:left then right  -1:right then left</returns>
		private int CompareTime(int hhLeft, int mmLeft, int hhRight, int mmRight)
		{
			// Orders two times by hour and then by minute. A result of 1 means the left time is
			// later. For example, (9,5) against (9,30) gives -1, and (10,0) against (9,59) gives
			// 1.
			if (hhLeft > hhRight) { return 1; }
			if (hhLeft < hhRight) { return -1; }
			if (mmLeft > mmRight) { return 1; }
			if (mmLeft < mmRight) { return -1; }
			return 0;
		}

		/// <summary>
		/// Applies the scene with the given id. Returns false if the manager is terminated or the
		/// id is unknown, and true once every step has been attempted. Device settings are set in a
		/// fixed order: network, sound, brightness, timeout, rotation, quality, then startup apps.
		/// A setting type with no case here, such as Keep, leaves that device
		/// setting as it is.
		/// </summary>
		public Task<bool> ApplyScene(int sceneId)
		{
			return ApplyScene(sceneId, null, null);
		}

		/// <summary>
		/// Applies the given scene object on a worker thread, once no other apply, add or delete
		/// holds the semaphore. A non-null profile is applied instead of the scene's own network
		/// setting. The caller does not wait for it.
		/// </summary>
		public Task<bool> ApplySceneLater(SceneData scene, NetworkProfileData profile)
		{
			// The scene object is passed along, so it is applied even if it is not in the list,
			// and its SceneId is not looked up. A null scene makes the returned task fault when
			// the lambda reads SceneId.
			return Task.Run(() => ApplyScene(scene.SceneId, scene, profile));
		}

		private async Task<bool> ApplyScene(int sceneId, SceneData sceneData, NetworkProfileData profile)
		{
			// Checked before waiting on the semaphore, so a terminated manager returns false at
			// once without blocking.
			if (!_isValid)
			{
				return false;
			}

			// Waits asynchronously, so a caller on the UI thread is not blocked while another
			// operation holds the slot. The finally block releases it on every exit, including the
			// early return for an unknown id and any exception from a manager.
			await _sem.WaitAsync();
			try
			{
				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene started");

				// An explicit scene object wins. Otherwise the id is looked up in the list, and a
				// missing id returns false with no settings changed.
				var scene = sceneData ?? _scenes.Find(s => s.SceneId == sceneId);
				if (scene == null)
				{
					return false;
				}

				// The network step is awaited before any other setting, so radio and profile
				// changes finish before audio, brightness and apps.
				await ApplySceneToNetworkInterfaces(scene, profile);
				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - audio");

				switch (scene.MuteSettingType)
				{
				case QuickMenuSettingType.On:
					//ミュート
					AudioManager.Instance.MuteState = 1;
					break;
				case QuickMenuSettingType.Off:
					//ミュート解除
					AudioManager.Instance.MuteState = 0;
					break;
				default:
					// NOP
					break;
				}

				// The level numbers run opposite to the names. BrightnessMax writes 1 and
				// BrightnessMin writes 5, with Brightness4, 3 and 2 in between as 2, 3 and 4.
				switch (scene.BrightnessSettingType)
				{
				case BrightnessType.BrightnessMax:
					PowerManager.Instance.Brightness = 1;
					break;
				case BrightnessType.Brightness4:
					PowerManager.Instance.Brightness = 2;
					break;
				case BrightnessType.Brightness3:
					PowerManager.Instance.Brightness = 3;
					break;
				case BrightnessType.Brightness2:
					PowerManager.Instance.Brightness = 4;
					break;
				case BrightnessType.BrightnessMin:
					PowerManager.Instance.Brightness = 5;
					break;
				default:
					// NOP
					break;
				}

				// When brightness is Keep (no change), the adaptive brightness setting is left
				// alone as well.
				if (scene.BrightnessSettingType != BrightnessType.Keep)
				{
					// The test is only "not Keep", so a brightness type with no case above still
					// writes the adaptive setting even though the level itself is left alone.
					PowerManager.Instance.AdaptiveBrightness = scene.BrightnessSettiingAuto;
				}

				// Longer timeouts get higher numbers. Time1m writes 1, Time5m 2, Time15m 3, Time1h
				// 4, and FullTime 5.
				switch (scene.BacklightSettingType)
				{
				//1分
				case BacklightType.Time1m:
					PowerManager.Instance.VideoIdle = 1;
					break;
				//5分
				case BacklightType.Time5m:
					PowerManager.Instance.VideoIdle = 2;
					break;
				//15分
				case BacklightType.Time15m:
					PowerManager.Instance.VideoIdle = 3;
					break;
				//1時間
				case BacklightType.Time1h:
					PowerManager.Instance.VideoIdle = 4;
					break;
				//点灯しっぱなし
				case BacklightType.FullTime:
					PowerManager.Instance.VideoIdle = 5;
					break;
				default:
					// NOP
					break;
				}

				// Here On writes 1 and Off writes 0, like MuteState. The radio properties in
				// ApplySceneToNetworkInterfaces use the opposite pairing.
				switch (scene.ScreenRotateSettingType)
				{
				//ON
				case QuickMenuSettingType.On:
					//有効
					DisplayManager.Instance.RotationState = 1;
					break;
				//OFF
				case QuickMenuSettingType.Off:
					//無効
					DisplayManager.Instance.RotationState = 0;
					break;
				default:
					// NOP
					break;
				}

				// The numbers do not follow the order of the cases. Dynamic writes 1, Relax 2,
				// Vivid 3 and Normal 4.
				switch (scene.ScreenQualitySettingType)
				{
				//鮮やか
				case ScreenQuality.Vivid:
					DisplayManager.Instance.DisplayAdjustment = 3;
					break;
				//ダイナミック
				case ScreenQuality.Dynamic:
					DisplayManager.Instance.DisplayAdjustment = 1;
					break;
				//Relax
				case ScreenQuality.Relax:
					DisplayManager.Instance.DisplayAdjustment = 2;
					break;
				//標準
				case ScreenQuality.Normal:
					DisplayManager.Instance.DisplayAdjustment = 4;
					break;
				default:
					// NOP
					break;
				}

				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - applicaion");

				//シーンで指定されたのアプリを起動する
				if (scene.SceneStartupAplList != null)
				{
					foreach (var apl in scene.SceneStartupAplList)
					{
						// Entries with a null path, or a path to a file that does not exist, are
						// skipped without logging. For example, a default scene's startup shortcut
						// is skipped silently where that shortcut is not installed.
						if (null != apl.AplPath && File.Exists(apl.AplPath))
						{
							try
							{
								System.Diagnostics.Process.Start(apl.AplPath);
							}
							catch   (Exception e)
							{
								// A start that throws is logged and the loop goes on, so one bad
								// entry does not stop later apps or change the return value.
								logger.Info("Process Execution Failed: " + e.ToString());
							}
						}
					}
				}
				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - finished");
				// True means every step was attempted, not that each device setting or app start
				// succeeded.
				return true;
			}
			finally
			{
				_sem.Release();
			}
		}

		public async Task ApplySceneToNetworkInterfaces(SceneData scene, NetworkProfileData profile)
		{
			// Network settings are chosen in priority order. An explicit profile comes first, then
			// the scene's linked profile id, and only when that id is 0 the scene's own network
			// type.
			if (null != profile)
			{
				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - network profile");
				await NetworkProfileManager.Instance.ApplyProfile(profile);
			}
			else if (scene.NetworkProfileId != 0)
			{
				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - network profile");
				await NetworkProfileManager.Instance.ApplyProfile(scene.NetworkProfileId);
			}
			else
			{
				logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - network type");
				// Keep changes neither WWAN nor WLAN. Bluetooth, GPS and NFC below are still
				// applied.
				if (scene.NetworkSettingType == NetworkType.Keep)
				{
					//変更なし
				}
				else if (scene.NetworkSettingType == NetworkType.Off) //電波OFF
				{
					// In these radio properties, 1 goes with the off choices and 0 with the on
					// choices. Off writes 1 to both, and WiFiOnLteOff leaves WLAN at 0 and WWAN at
					// 1. The writes run on a worker thread and are awaited, so they finish before
					// the steps that follow.
					await Task.Run(() =>
					{
						RadioManager.Instance.WwanState = 1;
						RadioManager.Instance.WlanState = 1;
					});
				}
				else if (scene.NetworkSettingType == NetworkType.WiFiOnLteOff) //WiFiのみON
				{
					await Task.Run(() =>
					{
						RadioManager.Instance.WwanState = 1;
						RadioManager.Instance.WlanState = 0;
					});
				}
				else if (scene.NetworkSettingType == NetworkType.LteOnWifiOff) //WWANのみON
				{
					await Task.Run(() =>
					{
						RadioManager.Instance.WwanState = 0;
						RadioManager.Instance.WlanState = 1;
					});
				}
				else
				{
					// Any network type not matched above turns both WWAN and WLAN on (0 each).
					await Task.Run(() =>
					{
						RadioManager.Instance.WwanState = 0;
						RadioManager.Instance.WlanState = 0;
					});
				}
			}

			logger.Debug(DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyScene - radio");
			// These run in every network branch. Off writes 1 and On writes 0, the same pairing as
			// the WWAN and WLAN properties above. Keep and unlisted values leave each radio as it
			// is.
			switch (scene.BluetoothSettingType)
			{
			//OFF
			case QuickMenuSettingType.Off:
				RadioManager.Instance.BtState = 1;
				break;
			//ON
			case QuickMenuSettingType.On:
				RadioManager.Instance.BtState = 0;
				break;
			default:
				// NOP
				break;
			}

			switch (scene.GpsSettingType)
			{
			//OFF
			case QuickMenuSettingType.Off:
				RadioManager.Instance.GpsState = 1;
				break;
			//ON
			case QuickMenuSettingType.On:
				RadioManager.Instance.GpsState = 0;
				break;
			default:
				// NOP
				break;
			}

			switch (scene.NfcSettingType)
			{
			//OFF
			case QuickMenuSettingType.Off:
				RadioManager.Instance.NfcState = 1;
				break;
			//ON
			case QuickMenuSettingType.On:
				RadioManager.Instance.NfcState = 0;
				break;
			default:
				// NOP
				break;
			}
		}

		public bool AddScene(SceneData scene)
		{
			if (!_isValid)
			{
				return false;
			}

			// Blocks the calling thread until no apply, add or delete is running. During seeding
			// this runs inside the constructor.
			_sem.Wait();
			try
			{
				/* IDが指定されていない場合はユニークなID発番 */
				if (scene.SceneId < 0)
				{
					// A negative id means "assign one". GetNextId can return an id that is already
					// taken by a scene added with an explicit id, so the loop keeps drawing until
					// a free id comes up. For example, if _lastId is 11 and scene 12 exists, it
					// returns 13.
					int sceneId;
					do
					{
						sceneId = GetNextId();
					} while (_scenes.Exists(s => s.SceneId == sceneId));

					scene.SceneId = sceneId;
					_scenes.Add(scene);
				}
				else
				{
					int index = _scenes.FindIndex(s => s.SceneId == scene.SceneId);
					if (0 <= index)
					{
						// A different object with a known id replaces the old one at the same
						// index, so the list order stays the same. If the same object is passed
						// again, the list is unchanged but the object is still saved below.
						if (scene != _scenes[index])
						{
							_scenes.RemoveAt(index);
							_scenes.Insert(index, scene);
						}
					}
					else
					{
						// A new explicit id, 0 included, is appended at the end rather than in id
						// order. _lastId is raised so later generated ids skip past it. The list
						// is sorted only at load.
						_scenes.Add(scene);

						//get latest id when load data
						_lastId = Math.Max(_lastId, scene.SceneId);
					}
				}

				// Saves under the key the constructor checks against, namely the id in decimal.
				// Every path saves, including the same-object case.
				Parameters.SaveObject(SceneDataSubKeyName, scene.SceneId.ToString(), scene);

			}
			finally
			{
				_sem.Release();
			}

			return true;
		}

		public bool DeleteScene(int sceneId)
		{
			if (!_isValid)
			{
				return false;
			}

			_sem.Wait();
			try
			{
				// An unknown id returns false, and the finally block still releases the semaphore.
				var index = _scenes.FindIndex(s => s.SceneId == sceneId);
				if (index < 0)
				{
					return false;
				}

				// The stored entry is deleted before the list entry, using the same decimal-id key
				// that AddScene writes.
				Parameters.DeleteObject(SceneDataSubKeyName, sceneId.ToString());
				_scenes.RemoveAt(index);
			}
			finally
			{
				_sem.Release();
			}

			return true;
		}

		/// <summary>
		/// Unlinks every scene that used the deleted profile and saves each one. With
		/// NetworkProfileId 0 and Keep, applying such a scene later leaves WWAN and WLAN
		/// as they are. Always returns true, even when no scene matched.
		/// </summary>
		public bool DeleteNetworkProfile(int profileId)
		{
			_sem.Wait();
			try
			{
				// Each matching scene is unlinked and saved again, so the change survives a
				// restart. Passing 0 matches every scene that has no linked profile and sets each
				// of them to Keep.
				var lst = _scenes.FindAll(s => s.NetworkProfileId == profileId);
				foreach (var item in lst)
				{
					item.NetworkProfileId = 0;
					item.NetworkSettingType = NetworkType.Keep;
					Parameters.SaveObject(SceneDataSubKeyName, item.SceneId.ToString(), item);
				}
			}
			finally
			{
				_sem.Release();
			}
			return true;
		}

		///
		/// Create initial profesets when profiles are empty on first time
		///
		private void setupInitialScenes()
		{
			// Runs only from the constructor. Each default gets a fixed id, so AddScene takes its
			// explicit-id path and raises _lastId; after seeding it is 11. The two branches of
			// each pair differ only in some condition flags, app lists and radio choices.
			if (DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 1,
					SceneType = 1,
					SceneName = "デスク",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = null,
					SecondScreenSetFlg = true,
					SecondScreenFlg = true,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = true,
					CradleChargeSetFlg = true,
					CradleChargeFlg = true,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.FullTime,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Relax,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				// The startup shortcut is built from the common Programs folder. If that file is
				// missing, ApplyScene skips it.
				AddScene(new SceneData
				{
					SceneId = 1,
					SceneType = 1,
					SceneName = "デスク",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = null,
					SecondScreenSetFlg = true,
					SecondScreenFlg = true,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = true,
					CradleChargeSetFlg = true,
					CradleChargeFlg = true,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "OUTLOOK", AplName = "Microsoft Outlook", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms) + "\\" + "Microsoft Office 2013\\Outlook 2013.lnk" },
					},
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.FullTime,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Relax,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			// On the IsOceans branch this scene opts in to the network and cradle-extension
			// conditions. On the other branch it relies only on the charging-cradle condition and
			// is recommended when no charging cradle is attached.
			if (DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 2,
					SceneType = 2,
					SceneName = "モバイル",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.Off,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.On,
					NfcSettingType = QuickMenuSettingType.Off,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time1m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Dynamic,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				AddScene(new SceneData
				{
					SceneId = 2,
					SceneType = 2,
					SceneName = "モバイル",
					NetworkConditionSetFlg = false,
					NetworkSettingProfileName = "",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.Off,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.On,
					NfcSettingType = QuickMenuSettingType.Off,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time1m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Dynamic,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			if (DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 3,
					SceneType = 3,
					SceneName = "モバイル (オフィス)",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.Brightness4,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time5m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Relax,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				AddScene(new SceneData
				{
					SceneId = 3,
					SceneType = 3,
					SceneName = "モバイル (オフィス)",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.Brightness4,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time5m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Relax,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			if (DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 4,
					SceneType = 4,
					SceneName = "モバイル (公衆無線LAN)",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "外出先",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.On,
					BrightnessSettingType = BrightnessType.Brightness4,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time1m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Relax,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				AddScene(new SceneData
				{
					SceneId = 4,
					SceneType = 4,
					SceneName = "モバイル (公衆無線LAN)",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "外出先",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.On,
					BrightnessSettingType = BrightnessType.Brightness4,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time1m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Relax,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			// Scenes 5 and 6 are added only when IsOceans is false. On the other branch the ids
			// are 1–4 and 7–11, so id 5 and 6 are free for later explicit use.
			if (!DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 5,
					SceneType = 5,
					SceneName = "ホーム",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "ホーム",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = true,
					CradleChargeSetFlg = true,
					CradleChargeFlg = true,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "iexplore", AplName="Internet Explorer", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Internet Explorer\\iexplore.exe" }
					},
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Keep,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.FullTime,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Dynamic,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
				// The same app is both an active-app condition and a startup app. While it runs,
				// this scene is recommended, and applying the scene starts it if its file exists.
				AddScene(new SceneData
				{
					SceneId = 6,
					SceneType = 6,
					SceneName = "ノート",
					NetworkConditionSetFlg = false,
					NetworkSettingProfileName = "",
					SceneActiveAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "SHPenMobile", AplName="Penmobile", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Pen Software Mobile\\SHPenMobile.exe" }
					},
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "SHPenMobile", AplName="Penmobile", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Pen Software Mobile\\SHPenMobile.exe" }
					},
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.Keep,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Keep,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.Keep,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Keep,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Normal,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			// The IsOceans variant has no active-app list but opts in to the cradle-extension
			// condition. The other variant is recommended while the listed app is running.
			if (DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 7,
					SceneType = 7,
					SceneName = "プレゼンテーション",
					NetworkConditionSetFlg = false,
					NetworkSettingProfileName = "",
					SceneActiveAplList = null,
					SecondScreenSetFlg = true,
					SecondScreenFlg = true,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.Keep,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 0,
					BacklightSettingType = BacklightType.FullTime,
					ScreenRotateSettingType = QuickMenuSettingType.Off,
					ScreenQualitySettingType = ScreenQuality.Vivid,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				AddScene(new SceneData
				{
					SceneId = 7,
					SceneType = 7,
					SceneName = "プレゼンテーション",
					NetworkConditionSetFlg = false,
					NetworkSettingProfileName = "",
					SceneActiveAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "POWERPNT", AplName="Microsoft PowerPoint", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Microsoft Office 15\\root\\office15\\POWERPNT.EXE" }
					},
					SecondScreenSetFlg = true,
					SecondScreenFlg = true,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.Keep,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.BrightnessMax,
					BrightnessSettiingAuto = 0,
					BacklightSettingType = BacklightType.FullTime,
					ScreenRotateSettingType = QuickMenuSettingType.Off,
					ScreenQualitySettingType = ScreenQuality.Vivid,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			if (DeviceControls.StartupApi.IsOceans())
			{
				AddScene(new SceneData
				{
					SceneId = 8,
					SceneType = 8,
					SceneName = "ミーティング",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "TouchDisplayLink", AplName = "SHARP Touch Display Link", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Touch Display Link\\TouchDisplayLink.exe" },
						new StartupApl { StartupAplId = 1, AplProcessName = "TouchDisplayLinkClient", AplName = "SHARP Touch Display Link Client", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Touch Display Link\\TouchDisplayLinkClient.exe" }
					},
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "TouchDisplayLinkLauncher", AplName = "SHARP Touch Display Link Launcher", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Touch Display Link\\TouchDisplayLinkLauncher.exe" }
					},
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.Keep,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time5m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Normal,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				AddScene(new SceneData
				{
					SceneId = 8,
					SceneType = 8,
					SceneName = "ミーティング",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "TouchDisplayLink", AplName = "SHARP Touch Display Link", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Touch Display Link\\TouchDisplayLink.exe" },
						new StartupApl { StartupAplId = 1, AplProcessName = "TouchDisplayLinkClient", AplName = "SHARP Touch Display Link Client", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Touch Display Link\\TouchDisplayLinkClient.exe" }
					},
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 0,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = new List<StartupApl> {
						new StartupApl { StartupAplId = 0, AplProcessName = "TouchDisplayLinkLauncher", AplName = "SHARP Touch Display Link Launcher", AplPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\SHARP\\Touch Display Link\\TouchDisplayLinkLauncher.exe" }
					},
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.WiFiOnLteOff,
					BluetoothSettingType = QuickMenuSettingType.Keep,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Keep,
					MuteSettingType = QuickMenuSettingType.Keep,
					BrightnessSettingType = BrightnessType.Keep,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time5m,
					ScreenRotateSettingType = QuickMenuSettingType.Keep,
					ScreenQualitySettingType = ScreenQuality.Normal,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			if (DeviceControls.StartupApi.IsOceans())
			{
				// ChargeAmountType 1 makes this scene recommended whenever battery is at or below
				// 50%, in addition to its other conditions.
				AddScene(new SceneData
				{
					SceneId = 9,
					SceneType = 9,
					SceneName = "エコモバイル",
					NetworkConditionSetFlg = true,
					NetworkSettingProfileName = "オフィス",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = true,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 1,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.Off,
					BluetoothSettingType = QuickMenuSettingType.Off,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Off,
					MuteSettingType = QuickMenuSettingType.On,
					BrightnessSettingType = BrightnessType.Brightness2,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time1m,
					ScreenRotateSettingType = QuickMenuSettingType.Off,
					ScreenQualitySettingType = ScreenQuality.Normal,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}
			else
			{
				AddScene(new SceneData
				{
					SceneId = 9,
					SceneType = 9,
					SceneName = "エコモバイル",
					NetworkConditionSetFlg = false,
					NetworkSettingProfileName = "",
					SceneActiveAplList = null,
					SecondScreenSetFlg = false,
					SecondScreenFlg = false,
					CradleExtensionSetFlg = false,
					CradleExtensionFlg = false,
					CradleChargeSetFlg = true,
					CradleChargeFlg = false,
					ChargeAmountType = 1,
					FavoriteType = 0,
					SceneStartTime = "",
					SceneEndTime = "",
					SceneStartupAplList = null,
					NetworkProfileId = 0,
					NetworkSettingType = NetworkType.LteOnWifiOff,
					BluetoothSettingType = QuickMenuSettingType.Off,
					GpsSettingType = QuickMenuSettingType.Off,
					NfcSettingType = QuickMenuSettingType.Off,
					MuteSettingType = QuickMenuSettingType.On,
					BrightnessSettingType = BrightnessType.Brightness2,
					BrightnessSettiingAuto = 1,
					BacklightSettingType = BacklightType.Time1m,
					ScreenRotateSettingType = QuickMenuSettingType.Off,
					ScreenQualitySettingType = ScreenQuality.Normal,
					RecommendedFlg = false,
					SceneRecommendedFlg = SceneRecommendedType.NONE
				});
			}

			// With no time, charge, app, network, cradle or screen condition set,
			// UpdateRecommendedFlag never recommends this scene. It stays NONE unless its
			// FavoriteType is 1 or 2.
			AddScene(new SceneData
			{
				SceneId = 10,
				SceneType = 10,
				SceneName = "スタンダード",
				NetworkConditionSetFlg = false,
				NetworkSettingProfileName = "",
				SceneActiveAplList = null,
				SecondScreenSetFlg = false,
				SecondScreenFlg = false,
				CradleExtensionSetFlg = false,
				CradleExtensionFlg = false,
				CradleChargeSetFlg = false,
				CradleChargeFlg = false,
				ChargeAmountType = 0,
				FavoriteType = 0,
				SceneStartTime = "",
				SceneEndTime = "",
				SceneStartupAplList = null,
				NetworkProfileId = 0,
				NetworkSettingType = NetworkType.WiFiOnLteOff,
				BluetoothSettingType = QuickMenuSettingType.Off,
				GpsSettingType = QuickMenuSettingType.Off,
				NfcSettingType = QuickMenuSettingType.Off,
				MuteSettingType = QuickMenuSettingType.Off,
				BrightnessSettingType = BrightnessType.BrightnessMax,
				BrightnessSettiingAuto = 1,
				BacklightSettingType = BacklightType.Time1m,
				ScreenRotateSettingType = QuickMenuSettingType.On,
				ScreenQualitySettingType = ScreenQuality.Normal,
				RecommendedFlg = false,
				SceneRecommendedFlg = SceneRecommendedType.NONE
			});
			// Also has no recommendation condition. Applying it turns both network radios,
			// Bluetooth and NFC off, mutes audio, and leaves brightness, timeout, rotation and
			// quality as they are.
			AddScene(new SceneData
			{
				SceneId = 11,
				SceneType = 11,
				SceneName = "電波オフ＆サイレント",
				NetworkConditionSetFlg = false,
				NetworkSettingProfileName = "",
				SceneActiveAplList = null,
				SecondScreenSetFlg = false,
				SecondScreenFlg = false,
				CradleExtensionSetFlg = false,
				CradleExtensionFlg = false,
				CradleChargeSetFlg = false,
				CradleChargeFlg = false,
				ChargeAmountType = 0,
				FavoriteType = 0,
				SceneStartTime = "",
				SceneEndTime = "",
				SceneStartupAplList = null,
				NetworkProfileId = 0,
				NetworkSettingType = NetworkType.Off,
				BluetoothSettingType = QuickMenuSettingType.Off,
				GpsSettingType = QuickMenuSettingType.Keep,
				NfcSettingType = QuickMenuSettingType.Off,
				MuteSettingType = QuickMenuSettingType.On,
				BrightnessSettingType = BrightnessType.Keep,
				BrightnessSettiingAuto = 1,
				BacklightSettingType = BacklightType.Keep,
				ScreenRotateSettingType = QuickMenuSettingType.Keep,
				ScreenQualitySettingType = ScreenQuality.Keep,
				RecommendedFlg = false,
				SceneRecommendedFlg = SceneRecommendedType.NONE
			});
		}

		/***********************************************************************
		 * Utility 関数
		 **********************************************************************/
		/// <summary>
		/// シーンの新規追加用ID
		/// </summary>
		/// <returns></returns>
		private static int GetNextId()
		{
			// Pre-increment, so with _lastId at 11 the next id is 12. In the shown code it is
			// called only from AddScene while the semaphore is held.
			return ++_lastId;
		}
	}
}
