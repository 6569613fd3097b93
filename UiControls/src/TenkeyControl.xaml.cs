/*
 * Holds the state of a WPF keypad control: a link to an ImeAssistControl, a base URI for image
 * assets, a Windows Forms timer and a DispatcherTimer, string-keyed dictionaries of string
 * sequences, toggle flags, indexes and the current flick direction. It also imports two user32
 * functions that together can find which window lies under the mouse cursor.
 */
using log4net;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows.Automation;
using System.Threading;
using Point = System.Windows.Point;

namespace UiControls
{
    /// <summary>
    ///     IMEASSISTŒ`Ž®‚Ìƒ^ƒ044Šm’èˆ—
    /// </summary>
    public partial class TenkeyControl : UserControl
    {
        /// <summary>
        /// Public auto-property with a setter, so the owning code assigns the ImeAssistControl;
        /// nothing in this declaration sets it, so it is null until assigned.
        /// </summary>
        public ImeAssistControl ime { get; set; }
        /// <summary>
        /// WPF pack URI naming the Image/ImeAssist folder inside a referenced assembly called
        /// Assets; it ends with a slash so a file name can be appended directly.
        /// </summary>
        private const string ASSET_PATH = "pack://application:,,,/Assets;component/Image/ImeAssist/";
        #region „Ž®“ü—Í‚É•K—v‚È˜AÒÏ”

        /// <summary>
        /// œÝÀ×(œÝÒ¼À¬š“V®³×¸ÀÝÄ‚ã‚Ì²¯¸À²ÙÀžüÝº²ÙÀ‚ð•[üÌÞÃÞÚ·½‚ßüÝºÃÞÞ±–¼)
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// œÝÀ×‚µ‚½‚Æ‚«‚ÉÛ°ÀÝ‚³‚ê‚é‚©‚Ç‚¤‚©‚Ì‚Ìté”»’èŽž‚É—p‚¢‚éj
        /// </summary>
        private bool repeatInApp;

        /// <summary>
        /// œÝÀ×Š±–è“–‚Ä‚Ì‚½‚ß‚Ìî•ñ
        /// </summary>
        private Dictionary<string, IEnumerable<string>> clickDict;

        /// <summary>
        /// Žwº­¸ÀÝ‚Æ‚«‚ÌŠ±–è“–‚Ä¢\Ž¦î•ñ
        /// </summary>
        private Dictionary<string, IEnumerable<string>> flickDict;

        #endregion

        #region œÝÀ×—p“à•””z—ñ

        /// <summary>
        /// ì¸ÃŞÙÀ”»’è—p
        ///	// œÝÀ×´³(„Ä~àõâõˆõœõìõ÷õõ) ŠÇ—                               
		/// </summary>
        private bool allowClickToggle = false;

        /// <summary>
        /// ì¸ÃŞÙÀ”»’è—p
        /// </summary>
        private bool allowClickReverseToggle = false;

        /// <summary>
        //  ‚ð‚Í‚È‚·‚Æ‚«‘O‚ÌÎÀÝ
        /// </summary>
        private string prevClickButtonName = String.Empty;

        /// <summary>
        /// Starts at CENTER, so the control begins with no flick direction until one is recorded.
        /// </summary>
        private FlickControl.DIRECTION currentFlickDirection = FlickControl.DIRECTION.CENTER;

        /// <summary>
        /// Žwº‚ÌœÝÀ×‚Q‰ñ–Ú·×‚±‚Æž—p(œÝÀ©œÝÀ)
        //  ”z—ñ‚ÌµÝÃÞ½
        //  œÝÀ×D--â--¨--âæ “r’†‚ÌˆÚ“®‚É—p‚¢‚é
        /// </summary>
        private List<string> toggleDict;

        /// <summary>
	    //		ŒðŠ·î•ñ‚ÌùÄÎÝÃÞ½‚ ‚é‚¢‚Í¼Øº³Žw‚·±½Ä’l
        /// </summary>
        private int currentDictIndex;

        /// <summary>
        // üŽÐÌŽíØº×³(ÊÝ¼À¬šé¾¸Ä°)‚É‚æ‚Á‚Ä”z—ñ‚ð•Ï‚¦‚é
		/// </summary>
        private DirectT10ChangeType currentDirectDictType = DirectT10ChangeType.NONE;

        /// <summary>
	    //		¸À³Ù‚ÌŽí•Ê
        /// </summary>
        private SeionDakuonType seionType = SeionDakuonType.UNKNOWN;

        /// <summary>
        // ¸À³Ù‚ÌùÄÎÝÃÞ½
		/// </summary>
        private int seionIndex;

        /// <summary>
	    //		”»’èŽž‚É–ß‚è’l‚Æ‚µ‚Ä—p‚¢‚é¸À³Ù‚ÌîÊß½Ä
        /// </summary>
        private List<string> seionList;

        /// <summary>
	    //		¸À³Ù‚Ì“à—e
        /// </summary>
        private Dictionary<string, IEnumerable<string>> seionDict;

        /// <summary>
	    //		œÝÀ×‚ÌœÝÀ×Ží•Ê‚ð•Ô‚·
        /// </summary>
        private Dictionary<string, SeionDakuonType> henkanDict;

        /// <summary>
        // Óà°ÃÞ
		/// </summary>
        Button prevTouchButton = null;

        /// <summary>
        // Óà°ÃÞ(²¯¸À²ÙÀ¶°Ûí×ÑÓà°ÃÞ)
		/// </summary>
        DispatcherTimer dispatcherTimer;
        #endregion ===========================================

        #region ²¯¸À²ÙÀ‘€ì‚É•K—v‚ÈID(¸²½¬Þ¿Ù)
        /// <summary>
        /// Win32 WindowFromPoint takes screen coordinates by value and returns the handle of the
        /// window there, or IntPtr.Zero if there is none; the POINT struct must match the native
        /// layout of two 32-bit integers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPoint(POINT Point);
        /// <summary>
        /// Win32 GetCursorPos writes the cursor position in screen coordinates and returns false on
        /// failure, when lpPoint should not be used.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern bool GetCursorPos(out POINT lpPoint);
        #endregion
    }
}
