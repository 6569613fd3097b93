/*
 * Runs an on-screen QWERTY keyboard: it picks a key dictionary from the character type and a
 * three-state shift mode, rebinds QwertyKeyGrid to qwertyBindClass, and turns button presses into
 * requests on ime.im such as input, romaji conversion, space, enter, backspace and cursor moves.
 * The flick buttons are driven by mouse and touch handlers that share the touchId field: 1 means
 * no touch is tracked, a device id means a finger is down, and -2 or -3 mark a finished touch so
 * that the Click raised afterwards is swallowed. Most key paths end with SetCharType, SetSpaceType
 * or SetKaigyoType so the key faces follow the editor state. SetImeRef has to run before any
 * handler, because they dereference ime directly. A 100 ms DispatcherTimer started on Loaded
 * enables or disables the shortcut button depending on the window under the cursor.
 */
using DeviceControls;
using static UiControls.InputManager;
using LanguageResources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using VmControls;

namespace UiControls
{
    public partial class QwertyInputControl : UserControl
    {

        #region 初期化・レイアウト

        /// <summary>
        /// Returns the keyboard to half-width alphabet keys, clears the flick direction and the
        /// remembered touch button, and keeps a locked shift while dropping a one-shot shift.
        /// </summary>
        public void Init()
        {
            
            // ALWAYS survives Init; ONCE falls back to NORMAL, so a pending single shift is
            // discarded.
            if (shiftMode != SHIFT_MODE.ALWAYS)
            {
                shiftMode = SHIFT_MODE.NORMAL;
            }

            // Only the displayed key set changes here; ime.im.charType is not written, so the
            // ChangeHenkan call inside SetCharType still receives the input manager's current
            // type.
            SetCharType(CharacterType.HAN_EI, shiftMode);

            currentFlickDirection = FlickControl.DIRECTION.CENTER;

            prevTouchButton = null;

        }

        private void InitializeQwertyInfo()
        {
        }

        /// <summary>
        /// Stores the IME reference and hands it to qwertyBindClass; until this runs ime is null
        /// and only the ChangeHenkan steps in SetCharType and SetSpaceType are skipped, while every
        /// other handler would fail on it.
        /// </summary>
        public void SetImeRef(ImeAssistControl _ime)
        {
            ime = _ime;
            qwertyBindClass.Init(ime);
        }

        /// <summary>
        /// Sizes the control for landscape or portrait, normalises the input manager's character
        /// type and rebinds the keys with shift cleared; only the overall height differs between
        /// the two orientations.
        /// </summary>
        public void Layout()
        {
            
            if (PageManager.Instance.IsLandscapeLayout)// 横長デバイス(左右)
            {
                this.Height = 728;
                BottomArea.Height = 142;
                BottomImage.Height = 142;
            }
            else // 縦長デバイス(左右)
            {
                this.Height = 687;
                BottomArea.Height = 142;
                BottomImage.Height = 142;
            }

            // Any type other than HAN_EI or HAN_SU, for example ZEN_EI or HAN_KATA, is written
            // back to the input manager as HIRA, so unlike Init this changes ime.im.charType
            // itself.
            if (ime.im.charType != CharacterType.HAN_EI && ime.im.charType != CharacterType.HAN_SU)//アサインは英字か数字を入れる
            {
                ime.im.charType = CharacterType.HIRA; 
            }
            
            // SetCharType runs before the field is reset, and the SetSpaceType it calls reads the
            // field, so during this call the space key still sees the previous shift state.
            SetCharType(ime.im.charType, SHIFT_MODE.NORMAL);
            shiftMode = SHIFT_MODE.NORMAL;
        }

        /// <summary>
        /// Refreshes only the space and enter key faces from the current editor state, keeping the
        /// loaded dictionary.
        /// </summary>
        public void Reset()
        {
            SetSpaceType();
            SetKaigyoType();
        }

        #endregion

        #region 各キー表示

