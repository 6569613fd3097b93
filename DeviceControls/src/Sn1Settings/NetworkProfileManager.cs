/*
 * Keeps the network profiles in memory and applies a chosen profile to the device. The profiles
 * are loaded once from the NetworkProfiles store of Parameters, when the static singleton is
 * created. Adding and deleting write through to that store, keyed by profile ID. A single-slot
 * static semaphore serializes add, delete and the lookup-based apply methods. Applying a profile
 * runs the printer, proxy and (for wireless or wired LAN) IPv4/IPv6 address and DNS setters in
 * parallel on NetworkManager, then sets radio states through RadioManager according to the adapter
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Sn1Settings
{
    public class NetworkProfileManager
    {
        /// <summary>
        /// Returns null once Terminate has run; nothing recreates the instance, because the static
        /// initializer runs only once.
        /// </summary>
        public static NetworkProfileManager Instance { get { return _instance; } }

        /// <summary>
        /// Public mutable field, so callers can change the limit at runtime; it is read only by
        /// AddProfile.
        /// </summary>
        public int MAX_PROFILE_COUNT = 100;
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Static with a count of 1, so at most one guarded add, delete or apply runs at a time
        /// across the process.
        /// </summary>
        private static SemaphoreSlim _sem = new SemaphoreSlim(1);

        /// <summary>
        /// Holds at most one entry per NetworkProfileId; the constructor and ID replacement keep
        /// entries matched by ID.
        /// </summary>
        private List<VmControls.NetworkProfileData> _profiles = new List<VmControls.NetworkProfileData>();
        /// <summary>
        /// Cleared by Terminate; the guarded public methods then return false without touching the
        /// semaphore.
        /// </summary>
        private bool _isValid;

        // プロファイルが保存されているサブキーのパス
        private static string NetworkProfileSubKeyName = "NetworkProfiles";

        /// <summary>
        /// Runs once, from the static initializer of _instance; loading problems are repaired by
        /// deleting the bad stored entries rather than by throwing.
        /// </summary>
        private NetworkProfileManager()
        {
            _isValid = true;

            // プロファイルを読み込み
            if (Parameters.ExistFolder(NetworkProfileSubKeyName))
            {
                foreach (var profileId in Parameters.GetValueNames(NetworkProfileSubKeyName))
                {
                    // A value name of "" is skipped without loading or deleting anything.
                    if (profileId == "") continue;

                    // プロファイルを取得し、IDの一致しないものを排除
                    VmControls.NetworkProfileData profile;
                    Parameters.LoadObject(NetworkProfileSubKeyName, profileId, out profile);
                    // A stored entry that loads as null, or whose NetworkProfileId does not match
                    // its key, is removed from storage so that it is not read again on the next
                    // start.
                    if (null == profile)
                    {
                        // IDの名前でObject自体がnull状態ならば削除して終了
                        Parameters.DeleteObject(NetworkProfileSubKeyName, profileId);
                        continue;    //スキップ ：あまり任意であってほしくない
                    }
                    else if(profile.NetworkProfileId.ToString() != profileId)
                    {
                        //名前が登録IDと異なるプロファイルは削除して終了
                        Parameters.DeleteObject(NetworkProfileSubKeyName, profileId);
                        continue;    //スキップ ：あまり任意であってほしくない
                    }

                    // If two stored keys ever yield the same ID, the later one overwrites the
                    // earlier one at the same position.
                    int index = _profiles.FindIndex(s => s.NetworkProfileId == profile.NetworkProfileId);
                    if (0 <= index)
                    {
                        _profiles[index] = profile;
                    }
                    else
                    {
                        _profiles.Add(profile);
                    }
                    // Tracks the highest loaded ID so that GetNextId continues above it; loading
                    // IDs 1, 4 and 7 leaves _lastId at 7, and the next new profile gets 8.
                    _lastId = Math.Max(_lastId, profile.NetworkProfileId);
                }
            }

            // ソート
            _profiles.Sort((a, b) => a.NetworkProfileId - b.NetworkProfileId);
        }

        /// <summary>
        /// NetworkProfileManager の現在のインスタンスを廃棄する
        /// </summary>
        public static void Terminate()
        {
            // A second call returns here because _instance is already null.
            if (null == _instance || !_instance._isValid) return;
            _instance._isValid = false;
            _instance = null;
        }

        /// <summary>
        /// 格納されているプロファイルリストを取得するプロパティ
        /// </summary>
        public List<VmControls.NetworkProfileData> Profiles
        {
            // Returns the internal list itself, so callers that change it alter the manager's
            // state without saving anything to Parameters.
            get {return _profiles;}
        }

        /// <summary>
        /// 指定されたプロファイルを適応する
        /// </summary>
        /// <param name="profileName">適応したいプロファイル名</param>
        /// <returns>true:成功</returns>
        public async Task<bool> ApplyProfile(string profileName)
        {
            // Matches by name; if several profiles share the name, List.Find picks the first in
            // list order.
            Predicate<VmControls.NetworkProfileData>  match = (s) => s.NetworkProfileName == profileName;

            if (!_isValid) return false;
            await _sem.WaitAsync();
            try
            {
                var profile = _profiles.Find(match);
                if (null == profile) return false;
                // Calls the profile overload, which does not take the semaphore, so holding it
                // here cannot deadlock; the inner result is discarded and true is returned once
                // the profile exists.
                await ApplyProfile(profile);
                return true;
            }
            finally
            {
                _sem.Release();
            }
        }

        /// <summary>
        /// 指定されたプロファイルを適応する
        /// </summary>
        /// <param name="profileId">適応したいプロファイルID</param>
        /// <returns>true:成功</returns>
        public async Task<bool> ApplyProfile(int profileId)
        {
            Predicate<VmControls.NetworkProfileData> match = (s) => s.NetworkProfileId == profileId;

            if (!_isValid) return false;
            await _sem.WaitAsync();
            try
            {
                var profile = _profiles.Find(match);
                if (null == profile) return false;
                // Unlike the name overload, passes the inner result through.
                return await ApplyProfile(profile);
            }
            finally
            {
                _sem.Release();
            }
        }

        /// <summary>
        /// Applies the profile on a worker thread once no other apply holds the semaphore. The
        /// caller does not wait for it.
        /// </summary>
        public Task<bool> ApplyProfileLater(VmControls.NetworkProfileData profile)
        {
            // Returns at once; the validity check and the wait on the semaphore both happen on a
            // thread-pool thread, so the apply is queued behind any add, delete or apply in
            // progress.
            return Task.Run(async () =>
            {
                if (!_isValid) return false;
                await _sem.WaitAsync();
                try
                {
                    return await ApplyProfile(profile);
                }
                finally
                {
                    _sem.Release();
                }
            });
        }

        /// <summary>
        /// プリンタ設定を行います
        /// </summary>
        /// <param name="profile">設定対象のプロファイル</param>
        public void ApplyPrinter(VmControls.NetworkProfileData profile)
        {
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyPrinter start ");
            // プリンタのチェック
            List<string> printerList;
            // The default printer is set only if the printer list could be read with a status at
            // or above Success; the configured name is not checked against that list.
            if ((NetworkManager.Instance.GetPrinters(out printerList) >= NetworkManager.Status.Success) && printerList != null)
            {
                string printer = profile.DefaultPrinterName;
                if (!string.IsNullOrEmpty(printer))
                {
                    NetworkManager.Instance.SetDefaultPrinter(printer);
                }
            }
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyPrinter end ");

        }
        /// <summary>
        /// プロクシ設定を行います
        /// </summary>
        /// <param name="profile">設定対象のプロファイル</param>
        public void ApplyProxy(VmControls.NetworkProfileData profile)
        {
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProxy start ");
            // Auto-detection and the auto-config flag are always written; the script address is
            // written only when it is enabled, so a disabled profile leaves the previous script in
            // place.
            NetworkManager.Instance.ProxyAutoDetection = profile.LanAutoSetting;
            NetworkManager.Instance.ProxyConfigEnable = profile.LanAutoUse;
            if (profile.LanAutoUse)
            {
                NetworkManager.Instance.ProxyConfigScript = profile.LanAutoAddr;
            }

            NetworkManager.Instance.ProxyEnable = profile.ProxyUse;
            if (profile.ProxyUse)
            {
                var match = new System.Text.RegularExpressions.Regex("(https?://)?([^:/]*)(:\\d*)?/?").Match(
                    profile.ProxyAddr);
                if (match.Success)
                {
                    if (3 < match.Groups.Count)
                    {
                        string url = match.Groups[1].Value;
                        if (string.IsNullOrEmpty(url))
                        {
                            url = "http://";
                        }
                        url += match.Groups[2].Value;
                        string port = profile.ProxyPort;
                        if (string.IsNullOrEmpty(port))
                        {
                            port = match.Groups[3].Value.TrimStart(new char[] { ':' });
                        }
                        if (!string.IsNullOrEmpty(port))
                        {
                            url += ":" + port;
                        }

                        NetworkManager.Instance.ProxyServer = url;
                    }
                }
                // The bypass list and the local-bypass flag are written only when the proxy is in
                // use.
                NetworkManager.Instance.ProxyOverride = profile.ProxyNoUse;
                NetworkManager.Instance.ProxyOverrideLocal = profile.LocalWithoutProxy;
            }
            // Sent for every call, even when only the auto-config settings changed.
            NetworkManager.Instance.NotifyProxyChange();
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProxy end ");
        }

        public void ApplyIPv4Address( VmControls.NetworkProfileData profile, NetworkManager.NetworkType networkType )
        {
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv4Address start ");
            // Forwards the automatic flag with the first address, subnet and gateway; the meaning
            // of each value is left to SetIPv4Address.
            NetworkManager.Instance.SetIPv4Address(networkType,
                                            profile.Ipv4AddrAuto,
                                            profile.Ipv4Addr1,
                                            profile.Ipv4SubnetAddr1,
                                            profile.Ipv4GwAddr1);
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv4Address end ");
        }

        public void ApplyIPv4Dns( VmControls.NetworkProfileData profile, NetworkManager.NetworkType networkType )
        {
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv4Dns start ");
                // Same pattern for the IPv4 DNS servers: automatic flag, preferred server,
                // alternate server.
                NetworkManager.Instance.SetIPv4DnsServers(networkType,
                                                    profile.DnsServerAuto,
                                                    profile.PreferredDnsServer,
                                                    profile.AlternateDnsServer);
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv4Dns end ");
        }

        public void ApplyIPv6Address(VmControls.NetworkProfileData profile, NetworkManager.NetworkType networkType)
        {
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv6Address start ");
            // IPv6 counterpart of ApplyIPv4Address, passing a single address, subnet and gateway.
            NetworkManager.Instance.SetIPv6Address(networkType,
                                            profile.Ipv6AddrAuto,
                                            profile.Ipv6Addr,
                                            profile.Ipv6SubnetAddr,
                                            profile.Ipv6GwAddr);
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv6Address end ");
        }

        public void ApplyIPv6Dns(VmControls.NetworkProfileData profile, NetworkManager.NetworkType networkType)
        {
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv6Dns start ");
            // IPv6 counterpart of ApplyIPv4Dns.
            NetworkManager.Instance.SetIPv6DnsServers(networkType,
                                                profile.Ipv6DnsServerAuto,
                                                profile.Ipv6PreferredDnsServer,
                                                profile.Ipv6AlternateDnsServer);
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyIPv6Dns end ");
        }

        /// <summary>
        /// 指定されたプロファイルを適応する
        /// </summary>
        /// <param name="profile">適応したいプロファイル</param>
        /// <returns>true:成功</returns>
        public async Task<bool> ApplyProfile(VmControls.NetworkProfileData profile)
        {
            // Takes no semaphore and does not check _isValid; callers that need serializing go
            // through the ID, name or Later overloads.
            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProfile started");
            // The quick-setting view model is updated before any setting is applied, so it shows
            // the new name even if later steps fail.
            var name = profile.NetworkProfileName;

            // 下三段の設定画面でプロファイル名が表示されるようにするため
            VmControls.QuickSettingViewModel.Instance.NetworkProfileSetting = name;

            var tasks = new List<Task>();
            bool restartIcs = false;

            // ネットワークタイプ IPアドレス
            NetworkManager.NetworkType networkType;
            // Adapter type 1 maps to WLAN and 2 to ETHERNET; 3, 4 and any other value map to LTE,
            // and for LTE no IP or DNS tasks are started.
            switch (profile.AdapterTypeId)
            {
                case 1:
                    networkType = NetworkManager.NetworkType.WLAN;
                    break;
                case 2:
                    networkType = NetworkManager.NetworkType.ETHERNET;
                    break;
                case 4:
                default:
                    networkType = NetworkManager.NetworkType.LTE;
                    break;
            }

            // When IP settings are off, no printer, proxy, address or DNS task runs, and only the
            // radio switch below takes effect.
            if (profile.IsIpSettingUse)
            {
                tasks.Add(Task.Factory.StartNew(() => ApplyPrinter(profile)));
                tasks.Add(Task.Factory.StartNew(() => ApplyProxy(profile)));

                if (networkType == NetworkManager.NetworkType.WLAN || networkType == NetworkManager.NetworkType.ETHERNET)
                {
                    // Marks that local-network IP settings changed, so the IP-setting notification
                    // is sent after the tasks finish.
                    restartIcs = true;

                    tasks.Add(Task.Factory.StartNew(() => ApplyIPv4Dns(profile, networkType)));
                    tasks.Add(Task.Factory.StartNew(() => ApplyIPv6Dns(profile, networkType)));
                    tasks.Add(Task.Factory.StartNew(() => ApplyIPv6Address(profile, networkType)));
                    tasks.Add(Task.Factory.StartNew(() => ApplyIPv4Address(profile, networkType)));
                }
            }

            // SCGの状態を適用されたネットワークプロファイルの状態に更新する
            try
            {
                logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " Task wait start");
                // The six setters run at the same time on pool threads, so the order in which they
                // reach NetworkManager is not fixed.
                await Task.WhenAll(tasks);
                logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " Task wait end");
            }
            catch 
            {
                // Any failure in the parallel setters is logged here and swallowed; the method
                // still goes on to switch radios and returns true.
                logger.Debug("Exception が発生しました。");
            }

            if (restartIcs)
            {
                // ローカルネットワークのIP設定を通知
                Thread th = new Thread(NetworkManager.Instance.NotifyIPSettingChange);
                // Runs on its own thread and is not awaited, so the radio switch below can start
                // before the notification finishes.
                th.Start();
            }

            logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProfile start (TYPE)");
            // Switches on the raw AdapterTypeId rather than on networkType, so types 3 and 4,
            // which share LTE above, take different paths here.
            switch (profile.AdapterTypeId)
            {
                // Wireless LAN sets WlanState to 0 and WwanState to 1, the reverse of the
                // custom-LTE case.
                case 1:
                    // 無線LANが選択された場合
                    await Task.Run(() => {
                        RadioManager.Instance.WlanState = 0;  // SIMなしモードでLTE無線がオフにする
                        RadioManager.Instance.WwanState = 1;
                    });
                    // The SSID is selected only when the profile has a non-empty one; otherwise
                    // the current selection is kept.
                    if (profile.SsidName != null && profile.SsidName != "")
                    {
                        NetworkManager.Instance.SelectedSsid = profile.SsidName;
                    }
                    logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProfile finished (WiFi/Ether)");
                    return true;
                case 2:
                    // 有線LANが選択された場合
                    await Task.Run(() => {
                        RadioManager.Instance.WlanState = 1;
                        RadioManager.Instance.WwanState = 1;
                    });
                    logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProfile finished (WiFi/Ether)");
                    return true;
                case 3:
                    // 4GLTEが選択された場合
                    await Task.Run(() => RadioManager.Instance.WlanState = 1);
                    // If WwanState is already 1, it is simply set to 0. Otherwise it is toggled 1
                    // then 0 with a delay, but only when the current LTE is not the default one;
                    // if it is already the default, neither branch runs.
                    if (RadioManager.Instance.WwanState == 1)
                    {
                        await Task.Run(() => RadioManager.Instance.WwanState = 0);
                    }
                    else if (!NetworkManager.Instance.IsDefaultLte())
                    {
                        /* 
                        無線のオフ・オン反映までの待ち時間
                        10000ms以下の場合、すでにカスタムLTEでLTE通信が入っている状態でカスタムLTEを入れると
                        カスタムLTEを入れても通信が途切れない事象が発生するため上記ケースで影響がない
                        範囲の値を入れている。
                        */
                        await Task.Run(async () => {
                            RadioManager.Instance.WwanState = 1;
                            await Task.Delay(10000);// SetCustomLte前の待ち
                            RadioManager.Instance.WwanState = 0;
                        });
                    }

                    // Awaited on every LTE path, so this case returns only after NetworkManager
                    // reports the default LTE as stable.
                    await NetworkManager.Instance.WaitForDefaultLteToStabilize();

                    logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + " ApplyProfile finished (LTE)");
                    return true;
                case 4:
                    // カスタムLTEが選択された場合
                    await Task.Run(() => {
                        RadioManager.Instance.WlanState = 1;  // SIMなしモードで無線LANをオフにする
                        RadioManager.Instance.WwanState = 0;
                    });
                    // SetCustomLte is called only when APN, user name and password are all
                    // non-empty and the protocol type is 1 to 4. Otherwise the radios are still
                    // switched and the method returns true.
                    if (profile.MobileBroadbandAPNName != null && profile.MobileBroadbandAPNName != "" &&
                        profile.MobileBroadbandUserName != null && profile.MobileBroadbandUserName != "" &&
                        profile.MobileBroadbandPassName != null && profile.MobileBroadbandPassName != "" &&
                        0 < profile.MobileBroadbandProtocolTypeId && profile.MobileBroadbandProtocolTypeId < 5)
                    {
                        await NetworkManager.Instance.SetCustomLte(
                            profile.MobileBroadbandAPNName,
                            profile.MobileBroadbandUserName,
                            profile.MobileBroadbandPassName,
                            profile.MobileBroadbandProtocolTypeId);
                    }
                    logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + "ApplyProfile finished (カスタムLTE)");

                    return true;
                // Any other adapter type changes no radio state.
                default:
                    logger.Debug("" + DateTime.Now.ToString("HH:mm:ss.fff") + "ApplyProfile finished (Other)");
                    return true;
            }
        }

        /// <summary>
        /// プロファイルを追加
        /// </summary>
        /// <param name="profile">追加したいプロファイル</param>
        /// <returns>true:成功</returns>
        public bool AddProfile(VmControls.NetworkProfileData profile)
        {
            // The check happens before the wait, so a Terminate that occurs while waiting does not
            // stop the add.
            if( !_isValid ) return false;
            // Blocks the calling thread, unlike the awaiting apply methods; calling this while
            // already holding the semaphore would block forever.
            _sem.Wait();
            try
            {
                var profileId = profile.NetworkProfileId;
                // A negative ID marks a profile not yet stored. It gets the next ID above _lastId,
                // skipping any ID already in the list, and the chosen ID is written back into the
                // object.
                if (profileId < 0)
                {
                    // リストに登録されていないプロファイル
                    do
                    {
                        profileId = GetNextId();
                    } while (_profiles.Exists(s =>s.NetworkProfileId == profileId));
                    profile.NetworkProfileId = profileId;
                    _profiles.Add(profile);
                }
                else
                {
                    // リストに登録されているプロファイル
                    int index = _profiles.FindIndex(s => s.NetworkProfileId == profileId);
                    if (0 <= index)
                    {
                        // 異なるオブジェクトで同じIDをもつプロファイルがリストに登録されていた場合は上書き
                        if (profile != _profiles[index])
                        {
                            // Replaces a different object with the same ID at the same index; the
                            // same object already in the list is left in place but is still saved
                            // below.
                            _profiles.RemoveAt(index);
                            _profiles.Insert(index, profile);
                        }
                    }
                    else
                    {
                        // 登録されていないプロファイルのIDが指定されたが、容量に空きがない場合失敗
                        if (MAX_PROFILE_COUNT <= _profiles.Count) return false;
                        // Appended at the end, so its position can break ID order. The capacity
                        // check above applies only to this branch. The profile is then saved under
                        // its ID string, the key the constructor expects.
                        _profiles.Add(profile);
                        // Keeps generated IDs above explicitly supplied ones: adding ID 20 when
                        // _lastId is 8 makes the next generated ID 21.
                        _lastId = Math.Max(_lastId, profile.NetworkProfileId);
                    }
                }

                // プロファイルを保存
                Parameters.SaveObject(NetworkProfileSubKeyName, profile.NetworkProfileId.ToString(), profile);

                return true;
            }
            finally
            {
                _sem.Release();
            }
        }

        /// <summary>
        /// プロファイルを削除
        /// </summary>
        /// <param name="profileId">削除したいプロファイル名</param>
        /// <returns>true:成功</returns>
        public bool DeleteProfile(int profileId)
        {
            // Returns false without any storage call when the ID is not in the list.
            Predicate<VmControls.NetworkProfileData> match = (s) => s.NetworkProfileId == profileId;

            if (!_isValid) return false;
            _sem.Wait();
            try
            {
                var index = _profiles.FindIndex(match);
                if (index < 0) return false;
                // Storage is cleared before the list entry is removed; if the storage call throws,
                // the profile stays in the list.
                Parameters.DeleteObject(NetworkProfileSubKeyName, profileId.ToString());
                _profiles.RemoveAt(index);
            }
            finally
            {
                // SceneManager is told about the removal only after the semaphore is released, and
                // only when a profile was actually removed.
                _sem.Release();
            }

            // このプロファイルIDは使われなくなりました通知
            SceneManager.Instance.DeleteNetworkProfile(profileId);
            return true;
        }

        /// <summary>
        /// プロファイルSSIDからシーンタイプの配列を返す
        /// </summary>
        /// <param name="ssid">シーンタイプリストを作成したい無線LANのSSID./param>
        public List<string> GetSceneTypes(string ssid)
        {
            // A null or empty SSID returns an empty list without reading profiles.
            var types = new List<string>();
            // The scene type list is fetched on every call, even when the SSID is empty.
            var sceneTypes = DeviceControls.StartupApi.GetSceneTypeList();

            // WiFiにプロファイルが紐付いてあるかどうかを確認
            if (!string.IsNullOrEmpty(ssid))
            {
                // SSIDが一緒のものはリストをスキップし登録しないようにする
                var profiles = _profiles.FindAll(x => x.SsidName == ssid);
                foreach (var profile in profiles)
                {
                    // Profiles store SceneTypeId as a string, so the lookup compares it with the
                    // scene type's ID in string form.
                    var data = sceneTypes.Find(x => x.SceneTypeId.ToString() == profile.SceneTypeId);
                    if (null == data) continue;    // no scene type chosen for the profile

                    var sceneTypeName = data.SceneTypeName;
                    // Duplicate names are dropped and first-seen order is kept; two profiles on
                    // the same SSID and scene type give one entry.
                    if (types.IndexOf(sceneTypeName) < 0)
                    {
                        types.Add(sceneTypeName);
                    }
                }
            }
            return types;
        }

        /// <summary>
        /// Static field initializers run in text order, so this runs before _instance below; if the
        /// order were swapped, the 0 here would overwrite the maximum the constructor computed.
        /// </summary>
        private static int _lastId = 0;
        /// <summary>
        /// Not thread-safe on its own; it is called only from AddProfile while the semaphore is
        /// held.
        /// </summary>
        private static int GetNextId()
        {
            return ++_lastId;
        }
        /// <summary>
        /// Declared after every other static field the constructor uses (_sem, logger, the subkey
        /// name, _lastId), so those are already set when the constructor runs.
        /// </summary>
        private static NetworkProfileManager _instance = new NetworkProfileManager();
    }
}
