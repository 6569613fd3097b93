using log4net;
using Message;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using UiResources;
using System.Windows.Threading;
using System.Windows.Automation;
using Message.Notification;
using UiControls.VirtualKeyboard;
using IAWinFX.VirtualKeyboard;
using System.Threading;
using Point = System.Windows.Point;
using UiControls.Manager;
using Assets = Message.Assets;

namespace UiControls
{
    /// <summary>
    ///     IMEASSISTŒ`Ž®‚Ìƒ^ƒ044Šm’èˆ—
    /// </summary>
    public partial class TenkeyControl : UserControl
    {
        /// <summary>
        /// The ImeAssistControl this pad works with. Any code that uses it must cope with null,
        /// since no value is set here and the setter is public.
        /// </summary>
        public ImeAssistControl ime { get; set; }
        /// <summary>
        /// A WPF pack URI prefix into the Assets assembly. An image file name is appended to it, so
        /// it has to keep its trailing slash.
        /// </summary>
        private const string ASSET_PATH = "pack://application:,,,/Assets;component/Image/ImeAssist/";
        /// <summary>
        /// frÞ¶´³
        /// </summary>
        private readonly TenkeyImageClass tenkeyBindClass = new TenkeyImageClass();
        #region „Ž®“ü—Í‚É•K—v‚È˜AÒÏ”

        /// <summary>
        /// œÝÀ×(œÝÒ¼À¬š“V®³×¸ÀÝÄ‚ã‚Ì²¯¸À²ÙÀžüÝº²ÙÀ‚ð•[üÌÞÃÞÚ·½‚ßüÝºÃÞÞ±–¼)
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// ’ÊíŽž‚É•\Ž¦‚·‚éŒó•â
        /// @'ƒf?`?`è'‚Ì8Œó•i“™‚ÌŒó•â—p‚ª”z—ñ‚É“ü‚Á‚Ä‚¢‚é‚½‚ßAŒó•‰¡•À—ñŠb‚Ì×²½‚ª¼À²‰æ–Ê¬³‚Ì‚Æ‚«“Á•Ê‚È‚Ì‚ÅA‚Æ‚è‚ ‚¦‚¸Œó•â3‚ÌÝÄ‚ð×²½ ‚Í‚O
        /// @80 Œó•â’ö‚Ì“Á•Êˆ—‚ÌÝÄÀÝÃŞ¼®Ý(369)—p‚Ì”z—ñ(Œó•Œó•â§Œä´Ù­‚É“n‚·ÒÏ”‚É‘ã“ü‚·‚é‚Ì‚ÅŠÇ—‚·‚é‚Ì‚Ì‚‚è)
        /// </summary>
        private Dictionary<string, int[]> DICT_DIRECT_CAND_LAYOUT_WIDTH;

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×ŽwÊ)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_HIRA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×ŽwÊ)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_HIRA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ê¹¹°²Äì¼À)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_ZEN_KATA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ê¹¹°²Äì¼À)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_KATA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒê³§Œä,·×³ÌÝÄì¼À)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_KATA_DIRECT = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒê³§Œä,·×³ÌÝÄìp”ŽšŠÇ—)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_KATA_ROMA_DIRECT = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒêŠÇ—,·×³ÌÝÄì¼À)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_KATA_EDIT = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒê³§Œä,·×³ÌÝÄì¼À)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_KATA_DIRECT = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒêŠÇ—,·×³ÌÝÄì¼À)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_KATA_EDIT = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒê)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_EI = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// The half-width letter table used for flicks, keyed by button name like its click
        /// counterpart. Click and flick tables for one input mode need the same keys, because one
        /// button name is looked up in both.
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_EI = new Dictionary<string, IEnumerable<string>>();
        /// <summary>
        ///ê¹¹°²Ä”pŒê 		
		/// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_ZEN_EI = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// The full-width letter table used for flicks. It is paired with DICT_CLICK_ZEN_EI for the
        /// same keys.
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_EI = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// A second full-width letter flick table, kept apart from DICT_FLICK_ZEN_EI. The T10
        /// suffix is left as it stands.
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_EI_T10 = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ê¹¹°²Ä”Žš)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_ZEN_SU;

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ê¹¹°²Ä”Žš)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_SU;

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒê”Žš)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_SU;

        /// <summary>
        /// ­¸ÀÝ‚Æ‚«‚ÌœÝÀ×(ÊÝÎÝÀ”pŒê”Žš)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_SU;

        /// <summary>
        /// Maps a button name to its slot index on the pad. It is empty until it is filled, so a
        /// lookup with a name that was never added throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> BUTTON_PLACE_INDEX = new Dictionary<string, int>();

        /// <summary>
        /// ¸À³Ù(ÐËººÙÄÐÊÝÝ¼À¬š´³)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_SEION_HIRA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ¸À³Ù(ê¹¹°²Ä¼À¬š´³)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_SEION_ZEN_KATA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ¸À³Ù(ÊÝÎÝÀ”pŒê¼À¬š´³)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_SEION_HAN_KATA = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ¸À³Ù(ê¹¹°²Ä”pŒê 	)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_SEION_ZEN_EI = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ¸À³Ù(ÊÝÎÝÀ”pŒê)
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_SEION_HAN_EI = new Dictionary<string, IEnumerable<string>>();

        /// <summary>
        /// ¸À³Ù(	žÝÌ×³ÀŽí•Ê)
        /// </summary>
        private Dictionary<string, SeionDakuonType> DICT_SEIONDAKUON_JP_TYPE = new Dictionary<string, SeionDakuonType>();

        /// <summary>
        /// ¸À³Ù(	žÝÌ×³ÀŽí•Ê)
        /// </summary>
        private Dictionary<string, SeionDakuonType> DICT_SEIONDAKUON_EI_TYPE = new Dictionary<string, SeionDakuonType>();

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

        /// <summary>
        // «•ÏŠ·‚·‚é‹Øº—p
        /// </summary>
        private int touchId = -1;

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
        /// The flick direction of the current touch. It starts at CENTER, so a tap with no movement
        /// counts as a centre press until a flick changes it.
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
        private DirectT10ChangeType currentDirectDictType = DirectT10ChangeType.HIRAGANA;

        /// <summary>
	    //		¸À³Ù‚ÌŽí•Ê
        /// </summary>
        private SeionDakuonType seionType = SeionDakuonType.NONE;

        /// <summary>
        // ¸À³Ù‚ÌùÄÎÝÃÞ½
		/// </summary>
        private int seionIndex;

        /// <summary>
	    //		”»’èŽž‚É–ß‚è’l‚Æ‚µ‚Ä—p‚¢‚é¸À³Ù‚ÌîÊß½Ä
        /// </summary>
        private List<string> seionList;

        /// <summary>
        /// Íßº¸Ä°
        //	‡þŽ¾¸Ä°
        //	8Œó•¥Ù”z—ñ	
        // 4 12 ‚à¥ÂÊŽø
        /// </summary>
        private List<string> directCandList = new List<string>();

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
        /// Finds the native window under a screen point. Because it works in screen coordinates, a
        /// point taken from WPF must first be converted from device-independent units.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPoint(POINT Point);
        /// <summary>
        /// Reads the cursor position in screen pixels. The result goes with WindowFromPoint to test
        /// which window lies under the pointer. The call returns false when it fails, and the point
        /// should not be used then.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>
        /// Myself of window
        /// </summary>
        private IntPtr myselfWindow;
        #endregion
    }
}