        /// <summary>
        /// Picks the key dictionary for the character type and shift state, then rebinds the key
        /// grid. ONCE and ALWAYS both select the shifted set. An unlisted type such as RESTORE leaves
        /// qwertyDict as it was.
        /// </summary>
        public void SetCharType(CharacterType charType, SHIFT_MODE shiftMode = SHIFT_MODE.NORMAL)
        {
            // The parameter shiftMode hides the field of the same name; everything in this method
            // reads the parameter except SetSpaceType, which reads the field.
            var shift = shiftMode != SHIFT_MODE.NORMAL;

            InitializeQwertyInfo();

            switch (charType)
            {
                case CharacterType.HIRA:
                    qwertyDict = shift ? DICT_QWERTY_HIRA_SHIFT : DICT_QWERTY_HIRA;
                    break;
                case CharacterType.ZEN_KATA:
                    qwertyDict = shift ? DICT_QWERTY_ZEN_KATA_SHIFT : DICT_QWERTY_ZEN_KATA;
                    break;
                case CharacterType.HAN_KATA:
                    qwertyDict = shift ? DICT_QWERTY_HAN_KATA_SHIFT : DICT_QWERTY_HAN_KATA;
                    break;
                case CharacterType.ZEN_EI:
                    qwertyDict = shift ? DICT_QWERTY_ZEN_EI_SHIFT : DICT_QWERTY_ZEN_EI;
                    break;
                case CharacterType.HAN_EI:
                    qwertyDict = shift ? DICT_QWERTY_HAN_EI_SHIFT : DICT_QWERTY_HAN_EI;
                    break;
                case CharacterType.ZEN_SU:
                    qwertyDict = DICT_QWERTY_ZEN_SU;
                    qwertyDict = (shift ? DICT_QWERTY_ZEN_SU_SHIFT : DICT_QWERTY_ZEN_SU);
                    break;
                case CharacterType.HAN_SU:
                    qwertyDict = shift ? DICT_QWERTY_HAN_SU_SHIFT : DICT_QWERTY_HAN_SU;
                    break;
            }

            if (ime != null)
            {
                // The conversion face follows ime.im.charType, not the charType argument, and its
                // flag is true only for HIRA while the editor reports editing in progress.
                qwertyBindClass.ChangeHenkan(ime.im.charType, ime.im.charType == CharacterType.HIRA && ime.editorControl.IsEditing(true), shift);
            }

            // qwertyDict must already hold the new dictionary here, because both helpers reload it
            // with RESTORE before the final load below binds it with the real character type.
            SetSpaceType();
            SetKaigyoType();

            //未変換部分のシフト有無
            qwertyBindClass.SetShiftKeyset(shiftMode);

            //QWERTYキー
            this.QwertyKeyGrid.DataContext = null;
            // Clearing DataContext first and then assigning the same qwertyBindClass instance
            // forces every binding in the grid to re-read; assigning the unchanged object alone
            // would not refresh them.
            qwertyBindClass.LoadKeyset(qwertyDict, charType);
            this.QwertyKeyGrid.DataContext = qwertyBindClass;
        }

        /// <summary>
        /// Recomputes the space key face; shift is taken from the field, so any non-NORMAL state
        /// (ONCE or ALWAYS) counts as shifted.
        /// </summary>
        public void SetSpaceType()
        {
            bool shift = shiftMode != SHIFT_MODE.NORMAL;

            if (ime != null)
            {
                qwertyBindClass.ChangeHenkan(ime.im.charType, ime.im.charType == CharacterType.HIRA && ime.editorControl.IsEditing(true), shift);
            }

            //QWERTYキー
            this.QwertyKeyGrid.DataContext = null;
            // RESTORE reloads the current dictionary without switching the character type, so only
            // the faces that depend on state change.
            qwertyBindClass.LoadKeyset(qwertyDict, CharacterType.RESTORE);
            this.QwertyKeyGrid.DataContext = qwertyBindClass;
        }

        /// <summary>
        /// Recomputes the enter key face by passing the editor's editing flag to ChangeKakutei,
        /// then reloads the current dictionary with RESTORE.
        /// </summary>
        public void SetKaigyoType()
        {
            if (ime != null)
            {
                qwertyBindClass.ChangeKakutei(ime.editorControl.IsEditing(true));
            }

            //QWERTYキー
            this.QwertyKeyGrid.DataContext = null;
            qwertyBindClass.LoadKeyset(qwertyDict, CharacterType.RESTORE);
            this.QwertyKeyGrid.DataContext = qwertyBindClass;
        }

        #endregion

        #region フリック

