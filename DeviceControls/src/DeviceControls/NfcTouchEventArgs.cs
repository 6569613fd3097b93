/*
 * Event argument types that carry data out of SmartphoneDirect to its subscribers: the raw string
 * from an NFC touch, the access point details parsed from a link packet, and the message or
 * numeric code of photo import, soft AP, meeting and link screen failures. Each type takes its
 * values once in the constructor and exposes them through read-only properties, so one handler
 * cannot change what another handler of the same event sees. The error types keep the code as a
 * plain int, so a value outside their nested enums still passes through unchanged.
 */
using System;

namespace DeviceControls
{
    /// <summary>
    /// ﾆｱｯﾁｲﾍﾞﾝﾄﾊﾝﾄﾞﾗでやり取りする情報
    /// </summary>
    public class NfcTouchEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor; holds the NFC payload string exactly as
        /// SmartphoneDirect.NFCReveivedMessage receives it, with no parsing.
        /// </summary>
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
        /// In StartLinkNFC these come from SoftAPRecord.Id and SoftAPRecord.Key of the parsed link
        /// packet.
        /// </summary>
        private string _ssid;
        private string _key;
        /// <summary>
        /// True only when the parsed record's OneTimeMode equals 1; any other value maps to false
        /// before it reaches this field.
        /// </summary>
        private bool _isOneTime;
        /// <summary>
        /// _isBaseUnit and _isMeeting are copied unchanged from SoftAPRecord.Master and
        /// SoftAPRecord.Meeting.
        /// </summary>
        private bool _isBaseUnit;
        private bool _isMeeting;
        private string _ipAddress;
        /// <summary>
        /// Identifies which link path produced the values; StartLinkNFC always sets NFC, which
        /// later decides whether photo import uses the MAC or the IP address.
        /// </summary>
        private VmControls.LinkMode _mode;

        /// <summary>
        /// IpAddress is filled with an empty string when the info comes from an NFC link packet, so
        /// handlers must not rely on it being set for NFC.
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
    /// Carries only a message; SmartphoneDirect.SD_OnRaisePhotoImportEndEvent logs it and then
    /// passes the same instance on to PhotoImportEndEvent.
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
    /// Pairs a numeric code with a message. The code is exposed as an int, so a handler must cast a
    /// PhotoImportRecieveErrorEventType value to int to compare with it.
    /// </summary>
    public class PhotoImportRecieveErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The codes PhotoImportManager raises: 102xx Wi-Fi errors, 202xx unexpected replies,
        /// 2030x the save folders (pictures, videos, music, documents).
        /// </summary>
        public enum PhotoImportRecieveErrorEventType
        {
            CONNECT_ERROR = 10200,
            COMMND_RECIVE_ERROR1 = 10201,
            COMMND_RECIVE_ERROR2 = 10202,
            COMMND_RECIVE_ERROR3 = 10203,
            CONNECT_UNEXPECTED_ERROR = 20200,
            COMMND_RECIVE_UNEXPECTED_ERROR1 = 20201,
            COMMND_RECIVE_UNEXPECTED_ERROR2 = 20202,
            COMMND_RECIVE_ERROR1_SSD = 20301,
            COMMND_RECIVE_ERROR2_SSD = 20302,
            COMMND_RECIVE_ERROR3_SSD = 20303,
            COMMND_RECIVE_ERROR4_SSD = 20304
        }

        /// <summary>
        /// Stored as int; callers pass an enum value cast to int, and a number outside the enum is
        /// kept as it is.
        /// </summary>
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
    /// No enum goes with this type. SmartphoneDirect.StartSoftAp raises it with -10 before it
    /// restarts Wi-Fi and with -11 afterwards, so the pair marks the start and end of the restart.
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
    /// <summary>
    /// Raised through SmartphoneDirect.SD_OnRaiseMeetingErrorEvent, which logs the code and message
    /// before it forwards the same instance.
    /// </summary>
    public class MeetingErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The codes raised for a meeting: 1xx00 by the soft AP of the base unit (SetUpSoftAP),
        /// 2xx00 by the link to the phone (HttpConnection).
        /// </summary>
        public enum MeetingErrorEventType
        {
            SERVER_START_MEETING_ERROR = 10100,
            SERVER_CONNECT_ERROR = 10200,
            SERVER_UNEXPECTED_ERROR = 10300,
            CLIENT_START_MEETING_ERROR = 20100,
            CLIENT_CONNECT_ERROR = 20200,
            CLIENT_UNEXPECTED_ERROR = 20300,
            CLIENT_SOFTAP_ERROR = 20400
        }

        /// <summary>
        /// Holds a MeetingErrorEventType value cast to int, or any other int the caller passes.
        /// </summary>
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

    /// <summary>
    /// An error of the link screen, shown to the user by its ConnectErrorEventType code.
    /// </summary>
    public class ConnectErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The members have no explicit values, so they are numbered from 0 in declaration order.
        /// START_WIFI_ERROR is 0, START_SOFTAP_ERROR is 15 and UNEXPECTED_CONNECT_ERROR is 18.
        /// Inserting or reordering members shifts every later code, and so changes which error the
        /// user is shown.
        /// </summary>
        public enum ConnectErrorEventType
        {
            START_WIFI_ERROR,
            START_NFC_RECIVE_ERROR,
            START_MEETING_ERROR,
            START_QUIKC_AGENT_INSTALL_ERROR,
            START_MEETING_APCONNECT_ERROR,
            START_PHOTE_WIFI_ERROR,
            START_PHOTO_NFC_RECIVE_ERROR,
            START_PHOTE_ERROR,
            START_CONNECT_APCONNECT_ERROR,
            START_PHOTO_FOLDER_ERROR1,
            START_PHOTO_FOLDER_ERROR2,
            START_PHOTO_FOLDER_ERROR3,
            START_PHOTO_FOLDER_ERROR4,
            START_NFC_LINK_START_MEETING_ERROR,
            START_NFC_LINK_START_PHOTO_ERROR,
            START_SOFTAP_ERROR,
            SOFTAP_START_MEETING_ERROR,
            UNEXPECTED_START_MEETING_ERROR,
            UNEXPECTED_CONNECT_ERROR
        }

        /// <summary>
        /// Unlike the other error types, the codes here are small indexes into the implicit enum
        /// above; START_PHOTO_FOLDER_ERROR1, for example, arrives as 9.
        /// </summary>
        private int _errorCode;
        private string _message;

        public ConnectErrorEventArgs(int errorCode, string msg)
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
