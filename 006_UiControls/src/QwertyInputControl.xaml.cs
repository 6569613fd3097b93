namespace UiControls {
    using DeviceControls;
    using IaWin.Ime;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using VmControls.Properties;

    /// <summary>
    /// ソフトウェアキーボード項目クラス
    /// </summary>
    public partial class QwertyInputControl : UserControl {
        /// <summary>
        /// Assistant control that this panel hands input to; it is a public settable property, so
        /// it can be null until the owner assigns it, and any code that reaches it must not run
        /// before that.
        /// </summary>
        public ImeAssistControl ime { get; set; }
        /// <summary>
        /// アセットパス
        /// </summary>
        private const string ASSET_PATH = "pack://application:,,,/Assets;component/Image/ImeAssist/";
        /// <summary>
        /// タッチID
        /// </summary>
        private int touchId;
        /// <summary>
        /// イメージクラス
        /// </summary>
        private readonly QwertyImageClass qwertyBindClass;
        /// <summary>
        /// ローマ字変換用
        ///  Qwerty, Hiragana, Input User
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HIRA;
        /// <summary>
        /// ローマ字シフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HIRA_SHIFT;
        /// <summary>
        /// カタカナ変換用
        ///  Qwerty, Katakana, Input User
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_ZEN_KATA;
        /// <summary>
        /// カタカナシフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_ZEN_KATA_SHIFT;
        /// <summary>
        /// 半角カタカナ
        /// </summary>
        private Dictionary<string,IEnumerable<string>> DICT_QWERTY_HAN_KATA;
        /// <summary>
        /// 半角カタカナシフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HAN_KATA_SHIFT;
        /// <summary>
        /// 全角英語変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_ZEN_EI;
        /// <summary>
        /// 全角英語シフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_ZEN_EI_SHIFT;
        /// <summary>
        /// 半角英語
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HAN_EI;
        /// <summary>
        /// 半角英語シフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HAN_EI_SHIFT;
        /// <summary>
        /// 全角数字変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_ZEN_SU;
        /// <summary>
        /// 全角数字シフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_ZEN_SU_SHIFT;
        /// <summary>
        /// 半角数字
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HAN_SU;
        /// <summary>
        /// 半角数字シフト変換用
        /// </summary>
        private Dictionary<string, IEnumerable<string>> DICT_QWERTY_HAN_SU_SHIFT;
        /// <summary>
        /// QWERTY辞書バックアップ
        /// </summary>
        private Dictionary<string, IEnumerable<string>> qwertyDict;
        /// <summary>
        /// シフトモード
        /// </summary>
        private SHIFT_MODE shiftMode;
        /// <summary>
        /// フリック方向
        /// </summary>
        private FlickControl.DIRECTION currentFlickDirection;
        /// <summary>
        /// 直前のタッチボタン
        /// </summary>
        private Button prevTouchButton;
        /// <summary>
        /// アプリ内リピート
        /// </summary>
        private bool repeatInApp;
        /// <summary>
        /// アプリ内リピートタイマー
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer;
        /// <summary>
        /// 自身のウィンドウハンドル
        /// </summary>
        private IntPtr myselfWindow;

        #region 参照用にimeの部品を残しています
        /// <summary>
        /// 座標からウィンドウハンドル取得
        /// </summary>
        /// <param name="Point"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern IntPtr WindowFromPoint(POINT Point);
        /// <summary>
        /// 座標取得
        /// </summary>
        /// <param name="lpPoint"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool GetCursorPos(out POINT lpPoint);
        #endregion
    }
}
