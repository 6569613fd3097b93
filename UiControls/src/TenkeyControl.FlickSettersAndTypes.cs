/*
 * Provides the tenkey control's logger, the helpers that attach the flick input handlers to a key
 * Style, and the enumerations and point struct that the rest of the control's flick handling uses.
 * The two helpers differ only in their handler group: character keys go to the Flick_ handlers and
 * function keys go to the SystemFlick_ handlers. Each group covers click plus preview touch and
 * mouse down, move and up.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using log4net;
using System.Runtime;
using System.Windows.Threading;
using VmControls;
using DeviceControls;
using UiControls;

namespace UiControls
{
    /// <summary>
    /// TenkeyControl.xaml の相互作用ロジック
    /// </summary>
    public partial class TenkeyControl : UserControl
    {
        /// <summary>
        /// The logger is static, so every instance shares it, and its category is the declaring
        /// type found by reflection.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #region 10_Flick Ctrl

        // 直接入力10キー変種変換タイプ
        enum DirectT10ChangeType
        {
            NONE,
            DAISYO,
            DAKUON,
            HANDAKUON
        }

        // 文字キー（フリック）用スタイルのイベント設定
        private void AddFlickEventSetters(Style style)
        {
            // Each setter attaches its handler to every element that uses the Style. A Style is
            // sealed once it is in use, so this must run before the Style is assigned to any key.
            style.Setters.Add(new EventSetter(ButtonBase.ClickEvent, new RoutedEventHandler(Flick_Click)));
            // The Preview events tunnel, so they fire before their bubbling counterparts and
            // before the button's own mouse handling. This lets the flick handlers see the input
            // first.
            style.Setters.Add(new EventSetter(UIElement.PreviewTouchDownEvent, new EventHandler<TouchEventArgs>(Flick_TouchDown)));
            style.Setters.Add(new EventSetter(UIElement.PreviewTouchMoveEvent, new EventHandler<TouchEventArgs>(Flick_TouchMove)));
            style.Setters.Add(new EventSetter(UIElement.PreviewTouchUpEvent, new EventHandler<TouchEventArgs>(Flick_TouchUp)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler(Flick_MouseDown)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseMoveEvent, new MouseEventHandler(Flick_MouseMove)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseUpEvent, new MouseButtonEventHandler(Flick_MouseUp)));
        }

        // 機能キー（フリック）用スタイルのイベント設定
        private void AddSystemFlickEventSetters(Style style)
        {
            // The same seven events as the character keys are wired here, but routed to the
            // SystemFlick_ handler group.
            style.Setters.Add(new EventSetter(ButtonBase.ClickEvent, new RoutedEventHandler(SystemFlick_Click)));
            style.Setters.Add(new EventSetter(UIElement.PreviewTouchDownEvent, new EventHandler<TouchEventArgs>(SystemFlick_TouchDown)));
            style.Setters.Add(new EventSetter(UIElement.PreviewTouchMoveEvent, new EventHandler<TouchEventArgs>(SystemFlick_TouchMove)));
            style.Setters.Add(new EventSetter(UIElement.PreviewTouchUpEvent, new EventHandler<TouchEventArgs>(SystemFlick_TouchUp)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler(SystemFlick_MouseDown)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseMoveEvent, new MouseEventHandler(SystemFlick_MouseMove)));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseUpEvent, new MouseButtonEventHandler(SystemFlick_MouseUp)));
        }

        //清音濁音の種類
        //ONLY_KO           単なる清音（か、さ、た、、、など）
        //ONLY_DAKUON       単なる濁音（が、ざ、だ、ば、ぜ、などの濁音）
        //KO_AND_DAKUON     清音と濁音
        //DAKUON_HANDAKUON  濁音と半濁音（「ば」と「ぱ」など）
        private enum SeionDakuonType
        {
            /// <summary>
            /// ONLY_KO is pinned to 1 and the next three members count up to 4, so 0 names no
            /// member and a default-initialised value matches none of them.
            /// </summary>
            UNKNOWN = -1,
            ONLY_KO = 1,
            ONLY_DAKUON,
            KO_AND_DAKUON,
            DAKUON_HANDAKUON,
        }

        //清音濁音の置換モード
        //担当する文字が清音濁音ではない場合は、Convertでは使用しない
        //単なる清音（か、さ、た、、、など）   -INITのみ
        //単なる濁音（が、ざ、だ、ば、ぜ、など）  -KO,INIT
        //清音と濁音（それら両方を含むならば）    -TOGGLE,KO,DAKUON,INIT
        //
        //ダカイコウ:元々配置していた場所の文字
        //ダダクオン:配置しているタダクオンキーの文字
        //ハンタダクオン：配置しているハンダクオンキーの文字
        //
        //    KO ダカイコウ所属の文字（「か」、「は」、など）
        //    DAKUON ダダクオン所属の文字（「が」、「ば」、など）
        //    HANDAKUON ハンダクオン所属の文字（「ぱ」、「ぱ」、など）
        //    INIT 配置初期状態（清音または濁音）
        //    TOGGLE 切り替え
        //
        private enum SeionDakuonReplaceMode
        {
            /// <summary>
            /// INIT is 0, so a default-initialised value of this type is INIT.
            /// </summary>
            TOGGLE = -1,
            INIT = 0,
            KO = 1,
            DAKUON = 2,
            HANDKAUON = 3,
        }
        #endregion

        //win32
        public struct POINT
        {
            /// <summary>
            /// Struct fields keep sequential layout by default, so x followed by y as two 32-bit
            /// ints matches the Win32 POINT layout.
            /// </summary>
            public int x;
            public int y;
        }
    }
}