        /// <summary>
        /// マウスUpによるフリックキー
        /// </summary>
        private void SystemFlick_Click(object sender, RoutedEventArgs e)
        {
             // The key preview is hidden on every Click, including the Clicks that are swallowed
             // below.
             ime.HidePopupKey();
            // ボタンのClickでは、マウスによる操作のみを受け付ける
            if (this.touchId == 1)
            {
                // S4Button maps to TYPE, S3Button to KEY and any other flick button to CHAR; the
                // two checks are independent and each replaces the default.
                FlickControl.FLICK_TYPE ft = FlickControl.FLICK_TYPE.CHAR;
                Button button = (Button)sender;

                if(button.Name.Equals(S4Button.Name))
                {
                    ft = FlickControl.FLICK_TYPE.TYPE;
                }
                if(button.Name.Equals(S3Button.Name))
                {
                    ft = FlickControl.FLICK_TYPE.KEY;
                }

                // The direction comes from the move handlers, so it is the last direction reached
                // before the button was released.
                ime.flickControl.SystemFlickClickSub(ft, currentFlickDirection);

                // Completing a flick clears shift in every mode, ALWAYS included, and rebinds the
                // keys for whatever type the flick left in the input manager.
                shiftMode = SHIFT_MODE.NORMAL;
                SetCharType(ime.im.charType, shiftMode);
            }
            // Touch操作、かつMouceDown/MouseUp処理で処理しなかった場合、
            // 次のTouch操作でClickが発生するので、Clickを無視するためにイベントを処理する
            else if (this.touchId == -2 || this.touchId == -3)
            {
                // -2 and -3 are set by SystemFlick_TouchUp; this Click is the one WPF raises for
                // that finished touch, so it is consumed and the state goes back to 1, ready for
                // mouse or touch.
                this.touchId = 1;
            }
        }

        /// <summary>
        /// タッチによるフリックキー
        /// </summary>
        private void SystemFlick_TouchDown(object sender, TouchEventArgs e)
        {
            // Input is accepted only when touchId is 1, -2 or -3; while a finger is tracked,
            // touchId holds its device id and a second finger is ignored.
            ime.HidePopupKey();
            // Mouseによる操作が行われていない(Touch開始)、
            // もしくはアクティブなTouchが終了していない(TouchUp/TouchCancelが発生していない)
            // 場合Touch処理を行う
            if (this.touchId == 1
             || this.touchId == -2
             || this.touchId == -3)
            {

                FlickControl.FLICK_TYPE ft = FlickControl.FLICK_TYPE.CHAR;
                this.prevTouchButton = (Button)sender;

                Button button = (Button)sender;
                
                if (button.Name.Equals(S4Button.Name))
                {
                    ft = FlickControl.FLICK_TYPE.TYPE;
                }
                if (button.Name.Equals(S3Button.Name))
                {
                    ft = FlickControl.FLICK_TYPE.KEY;
                }
                
                // Storing the device id restricts TouchMove and TouchUp to this finger, and
                // because the value is no longer 1 the mouse move and up handlers ignore mouse
                // events raised for the same contact.
                this.touchId = e.TouchDevice.Id;
                this.prevTouchButton = (Button)sender;

                UIElement elm = sender as UIElement;
                if (elm != null)
                {
                    // Capturing the touch keeps TouchMove and TouchUp coming to this button even
                    // after the finger slides outside it during the flick.
                    elm.CaptureTouch(e.TouchDevice);
                }

                ime.flickControl.SystemFlickMouseDownSub(ft);
            }
        }

        private void SystemFlick_MouseDown(object sender, MouseEventArgs e)
        {
            // The timer reads this flag to keep the shortcut button disabled while the cursor
            // stays over this window.
            SharedDatas.Instance.IsMouseClick = true;
            // Touchによる操作が行われていない(Mouse開始)、もしくはアクティブなTouchが終了
            // している(TouchUp/TouchCancelが発生している)場合Mouse処理を行う
            if (this.touchId == 1
             || this.touchId == -2
             || this.touchId == -3)
            {
                // Only a left-button press starts a flick; it uses the same button-to-type mapping
                // as the other flick handlers.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    FlickControl.FLICK_TYPE ft = FlickControl.FLICK_TYPE.CHAR;
                    Button button = (Button)sender;

                    if (button.Name.Equals(S4Button.Name))
                    {
                        ft = FlickControl.FLICK_TYPE.TYPE;
                    }
                    if (button.Name.Equals(S3Button.Name))
                    {
                        ft = FlickControl.FLICK_TYPE.KEY;
                    }

                    ime.flickControl.SystemFlickMouseDownSub(ft);
                }
            }
        }

        /// <summary>
        /// マウスによるフリック移動
        /// </summary>
        private void SystemFlick_MouseMove(object sender, MouseEventArgs e)
        {

            // Active only while no touch is tracked and the left button is held; the new direction
            // is computed from the cursor position relative to the button and its actual size,
            // with the previous direction passed in.
            if (this.touchId == 1 && e.LeftButton == MouseButtonState.Pressed)
            {
                Point point = e.GetPosition((Button)sender);

                Button button = (Button)sender;
                currentFlickDirection = ime.flickControl.SystemFlickMouseMoveSub(currentFlickDirection, point.X, point.Y, button.ActualWidth, button.ActualHeight);
            }
        }

