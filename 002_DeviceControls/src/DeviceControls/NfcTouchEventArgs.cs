using System;

namespace DeviceControls
{
    /// <summary>
    /// ﾆｱｯﾁｲﾍﾞﾝﾄﾊﾝﾄﾞﾗでやり取りする情報
    /// </summary>
    public class NfcTouchEventArgs : EventArgs
    {
        string nfcInfo;

        public string NfcInfo{
            get
            {
                return nfcInfo;
            }
        }

        public NfcTouchEventArgs(string nfcInfo)
        {
            this.nfcInfo = nfcInfo;
        }
    }

    /// <summary>
    /// ｱﾌﾟﾘｹｰｼｮﾝﾘｽﾄ情報のイベントハンドラ
    /// </summary>
    public class ApInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Values stay as passed: an empty string or null here is kept as it is.
        /// </summary>
        private string _ssid;
        private string _key;
        private bool _isOneTime;
        private bool _isBaseUnit;
        private bool _isMeeting;
        private string _ipAddress;
        /// <summary>
        /// Identifies which link path produced the values; StartLinkNFC always sets ioLink, which
        /// later decides whether photo import uses the MAC or the IP address.
        /// </summary>
        private VmControls.LinkMode _mode;

        /// <summary>
        /// IpAddress is filled with an empty string when the info comes from an NFC link packet, so
        /// handlers must not rely on it being set for ioLink.
        /// </summary>
        public ApInfoEventArgs(string ssid, string key, bool isOneTime, bool isBaseUnit, bool isMeeting, string ipAddress, VmControls.LinkMode mode)
        {
            this._ssid = ssid;
            this._key = key;
            this._isOneTime = isOneTime;
            this._isBaseUnit = isBaseUnit;
            this._isMeeting = isMeeting;
            this._ipAddress = ipAddress;
            this._mode = mode;
        }

        public string Ssid
        {
            get
            {
                return _ssid;
            }
        }
        public string Key
        {
            get
            {
                return _key;
            }
        }
        public bool IsOneTime
        {
            get
            {
                return _isOneTime;
            }
        }
        public bool IsBaseUnit
        {
            get
            {
                return _isBaseUnit;
            }
        }
        public bool IsMeeting
        {
            get
            {
                return _isMeeting;
            }
        }
        public string IpAddress
        {
            get
            {
                return _ipAddress;
            }
        }
        public VmControls.LinkMode Mode
        {
            get
            {
                return _mode;
            }
        }

    }
    /// <summary>
    /// Carries the final message of a photo import run to the user interface.
    /// </summary>
    public class PhotoImportEndEventArgs : EventArgs
    {
        private string _message;

        public PhotoImportEndEventArgs(string msg)
        {
            this._message = msg;
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }
    }
    /// <summary>
    /// Error code and message are taken as given; no range is checked here.
    /// </summary>
    public class PhotoImportRecieveErrorEventArgs : EventArgs
    {
        private int _errorCode;
        private string _message;

        public PhotoImportRecieveErrorEventArgs(int errorCode, string msg)
        {
            this._errorCode = errorCode;
            this._message = msg;
        }

        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }
    }
    /// <summary>
    /// Codes -10 and -11 are raised by StartSoftAp around the Wi-Fi restart after the host network
    /// gave no IP address.
    /// </summary>
    public class SoftApErrorEventArgs : EventArgs
    {
        private int _errorCode;
        private string _message;

        public SoftApErrorEventArgs(int errorCode, string msg)
        {
            this._errorCode = errorCode;
            this._message = msg;
        }

        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }
    }
    public class MeetingErrorEventArgs : EventArgs
    {
        private int _errorCode;
        private string _message;

        public MeetingErrorEventArgs(int errorCode, string msg)
        {
            this._errorCode = errorCode;
            this._message = msg;
        }

        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }
    }
}
