using VirtualRouter.Wlan.WinAPI;

namespace VirtualRouter.Wlan
{
    /// <summary>
    /// ステーションクラス
    /// </summary>
    public class WlanStation
    {
        /// <summary>
        /// ステーションクラス生成<br/>
        /// クラス生成時にステーション情報を内部に保持する
        /// </summary>
        /// <param name="state">ステーション情報</param>
        public WlanStation(WLAN_HOSTED_NETWORK_PEER_STATE state)
        {
            // State is kept as given, and MacAddress has no field of its own: it is rebuilt from
            // State.PeerMacAddress on every read.
            State = state;
        }

        /// <summary>
        /// ステーション情報
        /// </summary>
        public WLAN_HOSTED_NETWORK_PEER_STATE State { get; set; }

        /// <summary>
        /// ステーションMACアドレス
        /// </summary>
        public string MacAddress { get { return WlanUtils.ConvertToString(State.PeerMacAddress); } }
    }
}
