/*
 * Builds an on-screen QWERTY keyboard as a WPF UserControl. The constructor first loads every key
 * bitmap from pack URIs into one QwertyImageClass instance. It then builds a pair of key tables
 * (normal and shift) for each input type: hiragana, full-width katakana, half-width katakana,
 * full- and half-width English, and full- and half-width numeric. Each table maps a button name
 * from Q1Button to Q41Button to a one-element list of strings. All of this is assigned before
 * InitializeComponent and Init run, so both calls see populated tables and images. Mutable state
 * shared across the class (shift mode, flick direction, last touched button, repeat timer, window
 * handle, touch id and the qwertyDict backup) lives in fields declared here.
 */
namespace UiControls {
    using DeviceControls;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media.Imaging;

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
        private int touchId = 1;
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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QwertyInputControl()
        {
            // Key images: the faces (index 0) and popup previews (index 1) GetImage hands out, and the system keys
            qwertyBindClass = new QwertyImageClass
            {
                KeyS1_NORMAL = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S01_a_01.png")),
                KeyS1_SHIFT = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S01_b_01.png")),
                KeyS1_ALWAYS = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S01_c_01.png")),
                KeyS2 = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S02_a_01.png")),
                KeyS3 = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S03_a_01.png")),
                KeyS4_HIRA = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_a_01.png")),
                KeyS4_HAN_EI = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_b_01.png")),
                KeyS4_HAN_SU = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_c_01.png")),
                KeyS4_HAN_KATA = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_d_01.png")),
                KeyS4_ZEN_EI = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_e_01.png")),
                KeyS4_ZEN_SU = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_f_01.png")),
                KeyS4_ZEN_KATA = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S04_g_01.png")),
                KeyS5_SPACE_ZEN = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S05_a_01.png")),
                KeyS5_HENKAN = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S05_b_01.png")),
                KeyS5_SPACE_HAN = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S05_c_01.png")),
                KeyS6 = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S06_a_01.png")),
                KeyS7 = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S07_a_01.png")),
                KeyS8_KAIGYO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S08_a_01.png")) },
                KeyS8_KAKUTEI = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sys/S08_b_01.png")) },
                Key_1_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/1_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/1_han_02.png")) },
                Key_2_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/2_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/2_han_02.png")) },
                Key_3_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/3_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/3_han_02.png")) },
                Key_4_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/4_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/4_han_02.png")) },
                Key_5_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/5_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/5_han_02.png")) },
                Key_6_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/6_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/6_han_02.png")) },
                Key_7_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/7_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/7_han_02.png")) },
                Key_8_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/8_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/8_han_02.png")) },
                Key_9_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/9_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/9_han_02.png")) },
                Key_0_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/0_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/0_han_02.png")) },
                Key_Q_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/q_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/q_ko_02.png")) },
                Key_W_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/w_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/w_ko_02.png")) },
                Key_E_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/e_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/e_ko_02.png")) },
                Key_R_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/r_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/r_ko_02.png")) },
                Key_T_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/t_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/t_ko_02.png")) },
                Key_Y_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/y_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/y_ko_02.png")) },
                Key_U_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/u_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/u_ko_02.png")) },
                Key_I_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/i_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/i_ko_02.png")) },
                Key_O_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/o_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/o_ko_02.png")) },
                Key_P_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/p_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/p_ko_02.png")) },
                Key_A_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/a_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/a_ko_02.png")) },
                Key_S_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/s_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/s_ko_02.png")) },
                Key_D_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/d_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/d_ko_02.png")) },
                Key_F_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/f_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/f_ko_02.png")) },
                Key_G_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/g_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/g_ko_02.png")) },
                Key_H_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/h_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/h_ko_02.png")) },
                Key_J_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/j_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/j_ko_02.png")) },
                Key_K_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/k_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/k_ko_02.png")) },
                Key_L_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/l_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/l_ko_02.png")) },
                Key_Z_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/z_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/z_ko_02.png")) },
                Key_X_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/x_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/x_ko_02.png")) },
                Key_C_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/c_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/c_ko_02.png")) },
                Key_V_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/v_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/v_ko_02.png")) },
                Key_B_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/b_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/b_ko_02.png")) },
                Key_N_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/n_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/n_ko_02.png")) },
                Key_M_KO = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/m_ko_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/m_ko_02.png")) },
                Key_Q_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/q_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/q_o_02.png")) },
                Key_W_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/w_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/w_o_02.png")) },
                Key_E_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/e_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/e_o_02.png")) },
                Key_R_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/r_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/r_o_02.png")) },
                Key_T_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/t_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/t_o_02.png")) },
                Key_Y_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/y_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/y_o_02.png")) },
                Key_U_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/u_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/u_o_02.png")) },
                Key_I_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/i_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/i_o_02.png")) },
                Key_O_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/o_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/o_o_02.png")) },
                Key_P_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/p_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/p_o_02.png")) },
                Key_A_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/a_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/a_o_02.png")) },
                Key_S_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/s_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/s_o_02.png")) },
                Key_D_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/d_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/d_o_02.png")) },
                Key_F_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/f_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/f_o_02.png")) },
                Key_G_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/g_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/g_o_02.png")) },
                Key_H_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/h_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/h_o_02.png")) },
                Key_J_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/j_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/j_o_02.png")) },
                Key_K_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/k_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/k_o_02.png")) },
                Key_L_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/l_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/l_o_02.png")) },
                Key_Z_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/z_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/z_o_02.png")) },
                Key_X_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/x_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/x_o_02.png")) },
                Key_C_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/c_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/c_o_02.png")) },
                Key_V_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/v_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/v_o_02.png")) },
                Key_B_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/b_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/b_o_02.png")) },
                Key_N_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/n_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/n_o_02.png")) },
                Key_M_O = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/m_o_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/m_o_02.png")) },
                Key_PLUS_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/plus_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/plus_han_02.png")) },
                Key_MINUS_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/minus_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/minus_han_02.png")) },
                Key_EQUAL_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/equal_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/equal_han_02.png")) },
                Key_TEN_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/ten_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/ten_zen_02.png")) },
                Key_MARU_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_zen_02.png")) },
                Key_QUESTION_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/question_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/question_han_02.png")) },
                Key_EXCLAMATION_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/exclamation_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/exclamation_han_02.png")) },
                Key_YEN_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/yen_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/yen_han_02.png")) },
                Key_SHARP_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sharp_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sharp_han_02.png")) },
                Key_DOLLER_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/doller_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/doller_han_02.png")) },
                Key_PERCENT_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/percent_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/percent_han_02.png")) },
                Key_AND_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/and_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/and_han_02.png")) },
                Key_SINGLE_Q_START_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/single_q_start_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/single_q_start_zen_02.png")) },
                Key_SINGLE_Q_END_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/single_q_end_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/single_q_end_zen_02.png")) },
                Key_SINGLE_Q_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/single_q_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/single_q_han_02.png")) },
                Key_MARU_KAKKO_START_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_start_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_start_han_02.png")) },
                Key_MARU_KAKKO_END_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_end_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_end_han_02.png")) },
                Key_KADO_KAKKO_START_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_start_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_start_han_02.png")) },
                Key_KADO_KAKKO_END_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_end_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_end_han_02.png")) },
                Key_NAMI_KAKKO_START_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_start_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_start_han_02.png")) },
                Key_NAMI_KAKKO_END_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_end_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_end_han_02.png")) },
                Key_SANKAKU_KAKKO_START_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_start_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_start_han_02.png")) },
                Key_SANKAKU_KAKKO_END_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_end_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_end_han_02.png")) },
                Key_KAGI_KAKKO_START = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kagi_kakko_start_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kagi_kakko_start_02.png")) },
                Key_KAGI_KAKKO_END = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kagi_kakko_end_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kagi_kakko_end_02.png")) },
                Key_UNDER_BER_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/under_ber_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/under_ber_han_02.png")) },
                Key_COMMA_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/comma_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/comma_han_02.png")) },
                Key_PERIOD_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/period_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/period_han_02.png")) },
                Key_AT_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/at_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/at_han_02.png")) },
                Key_TILDE_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/tilde_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/tilde_han_02.png")) },
                Key_HAT_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/hat_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/hat_han_02.png")) },
                Key_PLUSMINUS = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/plusminus_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/plusminus_02.png")) },
                Key_ASTERISK_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/asterisk_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/asterisk_han_02.png")) },
                Key_COLON_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/colon_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/colon_han_02.png")) },
                Key_SEMICOLON_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/semicolon_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/semicolon_han_02.png")) },
                Key_DAKUTEN_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/dakuten_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/dakuten_zen_02.png")) },
                Key_HANDAKUTEN_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/handakuten_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/handakuten_zen_02.png")) },
                Key_ACCENT = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/accent_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/accent_02.png")) },
                Key_DOUBLE_Q_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/double_q_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/double_q_zen_02.png")) },
                Key_DOUBLE_Q_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/double_q_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/double_q_han_02.png")) },
                Key_SLASH_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/slash_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/slash_han_02.png")) },
                Key_PIPE_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/pipe_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/pipe_han_02.png")) },
                Key_ACCENT_AIGU = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/accent_aigu_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/accent_aigu_02.png")) },
                Key_1_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/1_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/1_zen_02.png")) },
                Key_2_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/2_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/2_zen_02.png")) },
                Key_3_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/3_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/3_zen_02.png")) },
                Key_4_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/4_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/4_zen_02.png")) },
                Key_5_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/5_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/5_zen_02.png")) },
                Key_6_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/6_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/6_zen_02.png")) },
                Key_7_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/7_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/7_zen_02.png")) },
                Key_8_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/8_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/8_zen_02.png")) },
                Key_9_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/9_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/9_zen_02.png")) },
                Key_0_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/0_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/0_zen_02.png")) },
                Key_PLUS_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/plus_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/plus_zen_02.png")) },
                Key_MINUS_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/minus_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/minus_zen_02.png")) },
                Key_EQUAL_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/equal_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/equal_zen_02.png")) },
                Key_TEN_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/ten_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/ten_han_02.png")) },
                Key_MARU_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_han_02.png")) },
                Key_QUESTION_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/question_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/question_zen_02.png")) },
                Key_EXCLAMATION_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/exclamation_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/exclamation_zen_02.png")) },
                Key_YEN_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/yen_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/yen_zen_02.png")) },
                Key_SHARP_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sharp_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sharp_zen_02.png")) },
                Key_DOLLER_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/doller_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/doller_zen_02.png")) },
                Key_PERCENT_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/percent_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/percent_zen_02.png")) },
                Key_AND_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/and_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/and_zen_02.png")) },
                Key_MARU_KAKKO_START_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_start_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_start_zen_02.png")) },
                Key_MARU_KAKKO_END_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_end_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/maru_kakko_end_zen_02.png")) },
                Key_KADO_KAKKO_START_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_start_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_start_zen_02.png")) },
                Key_KADO_KAKKO_END_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_end_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/kado_kakko_end_zen_02.png")) },
                Key_NAMI_KAKKO_START_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_start_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_start_zen_02.png")) },
                Key_NAMI_KAKKO_END_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_end_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nami_kakko_end_zen_02.png")) },
                Key_SANKAKU_KAKKO_START_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_start_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_start_zen_02.png")) },
                Key_SANKAKU_KAKKO_END_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_end_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/sankaku_kakko_end_zen_02.png")) },
                Key_UNDER_BER_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/under_ber_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/under_ber_zen_02.png")) },
                Key_COMMA_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/comma_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/comma_zen_02.png")) },
                Key_PERIOD_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/period_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/period_zen_02.png")) },
                Key_LONGTONE = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/longtone_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/longtone_02.png")) },
                Key_AT_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/at_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/at_zen_02.png")) },
                Key_BACKSLASH = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/backslash_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/backslash_02.png")) },
                Key_TILDE_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/tilde_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/tilde_zen_02.png")) },
                Key_HAT_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/hat_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/hat_zen_02.png")) },
                Key_ASTERISK_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/asterisk_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/asterisk_zen_02.png")) },
                Key_COLON_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/colon_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/colon_zen_02.png")) },
                Key_SEMICOLON_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/semicolon_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/semicolon_zen_02.png")) },
                Key_NAKATEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nakaten_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/nakaten_02.png")) },
                Key_DAKUTEN_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/dakuten_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/dakuten_han_02.png")) },
                Key_HANDAKUTEN_HAN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/handakuten_han_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/handakuten_han_02.png")) },
                Key_DOUBLE_Q_2 = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/double_q_2_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/double_q_2_02.png")) },
                Key_SLASH_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/slash_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/slash_zen_02.png")) },
                Key_PIPE_ZEN = new BitmapImage[] { new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/pipe_zen_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/qwerty/pipe_zen_02.png")) }
            };

            // Key tables: Q1-Q10 top row to Q31-Q41 bottom row; element 0 is the character the key types
            // (letters stay romaji in the kana types, ConvertRoma turns them into kana, so katakana shares the hiragana keys)
            DICT_QWERTY_HIRA = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"１"}}, {"Q2Button", new List<string>(){"２"}}, {"Q3Button", new List<string>(){"３"}}, {"Q4Button", new List<string>(){"４"}}, {"Q5Button", new List<string>(){"５"}}, {"Q6Button", new List<string>(){"６"}}, {"Q7Button", new List<string>(){"７"}}, {"Q8Button", new List<string>(){"８"}}, {"Q9Button", new List<string>(){"９"}}, {"Q10Button", new List<string>(){"０"}},
                {"Q11Button", new List<string>(){"q"}}, {"Q12Button", new List<string>(){"w"}}, {"Q13Button", new List<string>(){"e"}}, {"Q14Button", new List<string>(){"r"}}, {"Q15Button", new List<string>(){"t"}}, {"Q16Button", new List<string>(){"y"}}, {"Q17Button", new List<string>(){"u"}}, {"Q18Button", new List<string>(){"i"}}, {"Q19Button", new List<string>(){"o"}}, {"Q20Button", new List<string>(){"p"}},
                {"Q21Button", new List<string>(){"a"}}, {"Q22Button", new List<string>(){"s"}}, {"Q23Button", new List<string>(){"d"}}, {"Q24Button", new List<string>(){"f"}}, {"Q25Button", new List<string>(){"g"}}, {"Q26Button", new List<string>(){"h"}}, {"Q27Button", new List<string>(){"j"}}, {"Q28Button", new List<string>(){"k"}}, {"Q29Button", new List<string>(){"l"}}, {"Q30Button", new List<string>(){"ー"}},
                {"Q31Button", new List<string>(){"z"}}, {"Q32Button", new List<string>(){"x"}}, {"Q33Button", new List<string>(){"c"}}, {"Q34Button", new List<string>(){"v"}}, {"Q35Button", new List<string>(){"b"}}, {"Q36Button", new List<string>(){"n"}}, {"Q37Button", new List<string>(){"m"}}, {"Q38Button", new List<string>(){"、"}}, {"Q39Button", new List<string>(){"。"}}, {"Q40Button", new List<string>(){"「"}}, {"Q41Button", new List<string>(){"」"}},
            };
            // Shift layer for hiragana, with the same 41 button names as DICT_QWERTY_HIRA. The
            // digit row turns into full-width symbols, so Q1Button gives "！" here against "１"
            // unshifted. Letter keys become uppercase half-width ASCII rather than full-width
            // capitals, which matches the lowercase ASCII letters of the unshifted table. Q30
            // turns from the long-vowel mark into "＝". Q38 to Q41 give "・", "？", "＿" and "＠". A
            // button name outside Q1Button to Q41Button is not a key in this table or in any other
            // table built in this constructor.
            DICT_QWERTY_HIRA_SHIFT = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"！"}}, {"Q2Button", new List<string>(){"”"}}, {"Q3Button", new List<string>(){"＃"}}, {"Q4Button", new List<string>(){"＄"}}, {"Q5Button", new List<string>(){"％"}}, {"Q6Button", new List<string>(){"＆"}}, {"Q7Button", new List<string>(){"’"}}, {"Q8Button", new List<string>(){"（"}}, {"Q9Button", new List<string>(){"）"}}, {"Q10Button", new List<string>(){"～"}},
                {"Q11Button", new List<string>(){"Q"}}, {"Q12Button", new List<string>(){"W"}}, {"Q13Button", new List<string>(){"E"}}, {"Q14Button", new List<string>(){"R"}}, {"Q15Button", new List<string>(){"T"}}, {"Q16Button", new List<string>(){"Y"}}, {"Q17Button", new List<string>(){"U"}}, {"Q18Button", new List<string>(){"I"}}, {"Q19Button", new List<string>(){"O"}}, {"Q20Button", new List<string>(){"P"}},
                {"Q21Button", new List<string>(){"A"}}, {"Q22Button", new List<string>(){"S"}}, {"Q23Button", new List<string>(){"D"}}, {"Q24Button", new List<string>(){"F"}}, {"Q25Button", new List<string>(){"G"}}, {"Q26Button", new List<string>(){"H"}}, {"Q27Button", new List<string>(){"J"}}, {"Q28Button", new List<string>(){"K"}}, {"Q29Button", new List<string>(){"L"}}, {"Q30Button", new List<string>(){"＝"}},
                {"Q31Button", new List<string>(){"Z"}}, {"Q32Button", new List<string>(){"X"}}, {"Q33Button", new List<string>(){"C"}}, {"Q34Button", new List<string>(){"V"}}, {"Q35Button", new List<string>(){"B"}}, {"Q36Button", new List<string>(){"N"}}, {"Q37Button", new List<string>(){"M"}}, {"Q38Button", new List<string>(){"・"}}, {"Q39Button", new List<string>(){"？"}}, {"Q40Button", new List<string>(){"＿"}}, {"Q41Button", new List<string>(){"＠"}},
            };
            // A plain reference assignment. Dictionary is a reference type, so
            // DICT_QWERTY_ZEN_KATA and DICT_QWERTY_HIRA are the same object, and so are the List
            // instances inside it. Adding, removing or replacing an entry through either field
            // changes what both modes see. If full-width katakana ever needs a layout that differs
            // from hiragana, give it a newly built dictionary instead of editing entries in place,
            // or the hiragana table changes with it.
            DICT_QWERTY_ZEN_KATA = DICT_QWERTY_HIRA;
            // Same aliasing for the shift layer: DICT_QWERTY_ZEN_KATA_SHIFT refers to the very
            // dictionary built for DICT_QWERTY_HIRA_SHIFT. Any change made through one field shows
            // up through the other. The full-width katakana shift layout therefore stays identical
            // to the hiragana shift layout, including the uppercase ASCII letters and the
            // full-width symbols on the digit row. Give it a separate instance before making it
            // diverge.
            DICT_QWERTY_ZEN_KATA_SHIFT = DICT_QWERTY_HIRA_SHIFT;
            // Half-width katakana table. Its letter keys are the same lowercase ASCII letters as
            // DICT_QWERTY_HIRA. The rest of the keys use half-width forms: digits become ASCII, so
            // Q1Button gives "1" instead of "１". Q30 gives the half-width long-vowel mark "ｰ"
            // instead of "ー". Q38 to Q41 give the half-width comma, full stop and corner brackets
            // "､", "｡", "｢", "｣" in the same positions the hiragana table puts their full-width
            // forms. It is a new instance, unlike the full-width katakana fields, so editing it
            // does not touch the hiragana table.
            DICT_QWERTY_HAN_KATA = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"1"}}, {"Q2Button", new List<string>(){"2"}}, {"Q3Button", new List<string>(){"3"}}, {"Q4Button", new List<string>(){"4"}}, {"Q5Button", new List<string>(){"5"}}, {"Q6Button", new List<string>(){"6"}}, {"Q7Button", new List<string>(){"7"}}, {"Q8Button", new List<string>(){"8"}}, {"Q9Button", new List<string>(){"9"}}, {"Q10Button", new List<string>(){"0"}},
                {"Q11Button", new List<string>(){"q"}}, {"Q12Button", new List<string>(){"w"}}, {"Q13Button", new List<string>(){"e"}}, {"Q14Button", new List<string>(){"r"}}, {"Q15Button", new List<string>(){"t"}}, {"Q16Button", new List<string>(){"y"}}, {"Q17Button", new List<string>(){"u"}}, {"Q18Button", new List<string>(){"i"}}, {"Q19Button", new List<string>(){"o"}}, {"Q20Button", new List<string>(){"p"}},
                {"Q21Button", new List<string>(){"a"}}, {"Q22Button", new List<string>(){"s"}}, {"Q23Button", new List<string>(){"d"}}, {"Q24Button", new List<string>(){"f"}}, {"Q25Button", new List<string>(){"g"}}, {"Q26Button", new List<string>(){"h"}}, {"Q27Button", new List<string>(){"j"}}, {"Q28Button", new List<string>(){"k"}}, {"Q29Button", new List<string>(){"l"}}, {"Q30Button", new List<string>(){"ｰ"}},
                {"Q31Button", new List<string>(){"z"}}, {"Q32Button", new List<string>(){"x"}}, {"Q33Button", new List<string>(){"c"}}, {"Q34Button", new List<string>(){"v"}}, {"Q35Button", new List<string>(){"b"}}, {"Q36Button", new List<string>(){"n"}}, {"Q37Button", new List<string>(){"m"}}, {"Q38Button", new List<string>(){"､"}}, {"Q39Button", new List<string>(){"｡"}}, {"Q40Button", new List<string>(){"｢"}}, {"Q41Button", new List<string>(){"｣"}},
            };
            // Half-width katakana shift layer, mirroring DICT_QWERTY_HIRA_SHIFT key for key in
            // half-width or ASCII form. The digit row gives "!" through ")" and "~". The escaped
            // "\"" on Q2Button is a single double-quote character. Letters are uppercase ASCII,
            // and Q30 is "=". Q38 to Q41 give "･", "?", "_" and "@". These last four differ from
            // DICT_QWERTY_HAN_EI_SHIFT, which puts "<", ">", "?", "_" there. So the same physical
            // key gives different output under shift in these two half-width modes, for example
            // Q41Button gives "@" here but "_" in half-width English.
            DICT_QWERTY_HAN_KATA_SHIFT = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"!"}}, {"Q2Button", new List<string>(){"\""}}, {"Q3Button", new List<string>(){"#"}}, {"Q4Button", new List<string>(){"$"}}, {"Q5Button", new List<string>(){"%"}}, {"Q6Button", new List<string>(){"&"}}, {"Q7Button", new List<string>(){"'"}}, {"Q8Button", new List<string>(){"("}}, {"Q9Button", new List<string>(){")"}}, {"Q10Button", new List<string>(){"~"}},
                {"Q11Button", new List<string>(){"Q"}}, {"Q12Button", new List<string>(){"W"}}, {"Q13Button", new List<string>(){"E"}}, {"Q14Button", new List<string>(){"R"}}, {"Q15Button", new List<string>(){"T"}}, {"Q16Button", new List<string>(){"Y"}}, {"Q17Button", new List<string>(){"U"}}, {"Q18Button", new List<string>(){"I"}}, {"Q19Button", new List<string>(){"O"}}, {"Q20Button", new List<string>(){"P"}},
                {"Q21Button", new List<string>(){"A"}}, {"Q22Button", new List<string>(){"S"}}, {"Q23Button", new List<string>(){"D"}}, {"Q24Button", new List<string>(){"F"}}, {"Q25Button", new List<string>(){"G"}}, {"Q26Button", new List<string>(){"H"}}, {"Q27Button", new List<string>(){"J"}}, {"Q28Button", new List<string>(){"K"}}, {"Q29Button", new List<string>(){"L"}}, {"Q30Button", new List<string>(){"="}},
                {"Q31Button", new List<string>(){"Z"}}, {"Q32Button", new List<string>(){"X"}}, {"Q33Button", new List<string>(){"C"}}, {"Q34Button", new List<string>(){"V"}}, {"Q35Button", new List<string>(){"B"}}, {"Q36Button", new List<string>(){"N"}}, {"Q37Button", new List<string>(){"M"}}, {"Q38Button", new List<string>(){"･"}}, {"Q39Button", new List<string>(){"?"}}, {"Q40Button", new List<string>(){"_"}}, {"Q41Button", new List<string>(){"@"}},
            };
            // Full-width English table. Unlike the kana tables, its letter keys hold full-width
            // lowercase letters, so Q11Button gives "ｑ" rather than ASCII "q". Digits are
            // full-width and Q30 gives "－". Q38 to Q41 give "，", "．", "／" and "＠", a punctuation
            // set different from the Japanese comma, full stop and corner brackets that the
            // hiragana table puts on the same four keys. Position by position it is the full-width
            // twin of DICT_QWERTY_HAN_EI.
            DICT_QWERTY_ZEN_EI = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"１"}}, {"Q2Button", new List<string>(){"２"}}, {"Q3Button", new List<string>(){"３"}}, {"Q4Button", new List<string>(){"４"}}, {"Q5Button", new List<string>(){"５"}}, {"Q6Button", new List<string>(){"６"}}, {"Q7Button", new List<string>(){"７"}}, {"Q8Button", new List<string>(){"８"}}, {"Q9Button", new List<string>(){"９"}}, {"Q10Button", new List<string>(){"０"}},
                {"Q11Button", new List<string>(){"ｑ"}}, {"Q12Button", new List<string>(){"ｗ"}}, {"Q13Button", new List<string>(){"ｅ"}}, {"Q14Button", new List<string>(){"ｒ"}}, {"Q15Button", new List<string>(){"ｔ"}}, {"Q16Button", new List<string>(){"ｙ"}}, {"Q17Button", new List<string>(){"ｕ"}}, {"Q18Button", new List<string>(){"ｉ"}}, {"Q19Button", new List<string>(){"ｏ"}}, {"Q20Button", new List<string>(){"ｐ"}},
                {"Q21Button", new List<string>(){"ａ"}}, {"Q22Button", new List<string>(){"ｓ"}}, {"Q23Button", new List<string>(){"ｄ"}}, {"Q24Button", new List<string>(){"ｆ"}}, {"Q25Button", new List<string>(){"ｇ"}}, {"Q26Button", new List<string>(){"ｈ"}}, {"Q27Button", new List<string>(){"ｊ"}}, {"Q28Button", new List<string>(){"ｋ"}}, {"Q29Button", new List<string>(){"ｌ"}}, {"Q30Button", new List<string>(){"－"}},
                {"Q31Button", new List<string>(){"ｚ"}}, {"Q32Button", new List<string>(){"ｘ"}}, {"Q33Button", new List<string>(){"ｃ"}}, {"Q34Button", new List<string>(){"ｖ"}}, {"Q35Button", new List<string>(){"ｂ"}}, {"Q36Button", new List<string>(){"ｎ"}}, {"Q37Button", new List<string>(){"ｍ"}}, {"Q38Button", new List<string>(){"，"}}, {"Q39Button", new List<string>(){"．"}}, {"Q40Button", new List<string>(){"／"}}, {"Q41Button", new List<string>(){"＠"}},
            };
            // Full-width English shift layer. The digit row holds the same full-width symbols as
            // DICT_QWERTY_HIRA_SHIFT, and letters become full-width capitals such as "Ｑ". Q30
            // gives "＝". Q38 to Q41 give "＜", "＞", "？" and "＿", so under shift the "＠" on
            // Q41Button is replaced and the "／" on Q40Button becomes "？". Each entry keeps the
            // one-element list shape of the unshifted table, so the two tables can be swapped for
            // each other by button name.
            DICT_QWERTY_ZEN_EI_SHIFT = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"！"}}, {"Q2Button", new List<string>(){"”"}}, {"Q3Button", new List<string>(){"＃"}}, {"Q4Button", new List<string>(){"＄"}}, {"Q5Button", new List<string>(){"％"}}, {"Q6Button", new List<string>(){"＆"}}, {"Q7Button", new List<string>(){"’"}}, {"Q8Button", new List<string>(){"（"}}, {"Q9Button", new List<string>(){"）"}}, {"Q10Button", new List<string>(){"～"}},
                {"Q11Button", new List<string>(){"Ｑ"}}, {"Q12Button", new List<string>(){"Ｗ"}}, {"Q13Button", new List<string>(){"Ｅ"}}, {"Q14Button", new List<string>(){"Ｒ"}}, {"Q15Button", new List<string>(){"Ｔ"}}, {"Q16Button", new List<string>(){"Ｙ"}}, {"Q17Button", new List<string>(){"Ｕ"}}, {"Q18Button", new List<string>(){"Ｉ"}}, {"Q19Button", new List<string>(){"Ｏ"}}, {"Q20Button", new List<string>(){"Ｐ"}},
                {"Q21Button", new List<string>(){"Ａ"}}, {"Q22Button", new List<string>(){"Ｓ"}}, {"Q23Button", new List<string>(){"Ｄ"}}, {"Q24Button", new List<string>(){"Ｆ"}}, {"Q25Button", new List<string>(){"Ｇ"}}, {"Q26Button", new List<string>(){"Ｈ"}}, {"Q27Button", new List<string>(){"Ｊ"}}, {"Q28Button", new List<string>(){"Ｋ"}}, {"Q29Button", new List<string>(){"Ｌ"}}, {"Q30Button", new List<string>(){"＝"}},
                {"Q31Button", new List<string>(){"Ｚ"}}, {"Q32Button", new List<string>(){"Ｘ"}}, {"Q33Button", new List<string>(){"Ｃ"}}, {"Q34Button", new List<string>(){"Ｖ"}}, {"Q35Button", new List<string>(){"Ｂ"}}, {"Q36Button", new List<string>(){"Ｎ"}}, {"Q37Button", new List<string>(){"Ｍ"}}, {"Q38Button", new List<string>(){"＜"}}, {"Q39Button", new List<string>(){"＞"}}, {"Q40Button", new List<string>(){"？"}}, {"Q41Button", new List<string>(){"＿"}},
            };
            // Half-width English table, plain ASCII throughout. It is the half-width twin of
            // DICT_QWERTY_ZEN_EI key for key. For example, Q40Button gives "/" here and "／" there,
            // and Q30Button gives "-" here and "－" there. The digit row uses ASCII digits, the
            // same as DICT_QWERTY_HAN_KATA, and the letters match the lowercase letters of the
            // kana tables. It differs from half-width katakana only in Q30 and in Q38 to Q41,
            // which hold ",", ".", "/" and "@".
            DICT_QWERTY_HAN_EI = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"1"}}, {"Q2Button", new List<string>(){"2"}}, {"Q3Button", new List<string>(){"3"}}, {"Q4Button", new List<string>(){"4"}}, {"Q5Button", new List<string>(){"5"}}, {"Q6Button", new List<string>(){"6"}}, {"Q7Button", new List<string>(){"7"}}, {"Q8Button", new List<string>(){"8"}}, {"Q9Button", new List<string>(){"9"}}, {"Q10Button", new List<string>(){"0"}},
                {"Q11Button", new List<string>(){"q"}}, {"Q12Button", new List<string>(){"w"}}, {"Q13Button", new List<string>(){"e"}}, {"Q14Button", new List<string>(){"r"}}, {"Q15Button", new List<string>(){"t"}}, {"Q16Button", new List<string>(){"y"}}, {"Q17Button", new List<string>(){"u"}}, {"Q18Button", new List<string>(){"i"}}, {"Q19Button", new List<string>(){"o"}}, {"Q20Button", new List<string>(){"p"}},
                {"Q21Button", new List<string>(){"a"}}, {"Q22Button", new List<string>(){"s"}}, {"Q23Button", new List<string>(){"d"}}, {"Q24Button", new List<string>(){"f"}}, {"Q25Button", new List<string>(){"g"}}, {"Q26Button", new List<string>(){"h"}}, {"Q27Button", new List<string>(){"j"}}, {"Q28Button", new List<string>(){"k"}}, {"Q29Button", new List<string>(){"l"}}, {"Q30Button", new List<string>(){"-"}},
                {"Q31Button", new List<string>(){"z"}}, {"Q32Button", new List<string>(){"x"}}, {"Q33Button", new List<string>(){"c"}}, {"Q34Button", new List<string>(){"v"}}, {"Q35Button", new List<string>(){"b"}}, {"Q36Button", new List<string>(){"n"}}, {"Q37Button", new List<string>(){"m"}}, {"Q38Button", new List<string>(){","}}, {"Q39Button", new List<string>(){"."}}, {"Q40Button", new List<string>(){"/"}}, {"Q41Button", new List<string>(){"@"}},
            };
            // Half-width English shift layer, the ASCII twin of DICT_QWERTY_ZEN_EI_SHIFT.
            // Q2Button's escaped "\"" is one double-quote character. Letters are uppercase ASCII,
            // and Q30 is "=". Q38 to Q41 are "<", ">", "?" and "_". Traced from the unshifted
            // table: Q38Button goes "," to "<", Q39Button "." to ">", Q40Button "/" to "?" and
            // Q41Button "@" to "_". This is the same pairing the full-width English pair uses.
            DICT_QWERTY_HAN_EI_SHIFT = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"!"}}, {"Q2Button", new List<string>(){"\""}}, {"Q3Button", new List<string>(){"#"}}, {"Q4Button", new List<string>(){"$"}}, {"Q5Button", new List<string>(){"%"}}, {"Q6Button", new List<string>(){"&"}}, {"Q7Button", new List<string>(){"'"}}, {"Q8Button", new List<string>(){"("}}, {"Q9Button", new List<string>(){")"}}, {"Q10Button", new List<string>(){"~"}},
                {"Q11Button", new List<string>(){"Q"}}, {"Q12Button", new List<string>(){"W"}}, {"Q13Button", new List<string>(){"E"}}, {"Q14Button", new List<string>(){"R"}}, {"Q15Button", new List<string>(){"T"}}, {"Q16Button", new List<string>(){"Y"}}, {"Q17Button", new List<string>(){"U"}}, {"Q18Button", new List<string>(){"I"}}, {"Q19Button", new List<string>(){"O"}}, {"Q20Button", new List<string>(){"P"}},
                {"Q21Button", new List<string>(){"A"}}, {"Q22Button", new List<string>(){"S"}}, {"Q23Button", new List<string>(){"D"}}, {"Q24Button", new List<string>(){"F"}}, {"Q25Button", new List<string>(){"G"}}, {"Q26Button", new List<string>(){"H"}}, {"Q27Button", new List<string>(){"J"}}, {"Q28Button", new List<string>(){"K"}}, {"Q29Button", new List<string>(){"L"}}, {"Q30Button", new List<string>(){"="}},
                {"Q31Button", new List<string>(){"Z"}}, {"Q32Button", new List<string>(){"X"}}, {"Q33Button", new List<string>(){"C"}}, {"Q34Button", new List<string>(){"V"}}, {"Q35Button", new List<string>(){"B"}}, {"Q36Button", new List<string>(){"N"}}, {"Q37Button", new List<string>(){"M"}}, {"Q38Button", new List<string>(){"<"}}, {"Q39Button", new List<string>(){">"}}, {"Q40Button", new List<string>(){"?"}}, {"Q41Button", new List<string>(){"_"}},
            };
            // Full-width numeric and symbol table. The digit row matches the other full-width
            // tables, but the three letter rows hold no letters at all. Q11 to Q20 carry
            // arithmetic and grouping marks: "＋", "－", "＊", "／", "＝", "（", "）", "％", "＃", "＄". Q21
            // to Q30 carry punctuation from "．" to "”". Q31 to Q41 carry brackets, angle brackets
            // and remaining symbols, ending with "￥" on Q41Button. So in this mode Q11Button types
            // "＋", not a letter.
            DICT_QWERTY_ZEN_SU = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"１"}}, {"Q2Button", new List<string>(){"２"}}, {"Q3Button", new List<string>(){"３"}}, {"Q4Button", new List<string>(){"４"}}, {"Q5Button", new List<string>(){"５"}}, {"Q6Button", new List<string>(){"６"}}, {"Q7Button", new List<string>(){"７"}}, {"Q8Button", new List<string>(){"８"}}, {"Q9Button", new List<string>(){"９"}}, {"Q10Button", new List<string>(){"０"}},
                {"Q11Button", new List<string>(){"＋"}}, {"Q12Button", new List<string>(){"－"}}, {"Q13Button", new List<string>(){"＊"}}, {"Q14Button", new List<string>(){"／"}}, {"Q15Button", new List<string>(){"＝"}}, {"Q16Button", new List<string>(){"（"}}, {"Q17Button", new List<string>(){"）"}}, {"Q18Button", new List<string>(){"％"}}, {"Q19Button", new List<string>(){"＃"}}, {"Q20Button", new List<string>(){"＄"}},
                {"Q21Button", new List<string>(){"．"}}, {"Q22Button", new List<string>(){"，"}}, {"Q23Button", new List<string>(){"："}}, {"Q24Button", new List<string>(){"；"}}, {"Q25Button", new List<string>(){"！"}}, {"Q26Button", new List<string>(){"？"}}, {"Q27Button", new List<string>(){"＠"}}, {"Q28Button", new List<string>(){"＆"}}, {"Q29Button", new List<string>(){"’"}}, {"Q30Button", new List<string>(){"”"}},
                {"Q31Button", new List<string>(){"［"}}, {"Q32Button", new List<string>(){"］"}}, {"Q33Button", new List<string>(){"｛"}}, {"Q34Button", new List<string>(){"｝"}}, {"Q35Button", new List<string>(){"＜"}}, {"Q36Button", new List<string>(){"＞"}}, {"Q37Button", new List<string>(){"＿"}}, {"Q38Button", new List<string>(){"～"}}, {"Q39Button", new List<string>(){"＾"}}, {"Q40Button", new List<string>(){"｜"}}, {"Q41Button", new List<string>(){"￥"}},
            };
            // Full-width numeric shift layer. The digit row is unchanged under shift, so Q1Button
            // still gives "１" rather than "！" as in the other modes. Q11 to Q22 switch to Japanese
            // punctuation and marks, ending with "゛" and "゜" on Q21 and Q22. Q23 to Q30 hold the
            // same symbols as Q21 to Q28 of DICT_QWERTY_ZEN_SU moved two keys right; for example
            // "．" moves from Q21Button to Q23Button, and "＆" from Q28Button to Q30Button. Q31 to
            // Q41 are identical to the unshifted table.
            DICT_QWERTY_ZEN_SU_SHIFT = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"１"}}, {"Q2Button", new List<string>(){"２"}}, {"Q3Button", new List<string>(){"３"}}, {"Q4Button", new List<string>(){"４"}}, {"Q5Button", new List<string>(){"５"}}, {"Q6Button", new List<string>(){"６"}}, {"Q7Button", new List<string>(){"７"}}, {"Q8Button", new List<string>(){"８"}}, {"Q9Button", new List<string>(){"９"}}, {"Q10Button", new List<string>(){"０"}},
                {"Q11Button", new List<string>(){"、"}}, {"Q12Button", new List<string>(){"。"}}, {"Q13Button", new List<string>(){"・"}}, {"Q14Button", new List<string>(){"ー"}}, {"Q15Button", new List<string>(){"「"}}, {"Q16Button", new List<string>(){"」"}}, {"Q17Button", new List<string>(){"‘"}}, {"Q18Button", new List<string>(){"＂"}}, {"Q19Button", new List<string>(){"±"}}, {"Q20Button", new List<string>(){"＼"}},
                {"Q21Button", new List<string>(){"゛"}}, {"Q22Button", new List<string>(){"゜"}}, {"Q23Button", new List<string>(){"．"}}, {"Q24Button", new List<string>(){"，"}}, {"Q25Button", new List<string>(){"："}}, {"Q26Button", new List<string>(){"；"}}, {"Q27Button", new List<string>(){"！"}}, {"Q28Button", new List<string>(){"？"}}, {"Q29Button", new List<string>(){"＠"}}, {"Q30Button", new List<string>(){"＆"}},
                {"Q31Button", new List<string>(){"［"}}, {"Q32Button", new List<string>(){"］"}}, {"Q33Button", new List<string>(){"｛"}}, {"Q34Button", new List<string>(){"｝"}}, {"Q35Button", new List<string>(){"＜"}}, {"Q36Button", new List<string>(){"＞"}}, {"Q37Button", new List<string>(){"＿"}}, {"Q38Button", new List<string>(){"～"}}, {"Q39Button", new List<string>(){"＾"}}, {"Q40Button", new List<string>(){"｜"}}, {"Q41Button", new List<string>(){"￥"}},
            };
            // Half-width numeric table, the ASCII twin of DICT_QWERTY_ZEN_SU position by position.
            // Q11Button gives "+" against "＋", and Q30Button gives a double quote written as the
            // escaped "\"". Q41Button's "\\" is a C# escape for one backslash character, so that
            // key gives a backslash here where the full-width table gives "￥". The digit row uses
            // ASCII digits like the other half-width tables.
            DICT_QWERTY_HAN_SU = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"1"}}, {"Q2Button", new List<string>(){"2"}}, {"Q3Button", new List<string>(){"3"}}, {"Q4Button", new List<string>(){"4"}}, {"Q5Button", new List<string>(){"5"}}, {"Q6Button", new List<string>(){"6"}}, {"Q7Button", new List<string>(){"7"}}, {"Q8Button", new List<string>(){"8"}}, {"Q9Button", new List<string>(){"9"}}, {"Q10Button", new List<string>(){"0"}},
                {"Q11Button", new List<string>(){"+"}}, {"Q12Button", new List<string>(){"-"}}, {"Q13Button", new List<string>(){"*"}}, {"Q14Button", new List<string>(){"/"}}, {"Q15Button", new List<string>(){"="}}, {"Q16Button", new List<string>(){"("}}, {"Q17Button", new List<string>(){")"}}, {"Q18Button", new List<string>(){"%"}}, {"Q19Button", new List<string>(){"#"}}, {"Q20Button", new List<string>(){"$"}},
                {"Q21Button", new List<string>(){"."}}, {"Q22Button", new List<string>(){","}}, {"Q23Button", new List<string>(){":"}}, {"Q24Button", new List<string>(){";"}}, {"Q25Button", new List<string>(){"!"}}, {"Q26Button", new List<string>(){"?"}}, {"Q27Button", new List<string>(){"@"}}, {"Q28Button", new List<string>(){"&"}}, {"Q29Button", new List<string>(){"'"}}, {"Q30Button", new List<string>(){"\""}},
                {"Q31Button", new List<string>(){"["}}, {"Q32Button", new List<string>(){"]"}}, {"Q33Button", new List<string>(){"{"}}, {"Q34Button", new List<string>(){"}"}}, {"Q35Button", new List<string>(){"<"}}, {"Q36Button", new List<string>(){">"}}, {"Q37Button", new List<string>(){"_"}}, {"Q38Button", new List<string>(){"~"}}, {"Q39Button", new List<string>(){"^"}}, {"Q40Button", new List<string>(){"|"}}, {"Q41Button", new List<string>(){"\\"}},
            };
            // Half-width numeric shift layer. Like its full-width counterpart, it keeps the digit
            // row unshifted and moves Q21 to Q28's symbols two keys right to Q23 to Q30. For
            // example, "." goes from Q21Button to Q23Button, and "&" lands on Q30Button. Q11 to
            // Q16 give half-width kana punctuation, and Q21 and Q22 give the half-width voiced
            // marks "ﾞ" and "ﾟ". Q20Button gives a double quote (escaped "\"") where
            // DICT_QWERTY_ZEN_SU_SHIFT has "＼". Q31 to Q41 equal DICT_QWERTY_HAN_SU, so Q41Button
            // still gives a single backslash.
            DICT_QWERTY_HAN_SU_SHIFT = new Dictionary<string, IEnumerable<string>>()
            {
                {"Q1Button", new List<string>(){"1"}}, {"Q2Button", new List<string>(){"2"}}, {"Q3Button", new List<string>(){"3"}}, {"Q4Button", new List<string>(){"4"}}, {"Q5Button", new List<string>(){"5"}}, {"Q6Button", new List<string>(){"6"}}, {"Q7Button", new List<string>(){"7"}}, {"Q8Button", new List<string>(){"8"}}, {"Q9Button", new List<string>(){"9"}}, {"Q10Button", new List<string>(){"0"}},
                {"Q11Button", new List<string>(){"､"}}, {"Q12Button", new List<string>(){"｡"}}, {"Q13Button", new List<string>(){"･"}}, {"Q14Button", new List<string>(){"ｰ"}}, {"Q15Button", new List<string>(){"｢"}}, {"Q16Button", new List<string>(){"｣"}}, {"Q17Button", new List<string>(){"`"}}, {"Q18Button", new List<string>(){"´"}}, {"Q19Button", new List<string>(){"±"}}, {"Q20Button", new List<string>(){"\""}},
                {"Q21Button", new List<string>(){"ﾞ"}}, {"Q22Button", new List<string>(){"ﾟ"}}, {"Q23Button", new List<string>(){"."}}, {"Q24Button", new List<string>(){","}}, {"Q25Button", new List<string>(){":"}}, {"Q26Button", new List<string>(){";"}}, {"Q27Button", new List<string>(){"!"}}, {"Q28Button", new List<string>(){"?"}}, {"Q29Button", new List<string>(){"@"}}, {"Q30Button", new List<string>(){"&"}},
                {"Q31Button", new List<string>(){"["}}, {"Q32Button", new List<string>(){"]"}}, {"Q33Button", new List<string>(){"{"}}, {"Q34Button", new List<string>(){"}"}}, {"Q35Button", new List<string>(){"<"}}, {"Q36Button", new List<string>(){">"}}, {"Q37Button", new List<string>(){"_"}}, {"Q38Button", new List<string>(){"~"}}, {"Q39Button", new List<string>(){"^"}}, {"Q40Button", new List<string>(){"|"}}, {"Q41Button", new List<string>(){"\\"}},
            };

            // 初期化
            InitializeComponent();
            // Init after InitializeComponent: it binds QwertyKeyGrid to the half-width letter keys
            Init();
        }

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
