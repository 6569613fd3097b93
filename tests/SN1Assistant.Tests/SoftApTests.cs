using System.Text.RegularExpressions;
using DeviceControls;
using VirtualRouter.Wlan;
using VirtualRouter.Wlan.WinAPI;
using Xunit;

namespace SN1Assistant.Tests
{
    public class SoftApTests
    {
        [Fact]
        public void StationShowsItsPeerMacAddress()
        {
            WLAN_HOSTED_NETWORK_PEER_STATE state = new WLAN_HOSTED_NETWORK_PEER_STATE();
            state.PeerMacAddress = new DOT11_MAC_ADDRESS { one = 0x00, two = 0x1A, three = 0x2B, four = 0x3C, five = 0x4D, six = 0xFE };

            Assert.Equal("00:1A:2B:3C:4D:FE", new WlanStation(state).MacAddress);
        }

        [Fact]
        public void GeneratedSsidAndKeyFitTheHostedNetwork()
        {
            string ssid = SetUpSoftAP.getSoftApSSID();
            string key = SetUpSoftAP.getSoftApKey();

            // Model name (at most 19 characters), "_AP_" and two MAC bytes; "SSID" where the model
            // cannot be read (WMI is Windows-only).
            Assert.Matches(new Regex("^(.{0,19}_AP_([0-9A-F]{4})?|SSID)$"), ssid);
            Assert.Matches(new Regex("^[a-zA-Z0-9]{12}$"), key);
            Assert.NotEqual(key, SetUpSoftAP.getSoftApKey());
        }

        [Fact]
        public void StartSoftApReportsFalseWhenTheWlanServiceCannotBeReached()
        {
            // No wlanapi here: the virtual router host refuses the settings and the start fails
            // as a result, not as an exception.
            Assert.False(new SetUpSoftAP().StartSoftAp("SoftApTest", "abcdefgh1234"));
        }
    }
}