        /// <summary>
        /// タッチによるフリック移動
        /// </summary>
        private void SystemFlick_TouchMove(object sender, TouchEventArgs e)
        {
            // Events from other fingers are ignored; the point is taken relative to the pressed
            // button, as in the mouse path.
            if (e.TouchDevice.Id == this.touchId)
            {
                TouchPoint point = e.GetTouchPoint((Button)sender);

                Button button = (Button)sender;
                currentFlickDirection = ime.flickControl.SystemFlickMouseMoveSub(currentFlickDirection, point.Position.X, point.Position.Y, button.ActualWidth, button.ActualHeight);
            }
        }

        /// <summary>
        /// マウスによるフリック終了
        /// </summary>
        private void SystemFlick_MouseUp(object sender, MouseEventArgs e)
        {
            // Touchによる操作が行われていない場合　Mouse終了処理を行う
            if (this.touchId == 1)
            {
                // A released left button means the flick ends here and its character is committed
                // with the tracked direction.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    FlickControl.FLICK_TYPE ft = FlickControl.FLICK_TYPE.CHAR;
                    Button button = (Button)sender;

                    if (button.Name.Equals(S4Button.Name))
                    {
                        ft = FlickControl.FLICK_TYPE.TYPE;
                    }
                    if (button.Name.Equals(S3Button.Name))
                    {
                        ft = FlickControl.FLICK_TYPE.KEY;
                    }

                    ime.flickControl.SystemFlickMouseUpSub(ft, currentFlickDirection);

                    // A flick away from the centre may have changed the character type, so the
                    // keys are rebound at once with the current shift.
                    if (currentFlickDirection != FlickControl.DIRECTION.CENTER)
                    {
                        SetCharType(ime.im.charType, shiftMode);
                    }
                    else
                    {
                        // イベント内全体で　this.touchId != 1　の場合、　Upで確定した対象がKeyDown, KeyUpで
                        // 取得した対象と一致しないため、　ここでイベントの送出を行ないます（Windowsのエミュレーション)
                        if (this.touchId != 1 && sender == this.prevTouchButton)
                        {
                            ime.flickControl.SystemFlickClickSub(ft, currentFlickDirection);
                        }
                    }

                    // As with Click, finishing a flick clears every shift mode.
                    shiftMode = SHIFT_MODE.NORMAL;
                    SetCharType(ime.im.charType, shiftMode);
                }
            }
            // Touch操作、かつMouceDown/MouseUp処理で処理しなかった場合、
            // 次のTouch操作でClickが発生するので、Clickを無視するためにイベントを処理する
            else if (this.touchId == -2)
            {
                // touchId参照でClick処理が行われるため、無効化しない
                this.touchId = 1;
            }
        }

        /// <summary>
        /// タッチによるフリック終了
        /// </summary>
        private void SystemFlick_TouchUp(object sender, TouchEventArgs e)
        {
            
            // Only the finger recorded at TouchDown ends the flick; the button type is taken from
            // prevTouchButton rather than from the sender.
            if (e.TouchDevice.Id == this.touchId)
            {
                FlickControl.FLICK_TYPE ft = FlickControl.FLICK_TYPE.CHAR;
                Button button = this.prevTouchButton;

                if (button.Name.Equals(S4Button.Name))
                {
                    ft = FlickControl.FLICK_TYPE.TYPE;
                }
                if (button.Name.Equals(S3Button.Name))
                {
                    ft = FlickControl.FLICK_TYPE.KEY;
                }
                
                ime.flickControl.SystemFlickMouseUpSub(ft, currentFlickDirection);

                //イベント内全体で　this.touchId != 1　の場合、　Upで確定した対象がKeyDown, KeyUpで
                //取得した対象と一致しないため、　ここでイベントの送出を行ないます（Windowsのエミュレーション)
                if (this.touchId != 1 && sender == this.prevTouchButton)
                {
                    ime.flickControl.SystemFlickClickSub(ft, currentFlickDirection);
                }

                shiftMode = SHIFT_MODE.NORMAL;
                SetCharType(ime.im.charType, shiftMode);

                UIElement elm = this.prevTouchButton as UIElement;
                if (elm != null)
                {
                    // Releases the capture taken at TouchDown before the button reference is
                    // cleared.
                    elm.ReleaseTouchCapture(e.TouchDevice);
                }
                this.prevTouchButton = null;

                // 選択肢内での完結の場合はButton.ClickのTouch操作の区別はできないため
                // TouchUpで状態を変更しつつClickを無視する値にします。
                if (currentFlickDirection == FlickControl.DIRECTION.CENTER)
                {
                    this.touchId = -3;
                }
                // Touchは常に　Button.Click が発生してしまうためそれを無視する
                else
                {
                    this.touchId = -2;
                }

                // ButtonのエリアでTupが発生したレア状態でClickが発生した場合に処理がStopするのを回避
                if(sender.GetType() != typeof(Button))
                {
                    this.touchId = -2;
                }
            }
        }


        #endregion

        #region シフト・②・W・A・S・C

        #region シフト

        //シフトボタン
        private void C1Button_Click(object sender, RoutedEventArgs e)
        {
            // Routes to the shared key handler as if S1Button were pressed, so it runs the shift
            // cycle.
            QwertyButton_ClickSub(S1Button);
        }

        #endregion

        //②ボタン
        private void C2Button_Click(object sender, RoutedEventArgs e)
        {
            // repeatInApp is the value PreviewMouseDown stored for this press.
            ime.im.RequestLeft(repeatInApp);
        }

        //マルチ変換ボタン
        private void C3Button_Click(object sender, RoutedEventArgs e)
        {
            // Acts as the S5Button key, that is space or conversion.
            QwertyButton_ClickSub(S5Button);
        }

        //半角・全角ボタンボタン（文字種選択）
        private void C4Button_Click(object sender, RoutedEventArgs e)
        {
            //現時点では何もしない
        }

        //1/3ボタン候補選択画面を表示
        private void C5Button_Click(object sender, RoutedEventArgs e)
        {
            // Calls DoSizeChange on the candidate control with no arguments.
            ime.candControl.DoSizeChange();
        }

        #endregion

        #region QWERTYキー

        /// <summary>
        /// マウスとタッチのQWERTYボタンをクリック処理
        /// </summary>
        private void QwertyButton_Click(object sender, RoutedEventArgs e)
        {
            // WPF's RepeatButton does not derive from Button, so the two casts pick different
            // overloads: Button goes to the character, shift and space path, RepeatButton to
            // backspace and cursor keys; any other sender is ignored.
            Button btn = sender as Button;

            if (btn != null)
            {
                QwertyButton_ClickSub(btn);
            }
            else
            {
                RepeatButton repeat = sender as RepeatButton;

                if (repeat != null)
                {
                    QwertyButton_ClickSub(repeat);
                }
            }
        }


        //プレビュー出現
        private void QwertyButton_MouseDownSub(Button sender)
        {
            SharedDatas.Instance.IsMouseClick = true;
            // Only keys present in the current dictionary get a preview; the image is built from
            // the first string stored for that key.
            if (qwertyDict.ContainsKey(sender.Name))
            {
                sender.PointFromScreen(new Point(0, 0));
                ime.ShowPopupKey(sender, -31, -57, 126, 228, qwertyBindClass.GetImage(qwertyDict[sender.Name].ToList()[0], 1));
            }
        }

        //プレビュー消滅
        private void QwertyButton_MouseUpSub(Button sender)
        {
            ime.HidePopupKey();
        }

        //マウスで押した時のプレビュー出現
        private void QwertyButton_MouseDown(object sender, MouseEventArgs e)
        {
            QwertyButton_MouseDownSub((Button)sender);
        }

        //マウスで指を離したときのプレビュー消滅
        private void QwertyButton_MouseUp(object sender, MouseEventArgs e)
        {
            QwertyButton_MouseUpSub((Button)sender);
        }

        //タッチで押したときのプレビュー出現
        private void QwertyButton_TouchDown(object sender, TouchEventArgs e)
        {
            QwertyButton_MouseDownSub((Button)sender);
        }
        
        //タッチで指を離したときのプレビュー消滅
        private void QwertyButton_TouchUp(object sender, TouchEventArgs e)
        {
            QwertyButton_MouseUpSub((Button)sender);
        }


        /// <summary>
        /// 左右　文字キー共通処理
        /// </summary>
        private void QwertyButton_ClickSub(Button button)
        {
            // Checks run in a fixed order: shift (S1), S3, space or conversion (S5) and enter
            // (S8); any other name is treated as a character key looked up in qwertyDict.
            SharedDatas.Instance.IsMouseClick = true;

            if (button.Name.Equals(S1Button.Name))
            {
                // Kana and alphabet types cycle NORMAL to ONCE to ALWAYS to NORMAL; number types
                // toggle NORMAL and ALWAYS, leaving ONCE unchanged, and any other type leaves
                // shift untouched.
                switch (ime.im.charType)
                {
                    case CharacterType.HIRA: //文字種がひらがな
                    case CharacterType.ZEN_KATA: //文字種がカタカナ
                    case CharacterType.HAN_KATA: //文字種がカタカナ2
                    case CharacterType.ZEN_EI: //文字種がアルファベット
                    case CharacterType.HAN_EI: //文字種がアルファベット2
                        {
                            switch (shiftMode)
                            {
                                case SHIFT_MODE.NORMAL:
                                    // 通常状態なので、２回タップのためにシフトのみにして、次のタップでシフトを落とす。
                                    shiftMode = SHIFT_MODE.ONCE;
                                    break;
                                case SHIFT_MODE.ONCE:
                                    // シフト中１回押下なので次回からはずっとシフト中とする。
                                    shiftMode = SHIFT_MODE.ALWAYS;
                                    break;
                                case SHIFT_MODE.ALWAYS:
                                    shiftMode = SHIFT_MODE.NORMAL;
                                    break;
                            }
                        }
                        break;
                    case CharacterType.ZEN_SU:
                    case CharacterType.HAN_SU:
                        switch (shiftMode)
                        {
                            case SHIFT_MODE.NORMAL:
                                shiftMode = SHIFT_MODE.ALWAYS;
                                break;
                            case SHIFT_MODE.ALWAYS:
                                shiftMode = SHIFT_MODE.NORMAL;
                                break;
                        }
                        break;
                }

                SetCharType(ime.im.charType, shiftMode);

                // Focus goes back to the editor only when neither the input manager nor the page
                // manager is in direct mode.
                if (!ime.im.IsDirect() && !PageManager.Instance.IsDirectIme)
                {
                    ime.editorControl.editor.Focus();
                }

                return;
            }

            if (button.Name.Equals(S3Button.Name))
            {
                // S3 completes a KEY flick to the right and then clears shift.
                ime.flickControl.SystemFlickMouseUpSub(FlickControl.FLICK_TYPE.KEY, FlickControl.DIRECTION.RIGHT);
                shiftMode = SHIFT_MODE.NORMAL;
                SetCharType(ime.im.charType, shiftMode);
            }
            else if (button.Name.Equals(S5Button.Name))
            {
                //全角/半角のどちらで処理するか判定
                InputSpaceType spaceType = InputSpaceType.HAN;

                bool isHenkanMode = false;

                // && binds tighter than ||, so this holds for HIRA while editing or in direct
                // mode, or for ZEN_KATA in direct mode only; for example ZEN_KATA with editing in
                // progress but not direct goes to the else branch.
                if ((ime.editorControl.IsEditing(true) || ime.im.IsDirect())    
                        && ime.im.charType == CharacterType.HIRA
                    || ime.im.IsDirect() && ime.im.charType == CharacterType.ZEN_KATA)
                {
                    spaceType = InputSpaceType.HENKAN;

                    isHenkanMode = true;

                    //連想変換をやめる
                    ime.candControl.ResetConnectionPrediction();
                } 
                else
                {
                    // Without shift only ZEN_KATA gives a full-width space; with ONCE or ALWAYS,
                    // HIRA, ZEN_KATA, ZEN_EI and ZEN_SU do; HAN_EI, for example, always stays HAN.
                    switch (shiftMode)
                    {
                        case SHIFT_MODE.NORMAL:
                        {
                            switch (ime.im.charType)
                            {
                                case CharacterType.ZEN_KATA:

                                    spaceType = InputSpaceType.ZEN;

                                    break;
                            }
                        }
                        break;
                        default:
                        {
                            switch (ime.im.charType)
                            {
                                case CharacterType.HIRA:
                                case CharacterType.ZEN_KATA:
                                case CharacterType.ZEN_EI:
                                case CharacterType.ZEN_SU:

                                    spaceType = InputSpaceType.ZEN;

                                    break;
                            }
                        }
                        break;
                    }
                    
                } 

                // repeatInApp comes from QwertyButton_PreviewMouseDown, which tunnels before Click
                // and so has already run for this press.
                ime.im.RequestSpace(spaceType, repeatInApp);

                //Mozc変換開始時にボタンを赤マルにする
                if (isHenkanMode && !ime.im.IsDirect())
                {
                    // The key is disabled and passed to DoSizeChange only when conversion started
                    // outside direct mode.
                    button.IsEnabled = false;
                    ime.candControl.DoSizeChange(false, button);
                }

                // A one-shot shift is used up by this key, as it is by a character key.
                if (shiftMode == SHIFT_MODE.ONCE)
                {
                    shiftMode = SHIFT_MODE.NORMAL;
                    SetCharType(ime.im.charType, shiftMode);
                }

                // When the input manager reports YOSOKU after the request, the associated
                // prediction is reset and the cursor is placed at the end of the selection.
                if (ime.im.spaceType == InputManager.SpaceType.YOSOKU) 
                {

                    ime.candControl.ResetConnectionPrediction();
                    ime.editorControl.RequestSetCursor(ime.editorControl.GetSelectionEndIndex(true));
                }


                SetSpaceType();
                return;
            }
            else if (button.Name.Equals(S8Button.Name))
            {
                // Enter changes whether text is being edited, so both the space and enter faces
                // are recomputed.
                ime.im.RequestEnter(repeatInApp);

                SetSpaceType();
                SetKaigyoType();
                return;
            }

            // A null dictionary or an unknown button name ends the handler without input and
            // without clearing shift.
            if (qwertyDict == null)
            {
                return;
            }
            if (!qwertyDict.ContainsKey(button.Name))
            {
                return;
            }

            // Only the first string of the key's list is typed.
            System.Collections.Generic.List<string> charList = qwertyDict[button.Name] as System.Collections.Generic.List<string>;

            if (ime.im.IsDirect())
            {
                ime.im.RequestInput(charList.ElementAt(0), "");
            }
            else
            {
                string s = charList.ElementAt(0);

                // cursorDiff is the cursor's offset inside the selected text, and preStr is that
                // text up to the cursor plus the new key; for selected "k" starting at 0, cursor 1
                // and s "a", preStr is "ka" and cursorDiff becomes 2.
                int cursorDiff = (ime.editorControl.GetCursorIndex(true) - ime.editorControl.GetSelectionStartIndex(true));
                string preStr = ime.editorControl.GetSelectingText(true).Substring(0, cursorDiff) + s;

                cursorDiff += s.Length;

                switch (ime.im.charType)
                {
                    case CharacterType.HIRA:
                        {
                            // The first argument selects the conversion target: 0 here for HIRA, 1
                            // for ZEN_KATA and 2 for HAN_KATA.
                            CONV_ROMA conv = ime.im.ConvertRoma(0, preStr, cursorDiff);

                            if (conv.result.Length != 0)
                            {
                                // replaceLength minus s.Length is the number of characters before
                                // the new key that the conversion covered; at 0 the result is
                                // simply inserted, otherwise that count goes to RequestReplace,
                                // for example 2 minus 1 gives 1 for "ka".
                                if (conv.replaceLength - s.Length == 0)
                                {
                                    ime.im.RequestInput(conv.result, "");
                                }
                                else
                                {
                                    ime.im.RequestReplace(conv.result, conv.replaceLength - s.Length);
                                }
                            }
                            else
                            {
                                // An empty result means nothing converted, so the raw key string
                                // is inserted as typed.
                                ime.im.RequestInput(s, "");
                            }
                        }
                        break;
                    case CharacterType.ZEN_KATA:
                        {
                            CONV_ROMA conv = ime.im.ConvertRoma(1, preStr, cursorDiff);

                            if (conv.result.Length != 0)
                            {
                                if (conv.replaceLength - s.Length == 0)
                                {
                                    ime.im.RequestInput(conv.result, "");
                                }
                                else
                                {
                                    ime.im.RequestReplace(conv.result, conv.replaceLength - s.Length);
                                }
                            }
                            else
                            {
                                ime.im.RequestInput(s, "");
                            }
                        }
                        break;
                    case CharacterType.HAN_KATA:
                        {
                            CONV_ROMA conv = ime.im.ConvertRoma(2, preStr, cursorDiff);

                            if (conv.result.Length != 0)
                            {
                                if (conv.replaceLength - s.Length == 0)
                                {
                                    ime.im.RequestInput(conv.result, "");
                                }
                                else
                                {
                                    ime.im.RequestReplace(conv.result, conv.replaceLength - s.Length);
                                }
                            }
                            else
                            {
                                ime.im.RequestInput(s, "");
                            }
                        }
                        break;
                    case CharacterType.ZEN_EI:
                    case CharacterType.HAN_EI:
                        {
                            ime.im.RequestInput(s, "");
                        }
                        break;
                    // Number and other types insert the key and commit it at once, with Enter in a
                    // single-line editor and RequestConfirm otherwise.
                    default:
                        {
                            ime.im.RequestInput(s, "");

                            if (ime.im.IsSingleLine())
                            {
                                ime.im.RequestEnter(true);
                            }
                            else
                            {
                                ime.im.RequestConfirm();
                            }
                        }
                        break;
                }
            }

            // One-shot shift lasts for exactly one character and is then dropped.
            if (shiftMode == SHIFT_MODE.ONCE)
            {
                shiftMode = SHIFT_MODE.NORMAL;
                SetCharType(ime.im.charType, shiftMode);
            }

            SetSpaceType();
            SetKaigyoType();
        }

        /// <summary>
        /// 上下左右　方向キー共通処理
        /// </summary>
        private void QwertyButton_ClickSub(RepeatButton button)
        {
            // Backspace can end or change editing, so it refreshes both key faces; the left and
            // right moves leave them as they are.
            SharedDatas.Instance.IsMouseClick = true;
            if (button.Name.Equals(S2Button.Name))
            {
                ime.im.RequestBackspace(repeatInApp);

                SetSpaceType();
                SetKaigyoType();
            }
            else if (button.Name.Equals(S6Button.Name))
            {
                ime.im.RequestLeft(repeatInApp);
            }
            else if (button.Name.Equals(S7Button.Name))
            {
                ime.im.RequestRight(repeatInApp);
            }
        }


        #endregion

        /// <summary>
        /// Opens the shortcut key screen as a large sub page, flagged as opened from the IME
        /// assist.
        /// </summary>
        private void ShortcutkeyAssistMaxButton_Click(object sender, RoutedEventArgs e)
        {
            ShortcutKeyControl shortcutKeyControl = new ShortcutKeyControl();
            shortcutKeyControl.IsImeAssistRoute = true;
            PageManager.Instance.AddLargeSubPage(shortcutKeyControl);
        }

        /// <summary>
        /// Runs every 100 ms and compares the window under the mouse with this control's main
        /// window.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {

                //ImeAssist呼び出しのウィンドウを取得
                POINT point;
                IntPtr hWnd = IntPtr.Zero;
                if (GetCursorPos(out point))
                {
                    // If GetCursorPos fails, hWnd stays IntPtr.Zero, the comparison below fails
                    // and the else branch runs.
                    hWnd = WindowFromPoint(point);;
                }
                
                // Disabled while the cursor is over this window after a key press; otherwise
                // enabled unless the page manager is in direct IME mode, and the click flag is
                // cleared.
                if (hWnd == myselfWindow && SharedDatas.Instance.IsMouseClick)
	            {
                    ShortcutkeyAssistMaxButton.IsEnabled = false;
	            }
                else
                {
                    if (PageManager.Instance.IsDirectIme)
                    {
                         ShortcutkeyAssistMaxButton.IsEnabled = false;
                    }
                    else
                    {
                        ShortcutkeyAssistMaxButton.IsEnabled = true;
                    }
                    SharedDatas.Instance.IsMouseClick = false;
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Keeps the main window handle and starts the cursor-polling timer; a new timer is created
        /// on every Loaded.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //ハンドルを保持
            myselfWindow = new WindowInteropHelper(PageManager.Instance.MainWindow).Handle;

            //*******************************************
            //******　常にマウスの位置を取得するタイマー
            //*******************************************
            dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
            // 100 milliseconds between ticks.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Start();
            // Removing the handler before adding it means repeated Loaded events leave only one
            // Unloaded subscription.
            this.Unloaded -= new RoutedEventHandler(QwertyInputControl_Unloaded);
            this.Unloaded += new RoutedEventHandler(QwertyInputControl_Unloaded);
        }

        private void QwertyInputControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stops the timer created by the latest Loaded.
            dispatcherTimer.Stop();
        }

        /// <summary>
        /// キーの長押しをやめる判定のためのイベント
        /// </summary>
        private void QwertyButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Key repeat in the app is off in direct mode and for an empty editor, and on only
            // when the editor already holds text.
            if (ime.im.IsDirect()) //一行エディタ
            {
                repeatInApp = false;
            }
            else if (ime.editorControl.GetText(true).Length > 0) //文章エディタ
            {
                repeatInApp = true;
            }
            else //文章エディタ
            {
                repeatInApp = false;
            }

        }
        /// <summary>
        /// キーの長押しをやめる判定のためのイベント
        /// </summary>
        private void QwertyButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            //指を離したら　値の受け取り判定
            if (ime.editorControl.GetSelectingText(true).Length > 0)
            {
                // Runs only when the editor has selected text after the press.
                ime.im.NotifyChange(-1);
            }
        }
    }
}
