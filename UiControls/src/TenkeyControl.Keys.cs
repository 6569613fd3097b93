/*
 * Handles the ten-key control's button and flick input: the C buttons switch the character type,
 * and the S buttons undo or step back, move the cursor, delete, insert a space or start
 * conversion, and send Enter. Tapping the same character key again cycles through that key's
 * clickDict list, using currentDictIndex, toggleDict, prevClickButtonName and allowClickToggle. In
 * direct mode the cycle moves focus through directCandList in ime.candControl instead of replacing
 * text. SetCharType chooses the flickDict and clickDict that the flick handlers read. The flick
 * handlers use touchId as a small state machine so that mouse events raised from a touch are not
 * handled twice. ime must be set through SetImeRef before Layout, Reset or any button handler
 * runs, because they all dereference it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UiControls{
    /// <summary>
    /// 能らOでwgョlIuWFNgj
    /// </summary>
    public partial class TenkeyControl : UserControl{

#region \
        /// <summary>
        /// rgeLXgObVjIɏĂԂƂÑeJbg
        /// </summary>
        void Init(){
	    // Resets the binding object's own state and stops the highlight timer; it does not rebind
	    // the grid, which ResetControl does next.
	    tenkeyBindClass.Init();
            StopTimer();
        }

        /// <summary>
        /// IϒJ΍Rg
        /// </summary>
        public void ResetControl()
        {
            // Init runs first so the grid is rebound to the binding object only after that object
            // has been reset.
            Init();
            TenkeyGrid.DataContext = tenkeyBindClass;
        }

        /// <summary>
        /// AÓNbNgOiXVEQj
        /// </summary>
        public void DisableClickToggle()
        {
            // Clearing both flags stops the next tap on the same key from cycling forward and
            // stops S1 from stepping back through the cycle.
            this.allowClickToggle = false;
            this.allowClickReverseToggle = false;
        }

        /// <summary>
        /// IME̎QƂݒ
        /// </summary>
        /// <param name="_ime">IME̎QƂɐݒ</param>
        public void SetImeRef(ImeAssistControl _ime)
        {
            // Every handler and Layout read ime.im, ime.editorControl and ime.candControl through
            // this reference, so it must be set before any of them run.
            this.ime = _ime;
        }

        /// <summary>
        /// }`j^[ɑΉƂ̕ω莖O
        /// </summary>
        public void Layout() {
            // The height differs between landscape and portrait; the bottom area and bottom image
            // get 142 in both cases.
            if (PageManager.Instance.IsLandscapeLayout) {
                this.Height = 728.0;
                this.BottomArea.Height = 142.0;
                this.BottomImage.Height = 142.0;
            }
            else {
                this.Height = 687.0;
                this.BottomArea.Height = 142.0;
                this.BottomImage.Height = 142.0;
            }

            // Any character type other than HAN_EI or HAN_SU is reset to HIRA, so a ZEN_KATA,
            // ZEN_EI, ZEN_SU or HAN_KATA setting does not survive a layout pass.
            if (ime.im.charType != VmControls.CharacterType.HAN_EI && ime.im.charType != VmControls.CharacterType.HAN_SU)
            {
                ime.im.charType = VmControls.CharacterType.HIRA;
            }
            SetCharType(ime.im.charType);
        }

        /// <summary>
        /// Vɒljݒ؂ւ
        /// </summary>
        public void Finish() {
            // This is the only place in this code that sets S1Button back to enabled.
            S1Button.IsEnabled = true;
        }
#endregion

        /// <summary>
        /// Z b g
        /// </summary>
        public void Reset()
        {
            // The index and both toggle flags are cleared, so the next key tap starts a new cycle
            // instead of continuing the old one.
            this.seionIndex = 0;
            this.allowClickToggle = false;
            this.allowClickReverseToggle = false;

            // When nothing is being edited, all cycling state is dropped and toggle mode is turned
            // back on, so the next tap starts fresh.
            if (!ime.editorControl.IsEditing(true))
            {
                // ̗Ŏavȑ̂ݑΉ
                this.toggleDict = null;
                this.currentDictIndex = 0;
                tenkeyBindClass.SetToggleMode(true);
                this.directCandList.Clear();
                this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.NONE;
            }
            else
            {
                // t[ԗɏΉ
                if (!ime.editorControl.IsCursorLast(true))
                {
                    // With the cursor inside the text rather than at its end, toggle mode is
                    // turned off, because the letter at the cursor is not the one being cycled.
                    tenkeyBindClass.SetToggleMode(false);
                }
                else
                {
                    // At the end of the text, toggle mode is turned on only while a toggle list is
                    // still held; if toggleDict is null the mode is left as it is.
                    if(toggleDict!=null)
                    {
                        tenkeyBindClass.SetToggleMode(true);
                    }
                }
            }
            // Clearing the saved button name and the seion state last means an UpdateKey call sees
            // the reset state.
            InitializeSaveInfo();
            InitializeSeionInfo();
            this.UpdateKey();
        }

        /// <summary>
        /// L^錾̏
        /// </summary>
        private void InitializeSaveInfo()
        {
            // An empty name never equals a button's Name, so the next tap cannot count as a repeat
            // of the same key.
            this.prevClickButtonName = "";
            this.allowClickToggle = false;
        }

        /// <summary>
        /// iEčŹ錾̏
        /// </summary>
        private void InitializeSeionInfo()
        {
            // seionIndex -1 together with a null seionList marks that no seion or dakuon info is
            // held for the cursor letter.
            this.seionType = TenkeyControl.SeionDakuonType.UNKNOWN;
            this.seionIndex = (-1);
            this.seionList = null;
        }

        private void C1Button_Click(object sender, RoutedEventArgs e){
	    ime.im.ChangeCharType(VmControls.CharacterType.HIRA);
        }
        private void C2Button_Click(object sender, RoutedEventArgs e){
	    ime.im.ChangeCharType(VmControls.CharacterType.ZEN_EI);
        }
        private void C3Button_Click(object sender, RoutedEventArgs e){
	    ime.im.ChangeCharType(VmControls.CharacterType.HAN_EI);
        }
        private void C4Button_Click(object sender, RoutedEventArgs e){
        }
        private void C5Button_Click(object sender, RoutedEventArgs e){
	    ime.im.ChangeCharType(VmControls.CharacterType.ZEN_KATA);
        }
        private void S1Button_Click(object sender, RoutedEventArgs e){
	    // Each S handler sets this shared flag first, so the code that reads it knows the input
	    // came from a click.
	    VmControls.SharedDatas.Instance.IsMouseClick =true;
            // A pending COPY undo mode takes up one press: it switches back to UNDO and nothing
            // else happens.
            if(ime.im.undoData.undoMode == InputManager.UndoData.UndoMode.COPY)
            {
                ime.im.undoData.undoMode = InputManager.UndoData.UndoMode.UNDO;
            }
            else
            {
                // In direct mode S1 moves focus backward through the direct candidates and wraps;
                // with 3 candidates, index 0 goes to 2.
                if (ime.im.IsDirect())
                {
                    SetTimerForHighlight();

                    // With an empty candidate list there is nothing to focus, so only the
                    // highlight timer is restarted.
                    if (0 < this.directCandList.Count)
                    {
                        currentDictIndex--;
                        if (currentDictIndex < 0)
                        {
                            currentDictIndex = this.directCandList.Count - 1;
                        }
                        ime.candControl.SetFocus(currentDictIndex);
                    }
                }
                else
                {
                    // Selection end equal to the cursor means nothing is selected, so S1 can act
                    // as undo.
                    if (ime.editorControl.GetSelectionEndIndex(true) == ime.editorControl.GetCursorIndex(true))
                    {
                        // While a tap cycle is running, S1 first steps that cycle back and
                        // returns, so no undo happens on the same press.
                        if (this.allowClickReverseToggle && ime.editorControl.IsEditing(true))
                        {
                            this.ReverseToggle();
                            return;
                        }
                        // The undo and return-undo below run only in multi-line input.
                        if (ime.im.IsMultiLine())
                        {
                            switch (ime.im.undoData.undoMode)
                            {
                                case InputManager.UndoData.UndoMode.UNDO:
                                    // Undo is skipped while text is being edited or selected, or
                                    // when the editor has nothing to undo.
                                    if (ime.editorControl.IsEditing(true) ||
                                        ime.editorControl.IsSelecting(true) ||
                                        !ime.editorControl.editor.CanUndo)
                                    {
                                        break;
                                    }
                                    // After undo, the cursor is moved to the last index, so the
                                    // next input goes at the end of the restored text.
                                    ime.editorControl.InitData();
                                    ime.editorControl.editor.Undo();
                                    ime.editorControl.RequestChangeCursorPosition(ime.editorControl.GetLastIndex(true));
                                    break;
                                case InputManager.UndoData.UndoMode.RETURN:
                                    ime.editorControl.GetText(true);
                                    // The negative length selects undoTextLength characters before
                                    // the cursor; only if that selection succeeds is it replaced
                                    // with undoString and the mode returned to UNDO.
                                    if (ime.editorControl.RequestPreTextSelect(-ime.im.undoData.undoTextLength))
                                    {
                                        ime.editorControl.RequestReplace(ime.im.undoData.undoString, ime.im.undoData.undoTextLength);
                                        ime.im.undoData.undoMode = InputManager.UndoData.UndoMode.UNDO;
                                        // A non-empty restored string switches the space key to
                                        // YOSOKU and refreshes the keys and candidates; an empty
                                        // one leaves them as they were.
                                        if (!ime.im.undoData.undoString.Equals(""))
                                        {
                                            ime.im.spaceType = InputManager.SpaceType.YOSOKU;
                                            this.UpdateKey();
                                            ime.im.CandUpdate(-1);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // With a selection present, S1 only steps a running tap cycle back and
                        // never undoes.
                        if (this.allowClickReverseToggle)
                        {
                            this.ReverseToggle();
                        }
                    }
                }
            }
        }
        private void S2Button_Click(object sender, RoutedEventArgs e)
        {
            VmControls.SharedDatas.Instance.IsMouseClick = true;

            // Reset after the move drops the tap cycle and sets toggle mode again based on where
            // the cursor is now.
            ime.im.RequestLeft(repeatInApp);
            Reset();
        }
        private void S3Button_Click(object sender, RoutedEventArgs e){
            VmControls.SharedDatas.Instance.IsMouseClick = true;
        }
        private void S4Button_Click(object sender, RoutedEventArgs e){
            VmControls.SharedDatas.Instance.IsMouseClick = true;
        }
        private void S5Button_Click(object sender, RoutedEventArgs e)
        {
            VmControls.SharedDatas.Instance.IsMouseClick = true;

	    if (ime.im.IsDirect())
	    {
	        // In direct mode, backspace is skipped while the highlight timer is running; the press
	        // only stops the timer and clears the cycle, and the next press deletes.
	        if (timer==null || timer.Enabled == false)	// ԗXV̑O̓vH
	        {
	            ime.im.RequestBackspace(repeatInApp);
	        }
	    }
	    else
	    {
		    ime.im.RequestBackspace(repeatInApp);
	    }
            StopTimer();
            InitializeSeionInfo();

            // The space key returns to SP only when nothing is selected after the deletion.
            if (ime.editorControl.GetSelectingText(true).Length == 0)
            {
                ime.im.spaceType = InputManager.SpaceType.SP;
            }

            // Dropping toggleDict means the next tap on the same key starts a new cycle instead of
            // replacing a neighbouring letter.
            this.toggleDict = null;
            this.UpdateKey();
            // Direct mode also resets all cycling state and clears the candidate view, because the
            // focused candidate no longer matches the text.
            if(ime.im.IsDirect())
            {
		Reset();
            	ime.candControl.ClearView();
            }
            this.allowClickToggle = false;
        }
        private void S6Button_Click(object sender, RoutedEventArgs e){
            VmControls.SharedDatas.Instance.IsMouseClick = true;
	    ime.im.RequestRight(repeatInApp);
            Reset();
        }

        /// <summary>
        /// xe c
        /// jɎqʂOop
        /// </summary>
        private void S7Button_Click(object sender, RoutedEventArgs e)
        {
            // Any space or convert press ends the ability to step back through a tap cycle.
            this.allowClickReverseToggle = false;

            // In direct mode the focused candidate is entered before the space is requested, so
            // the focused candidate text comes before the space.
            if (ime.im.IsDirect())
            {
                //jɎqʂOop
                this.InputCandFocusedText();
            }

            VmControls.SharedDatas.Instance.IsMouseClick = true;

            InputManager.InputSpaceType spaceType = InputManager.InputSpaceType.HAN;
            bool henkan = false;
            // Conversion is chosen only while editing in HIRA; every other case inserts a
            // full-width or half-width space.
            if (ime.editorControl.IsEditing(true) && ime.im.charType == VmControls.CharacterType.HIRA)          // ҏW̓^uŕϊ|jvŉ
            {
                spaceType = InputManager.InputSpaceType.HENKAN;
                henkan = true;
                // When the selection start sits at the cursor, the cursor is first moved one place
                // forward before conversion is requested.
                if (ime.editorControl.GetSelectionStartIndex(true) == ime.editorControl.GetCursorIndex(true))
                {           // JOOKAC
                    ime.editorControl.RequestMoveCursor(1, false);                             // INFOiAp |EhғJ[\̑OɈړjc INFOiŗe͉AϊOʂɒljjJ[ҏW
                }
                ime.candControl.ResetConnectionPrediction();                                   // JOOKAC
            }
            else
            {
                // Full-width character types give a ZEN space and half-width types give a HAN
                // space; a type not listed keeps the HAN default.
                switch (ime.im.charType)
                {
                    case VmControls.CharacterType.HIRA:
                    case VmControls.CharacterType.ZEN_KATA:
                    case VmControls.CharacterType.ZEN_EI:
                    case VmControls.CharacterType.ZEN_SU:
                        spaceType = InputManager.InputSpaceType.ZEN;
                        break;

                    case VmControls.CharacterType.HAN_KATA:
                    case VmControls.CharacterType.HAN_EI:
                    case VmControls.CharacterType.HAN_SU:
                        spaceType = InputManager.InputSpaceType.HAN;
                        break;
                }
           }
            ime.im.RequestSpace(spaceType, repeatInApp);

            // After a convert request, the pressed button is disabled and passed to the candidate
            // control's size change.
            if (henkan)
            {
                Button spaceButton = (Button)sender;
                spaceButton.IsEnabled = false;
                ime.candControl.DoSizeChange(false, spaceButton);
            }
        }
        private void S8Button_Click(object sender, RoutedEventArgs e){
            VmControls.SharedDatas.Instance.IsMouseClick = true;

            if (ime.im.IsDirect())
            {
                //jɎqʂOop
                this.InputCandFocusedText();
            }
            // Stopping the timer before Enter ends the highlight window, and Reset then clears the
            // tap cycle.
            StopTimer();
            ime.im.RequestEnter(repeatInApp);
            Reset();
        }

        /// <summary>
        /// Ė߂̏
        /// </summary>
        /// <returns></returns>
        private bool ReverseToggle()
        {
            // This returns false without doing anything when no toggle list is held.
            bool result = false;
            if (toggleDict != null)
            {
                // Steps back with wrap-around; with 4 entries, index 0 becomes 3.
                currentDictIndex--;
                if (currentDictIndex < 0)
                {
                    currentDictIndex = toggleDict.Count - 1;
                }
                // The number of characters replaced is the length of the entry being inserted, so
                // the replacement assumes the current letter has that same length.
                int length = toggleDict.ElementAt(currentDictIndex).Length;
                ime.im.RequestReplace(toggleDict.ElementAt(currentDictIndex), length);
                SetTimerForHighlight();
                // Forward cycling is allowed again, so the next tap on the same key continues from
                // the entry just restored.
                this.allowClickToggle = true;
                this.UpdateSeionDakuonInfo(ime.editorControl.GetCursorLetter());
                result = true;
            }
            return result;
        }

        /// <summary>
        /// RiXpJ^Jƕ̐؂ւ
        /// </summary>
        private void ToggleCharType()
        {
            // HAN_EI flips to HIRA; any other type, including HIRA, becomes HAN_EI.
            VmControls.CharacterType nowChar = ime.im.charType;
            if (nowChar == VmControls.CharacterType.HAN_EI)
            {
 		ime.im.charType = VmControls.CharacterType.HIRA;
            }
            else
            {
 		ime.im.charType = VmControls.CharacterType.HAN_EI;
            }
 	    SetCharType(ime.im.charType);
        }

        /// <summary>
        /// The character type decides which flick and click dictionaries the flick handlers read
        /// and which key set the grid shows.
        /// </summary>
        public void SetCharType(VmControls.CharacterType charType)
        {
            switch (charType)
            {
                case VmControls.CharacterType.HIRA:
                    this.flickDict = DICT_FLICK_HIRA;
                    this.clickDict = DICT_CLICK_HIRA;
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.HIRA);
                    break;
                case VmControls.CharacterType.ZEN_KATA:
                    this.flickDict = DICT_FLICK_ZEN_KATA;
                    this.clickDict = DICT_CLICK_ZEN_KATA;
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.ZEN_KATA);
                    break;
                // HAN_KATA uses the same flick dictionary in both modes; only the click dictionary
                // depends on whether the input mode is DIRECT.
                case VmControls.CharacterType.HAN_KATA:
                    if (ime.im.inputMode == InputManager.InputMode.DIRECT)
                    {
                        this.flickDict = DICT_FLICK_HAN_KATA_EDIT;
                        this.clickDict = DICT_CLICK_HAN_KATA_DIRECT;
                    }
                    else
                    {
                        this.flickDict = DICT_FLICK_HAN_KATA_EDIT;
                        this.clickDict = DICT_CLICK_HAN_KATA_EDIT;
                    }
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.HAN_KATA);
                    break;
                case VmControls.CharacterType.ZEN_EI:
                    this.flickDict = DICT_FLICK_ZEN_EI;
                    this.clickDict = DICT_CLICK_ZEN_EI;
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.ZEN_EI);
                    break;
                case VmControls.CharacterType.HAN_EI:
                    this.flickDict = DICT_FLICK_HAN_EI;
                    this.clickDict = DICT_CLICK_HAN_EI;
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.HAN_EI);
                    break;
                case VmControls.CharacterType.ZEN_SU:
                    this.flickDict = DICT_FLICK_ZEN_SU;
                    this.clickDict = DICT_CLICK_ZEN_SU;
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.ZEN_SU);
                    break;
                case VmControls.CharacterType.HAN_SU:
                    this.flickDict = DICT_FLICK_HAN_SU;
                    this.clickDict = DICT_CLICK_HAN_SU;
                    tenkeyBindClass.LoadKeyset(TenkeyImageClass.KeyType.HAN_SU);
                    break;
            }
            // Setting DataContext to null and back to the same object makes WPF evaluate the
            // grid's bindings again after the key set changes.
            TenkeyGrid.DataContext = null;
            TenkeyGrid.DataContext = tenkeyBindClass;
        }

        private void SetHenkenKey()
        {
        }
#region FlickAction
        /// <summary>
        /// touchId is 1 when no touch is in progress, holds the touch device Id while a finger is
        /// down, and becomes -3 or -2 after a touch ends at the center or elsewhere.
        /// </summary>
        private void Flick_Click(object sender, RoutedEventArgs e)
        {
            // A click is handled only for mouse input that ended at the center; flicks in other
            // directions are handled elsewhere.
            if (this.touchId == 1 && this.currentFlickDirection == FlickControl.DIRECTION.CENTER)
            {
                this.Flick_ClickSub((Button)sender);
            }
            else
            {
                // The click that follows a finished touch resets touchId to 1 without entering a
                // character, so the touch is not counted twice.
                if (this.touchId == -2 || this.touchId == -3)
                {
                    this.touchId = 1;
                }
            }
        }
        private void Flick_TouchDown(object sender, TouchEventArgs e)
        {
            // A new touch is accepted only when no other touch is tracked, so a second finger is
            // ignored until the first one is released.
            if (this.touchId == 1 || this.touchId == -2 || this.touchId == -3)
            {
                this.touchId = e.TouchDevice.Id;
                this.prevTouchButton = (Button)sender;
                // Capturing the touch sends later move and up events to this button even after the
                // finger leaves it.
                UIElement uiElement = sender as UIElement;
                if (uiElement != null)
                {
                    uiElement.CaptureTouch(e.TouchDevice);
                }
                this.Flick_MouseDownSub((Button)sender);
            }
        }

        private void Flick_MouseDown(object sender, MouseEventArgs e)
        {
            // While a touch is tracked, touchId holds the device Id, so a mouse-down raised from
            // that touch is ignored.
            if (this.touchId == 1 || this.touchId == -2 || this.touchId == -3)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    this.Flick_MouseDownSub((Button)sender);
                }
            }
        }
        private void Flick_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves are followed only in mouse mode, so moves raised from a touch do not
            // change the direction twice.
            if (this.touchId == 1 && e.LeftButton == MouseButtonState.Pressed)
            {
                System.Windows.Point mpos = e.GetPosition((Button)sender);
                this.Flick_MouseMoveSub((Button)sender, mpos.X, mpos.Y);
            }
        }

        private void Flick_TouchMove(object sender, TouchEventArgs e)
        {
            if (e.TouchDevice.Id == this.touchId)
            {
                // The position is taken relative to the button where the touch started, because
                // the flick direction is measured from that key.
                TouchPoint touchPoint = e.GetTouchPoint(this.prevTouchButton);
                this.Flick_MouseMoveSub(this.prevTouchButton, touchPoint.Position.X, touchPoint.Position.Y);
            }
        }

        private void Flick_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.touchId == 1)
            {
                // In mouse mode the release is handled only once the left button is no longer
                // pressed.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    this.Flick_MouseUpSub((Button)sender, true);
                }
            }
            else
            {
                // After a touch that ended off center, the mouse-up raised from it returns the
                // state to 1; after -3, the click handler does that.
                if (this.touchId == -2)
                {
                    this.touchId = 1;
                }
            }
        }

        private void Flick_TouchUp(object sender, TouchEventArgs e)
        {
            if (e.TouchDevice.Id == this.touchId)
            {
                // The second argument tells the release handler whether the touch ended on the
                // button where it began.
                this.Flick_MouseUpSub(this.prevTouchButton, sender == this.prevTouchButton);
                (this.prevTouchButton as UIElement)?.ReleaseTouchCapture(e.TouchDevice);
                this.prevTouchButton = null;
                // -3 lets the click that follows be swallowed by Flick_Click; -2 also lets the
                // following mouse-up return the state to 1.
                if (this.currentFlickDirection == FlickControl.DIRECTION.CENTER)
                {
                    this.touchId = -3;
                }
                else
                {
                    this.touchId = -2;
                }
                // A release whose sender is not a plain Button always uses -2.
                if(sender.GetType() != typeof(Button))
                {
                    this.touchId = -2;
                }
            }
        }

	/// <summary>
	/// p\JbO` VbȏꍇɌĂяoCxg , _u bIȏꍇ́AivőȂ
 	/// </summary>
        private void Flick_ClickSub(object sender)
        {
            // Any exception in this tap handling is logged and the tap is dropped.
            try
            {
                Button button = (Button)sender;

                // Keys with no entry in clickDict are ignored.
                if(this.clickDict != null && this.clickDict.ContainsKey(button.Name))
		{
                    List<String> candidateList = this.clickDict[button.Name] as List<String>;

                    // Every key except T10Button switches the binding object's mikaku state on and
                    // rebinds the grid.
                    if(!button.Name.Equals("T10Button"))
                    {
                        tenkeyBindClass.SetMikaku(true);
                        TenkeyGrid.DataContext = null;
                        TenkeyGrid.DataContext = tenkeyBindClass;
                    }

                    //Api 0̗Ɉ̏iFĂΌĂ͂Ԃ[ȌioI exception iLȂłEÊ̗R邽߂
					
                    if (button.Name.Equals("T10Button")) {
                        if (!ime.im.IsDirect()) {
                            // When ReplaceSeionDakuon changes the letter at the cursor, the
                            // previous key's list is reloaded and placed on that letter, so
                            // tapping that key again continues the cycle from it.
                            if (this.ReplaceSeionDakuon(TenkeyControl.SeionDakuonReplaceMode.TOGGLE)) {
                                this.toggleDict = null;
                                this.allowClickToggle = false;
                                this.allowClickReverseToggle = false;
                                this.toggleDict = this.clickDict[this.prevClickButtonName] as List<String>;
                                string text = ime.editorControl.GetCursorLetter();
                                // If the new letter is not in the previous key's list, toggleDict
                                // is dropped and the cycle cannot continue.
                                int num = this.toggleDict.IndexOf(text);
                                if (num != -1) {
                                    this.currentDictIndex = num;
                                } else {
                                    this.toggleDict = null;
                                }
                                this.UpdateKey();
                                return;
                            }
                        } else {
                            // Direct-mode T10 moves focus to another form of the focused
                            // candidate; this only happens after another key produced candidates,
                            // and only for the kana and alphabet types.
                            if (this.directCandList.Count != 0 && !this.prevClickButtonName.Equals("T10Button") &&
                                (ime.im.charType == VmControls.CharacterType.HIRA ||
                                 ime.im.charType == VmControls.CharacterType.ZEN_KATA ||
                                 ime.im.charType == VmControls.CharacterType.HAN_KATA ||
                                 ime.im.charType == VmControls.CharacterType.ZEN_EI ||
                                 ime.im.charType == VmControls.CharacterType.HAN_EI)) {
                                string result = "";
                                string koText = "";
                                string dakuonText = "";
                                string handakuonText = "";
                                List<string> list = new List<string>();
                                foreach (string current in this.directCandList) {
                                    list.Add(current);
                                }
                                // For HAN_KATA, each candidate is passed through ConvertRoma and
                                // the converted results are compared with the seionDict forms.
                                if (ime.im.charType == VmControls.CharacterType.HAN_KATA) {
                                    list.Clear();
                                    foreach (string str in this.directCandList) {
                                        InputManager.CONV_ROMA conv = ime.im.ConvertRoma((short)2, str, str.Length);
                                        list.Add(conv.result);
                                    }
                                }
                                // Finds the seionDict entry containing the focused candidate;
                                // index 0 is the base form, and henkanDict tells which further
                                // forms it holds. If no entry matches, all four strings stay
                                // empty.
                                foreach (KeyValuePair<string, IEnumerable<string>> pair in this.seionDict) {
                                    List<string> seionForms = pair.Value as List<string>;
                                    if (!seionForms.Contains(list.ElementAt(this.currentDictIndex))) {
                                        continue;
                                    }
                                    TenkeyControl.SeionDakuonType seionDakuonType = this.henkanDict[pair.Key];
                                    result = seionForms.ElementAt(0);
                                    switch (seionDakuonType) {
                                        case TenkeyControl.SeionDakuonType.ONLY_KO:
                                            koText = seionForms.ElementAt(1);
                                            break;
                                        case TenkeyControl.SeionDakuonType.ONLY_DAKUON:
                                            dakuonText = seionForms.ElementAt(1);
                                            break;
                                        case TenkeyControl.SeionDakuonType.KO_AND_DAKUON:
                                            koText = seionForms.ElementAt(1);
                                            dakuonText = seionForms.ElementAt(2);
                                            break;
                                        case TenkeyControl.SeionDakuonType.DAKUON_HANDAKUON:
                                            dakuonText = seionForms.ElementAt(1);
                                            handakuonText = seionForms.ElementAt(2);
                                            break;
                                    }
                                }
                                // Works out which form the focused candidate is now, so the step
                                // below moves to the next one. If nothing matches, the type from
                                // the previous call is kept.
                                if (list.ElementAt(this.currentDictIndex).Equals(result)) {
                                    this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.NONE;
                                } else {
                                    if (list.ElementAt(this.currentDictIndex).Equals(koText)) {
                                        this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.DAISYO;
                                    } else {
                                        if (list.ElementAt(this.currentDictIndex).Equals(dakuonText)) {
                                            this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.DAKUON;
                                        } else {
                                            if (list.ElementAt(this.currentDictIndex).Equals(handakuonText)) {
                                                this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.HANDAKUON;
                                            }
                                        }
                                    }
                                }
                                // From the handakuon form, the cycle wraps back to the base form
                                // and focuses it.
                                if (this.currentDirectDictType == TenkeyControl.DirectT10ChangeType.HANDAKUON) {
                                    this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.NONE;
                                    for (int i = 0; i < list.Count; i++) {
                                        if (result.Equals(list.ElementAt(i))) {
                                            this.currentDictIndex = i;
                                            ime.candControl.SetFocus(this.currentDictIndex);
                                            this.SetTimerForHighlight();
                                            return;
                                        }
                                    }
                                    return;
                                }
                                // The += 1 step relies on DirectT10ChangeType declaring its
                                // members in the order NONE, DAISYO, DAKUON, HANDAKUON. For
                                // example, with forms [X, x, Y] and KO_AND_DAKUON, focus on X
                                // moves to x, and then to Y.
                                this.currentDirectDictType += 1;
                                if (this.currentDirectDictType == TenkeyControl.DirectT10ChangeType.DAISYO) {
                                    // A missing ko form skips ahead to the dakuon step; a ko form
                                    // that is not in the list leaves the type at DAISYO and falls
                                    // through to the handakuon search.
                                    if (koText.Length != 0) {
                                        for (int j = 0; j < list.Count; j++) {
                                            if (koText.Equals(list.ElementAt(j))) {
                                                this.currentDictIndex = j;
                                                ime.candControl.SetFocus(this.currentDictIndex);
                                                this.SetTimerForHighlight();
                                                return;
                                            }
                                        }
                                    } else {
                                        this.currentDirectDictType += 1;
                                    }
                                }
                                if (this.currentDirectDictType == TenkeyControl.DirectT10ChangeType.DAKUON) {
                                    if (dakuonText.Length != 0) {
                                        for (int k = 0; k < list.Count; k++) {
                                            if (dakuonText.Equals(list.ElementAt(k))) {
                                                this.currentDictIndex = k;
                                                ime.candControl.SetFocus(this.currentDictIndex);
                                                this.SetTimerForHighlight();
                                                return;
                                            }
                                        }
                                    } else {
                                        this.currentDirectDictType += 1;
                                    }
                                }
                                // This search runs whatever type was reached; if there is no
                                // handakuon form, focus goes back to the base form.
                                if (handakuonText.Length != 0) {
                                    for (int l = 0; l < list.Count; l++) {
                                        if (handakuonText.Equals(list.ElementAt(l))) {
                                            this.currentDictIndex = l;
                                            ime.candControl.SetFocus(this.currentDictIndex);
                                            this.SetTimerForHighlight();
                                            return;
                                        }
                                    }
                                } else {
                                    this.currentDirectDictType = TenkeyControl.DirectT10ChangeType.NONE;
                                    for (int m = 0; m < list.Count; m++) {
                                        if (result.Equals(list.ElementAt(m))) {
                                            this.currentDictIndex = m;
                                            ime.candControl.SetFocus(this.currentDictIndex);
                                            this.SetTimerForHighlight();
                                            return;
                                        }
                                    }
                                }
                                // Direct-mode T10 never reaches the toggle or input code below.
                                return;
                            }
                        }
                    }

                    // A repeat tap on the same key while the cycle is allowed advances the cycle;
                    // the numeric types never cycle.
                    if (this.allowClickToggle && button.Name.Equals(this.prevClickButtonName) &&
                        ime.im.charType != VmControls.CharacterType.ZEN_SU && 
                        ime.im.charType != VmControls.CharacterType.HAN_SU) {
                        if (ime.im.IsDirect()) {
                            if (this.directCandList.Count > this.currentDictIndex) {
                                try {
                                    this.directCandList.ElementAt(this.currentDictIndex);
                                } catch (Exception ex) {
                                    logger.Error("Flick_ClickSub directCandList: " + ex.ToString());
                                }
                            }
                            // In direct mode, the index wraps over directCandList; with 3
                            // candidates, index 2 goes to 0.
                            this.currentDictIndex++;
                            if (this.currentDictIndex >= this.directCandList.Count) {
                                this.currentDictIndex = 0;
                            }
                        } else if (ime.im.charType != VmControls.CharacterType.HAN_EI || !button.Name.Equals("T10Button") || ime.im.IsDirect()) {
                            this.currentDictIndex++;
                            if (this.currentDictIndex >= candidateList.Count) {
                                this.currentDictIndex = 0;
                            }
                        }
                        if (ime.im.IsDirect()) {
                            ime.candControl.SetFocus(this.currentDictIndex);
                        } else {
                            // Replaces the one character before the cursor with the next entry in
                            // the key's list.
                            ime.im.RequestReplace(candidateList.ElementAt(this.currentDictIndex), 1);
                        }
                    } else {
                        // A T10 tap while editing that reached here changes nothing; every other
                        // tap inputs the key's first entry.
                        if (!ime.editorControl.IsEditing(true) || !button.Name.Equals("T10Button")) {
                            this.currentDictIndex = 0;
                            // Numeric types input at once and end the input, by sending Enter in a
                            // single-line field or confirming otherwise.
                            if (ime.im.charType == VmControls.CharacterType.ZEN_SU || ime.im.charType == VmControls.CharacterType.HAN_SU) {
                                ime.im.RequestInput(candidateList.ElementAt(this.currentDictIndex), "");
                                if (ime.im.IsSingleLine()) {
                                    ime.im.RequestEnter(true);
                                } else if (!ime.im.IsDirect()) {
                                    ime.im.RequestConfirm(null, -1);
                                }
                            } else {
                                if (ime.im.IsDirect()) {
                                    // Pending direct input is confirmed before the new key's
                                    // candidates replace it.
                                    if (ime.im.directBuffer.Length != 0) {
                                        this.StopTimer();
                                        ime.im.RequestConfirm(null, -1);
                                    }
                                    /*
                                     424497 
                                     ʂŉ̗pǧݤBDB5Ɋ֔levF&ptԘAECTypeHan_EisuB
                                     ӃLʎ̗ɂ֒jz|ǉB
                                     */
                                    this.InputCandFocusedText();
                                    // The candidate list is rebuilt from this key's entries, with
                                    // a separate builder for HAN_KATA, and the first entry is
                                    // focused.
                                    this.UpdateSeionDakuonInfo(candidateList.ElementAt(this.currentDictIndex));
                                    if (ime.im.charType == VmControls.CharacterType.HAN_KATA) {
                                        this.directCandList = AddCandidateListFromHanKana(candidateList);
                                    }else{
                                    this.directCandList = this.AddCandidateList(candidateList);
                                    }
                                    ime.candControl.Show(true);
                                    if (candidateList.Count == 0) {
                                        ime.im.RequestConfirm(candidateList.ElementAt(this.currentDictIndex), -1);
                                    } else {
                                        ime.candControl.SetFocus(this.currentDictIndex);
                                    }
                                } else {
                                    bool enter = false;
                                    // A half-width or ideographic space entered with nothing
                                    // selected ends the input at once, without starting a cycle.
                                    if (candidateList.ElementAt(this.currentDictIndex).Equals(" ") || candidateList.ElementAt(this.currentDictIndex).Equals("\u3000")) {
                                        if (ime.editorControl.GetSelectingText(true).Length == 0) {
                                            enter = true;
                                        }
                                    }
                                    if (ime.im.charType == VmControls.CharacterType.HAN_EI && button.Name.Equals("T10Button") && !ime.im.IsDirect()) {
                                        enter = true;
                                    }
                                    // If RequestInput refuses the entry, no cycle state is set.
                                    if (!ime.im.RequestInput(candidateList.ElementAt(this.currentDictIndex), "", -1, false, true)) {
                                        return;
                                    }
                                    if (enter) {
                                        this.prevClickButtonName = "";
                                        this.StopTimer();
                                        this.allowClickToggle = false;
                                        return;
                                    }
                                }
                            }
                            // Starts the cycle: the highlight timer runs and the button name is
                            // saved, so the next tap on this key counts as a repeat.
                            this.SetTimerForHighlight();
                            this.allowClickToggle = true;
                            this.allowClickReverseToggle = true;
                            this.UpdateSeionDakuonInfo(ime.editorControl.GetCursorLetter());
                            this.UpdateKey();
                            this.prevClickButtonName = button.Name;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Flick_ClickSub: " + e.ToString());
            }
       }

	/// <summary>
	/// ϊlJÂ\Lꍇ ap 񂪈₷邪
 	/// </summary>
       private void Flick_MouseDownSub(Button button)
        {
            VmControls.SharedDatas.Instance.IsMouseClick = true;

            // Without a flick dictionary, no flick popup is shown.
            if (this.flickDict == null)
            {
                return;
            }
            if (this.flickDict.ContainsKey(button.Name))
            {

                bool foc = false;
                // For the alphabet types, T10Button's flick entries are swapped between the mikaku
                // and normal sets, depending on whether text is being edited.
                if (ime.im.charType == VmControls.CharacterType.HAN_EI || ime.im.charType == VmControls.CharacterType.ZEN_EI)
                {
                    if (button.Name.Equals("T10Button") && ime.editorControl.IsEditing(true))
                    {
                        this.flickDict["T10Button"] = this.DICT_FLICK_ZEN_EI_T10["mikaku"];
                        foc = true;
                    }
                    else
                    {
                        this.flickDict["T10Button"] = this.DICT_FLICK_ZEN_EI_T10["normal"];
                    }
                }
                else
                {
                    if (button.Name.Equals("T10Button") && ime.editorControl.IsEditing(true))
                    {
                        foc = true;
                    }
                }
                // The tapped key's click list becomes the toggle list, so S1 and ReverseToggle
                // work on this key.
                this.toggleDict = this.clickDict[button.Name] as List<String>;
                tenkeyBindClass.SetToggleMode(true);
                TenkeyGrid.DataContext = null;
                TenkeyGrid.DataContext = tenkeyBindClass;

 
                // BUTTON_PLACE_INDEX places the popup over the key, and every flick starts with
                // CENTER highlighted.
                int place = this.BUTTON_PLACE_INDEX[button.Name];
                ime.flickControl.Show(place, FlickControl.FLICK_TYPE.CHAR, foc);
                ime.flickControl.SetHighlight(FlickControl.DIRECTION.CENTER);
                this.currentFlickDirection = FlickControl.DIRECTION.CENTER;
            }
        }

	/// <summary>
	/// גb%` ahł悤xe
 	/// </summary>
        private void Flick_MouseMoveSub(Button button, double parentX, double parentY)
        {
            // ydN jxe bJ iԉ
            // ͂ɂ悤đ̉ϓĂ͕ύX܂H
            double buttonWidth = button.ActualWidth;
            double buttonHeight = button.ActualHeight;

            // The number of flick entries is passed so the direction calculation knows how many
            // directions this key splits into.
            int uiDivNum = ((this.flickDict[button.Name] as List<String>)).Count();
            FlickControl.DIRECTION flickDirection = FlickControl.GetFlickDirection(parentX, parentY, buttonWidth, buttonHeight, uiDivNum);

            List<String> candidateList = this.flickDict[button.Name] as List<String>;
            // The direction's numeric value is used as an index into the key's flick list, so each
            // direction it can return must fall within that list.
            string sampleString = candidateList[((int)flickDirection)];
            // A direction whose entry is empty is ignored, and the last valid direction stays
            // highlighted.
            if (!sampleString.Equals(""))
            {
                this.currentFlickDirection = flickDirection;
                ime.flickControl.SetHighlight(this.currentFlickDirection);
            }
        }

#endregion

    }
}
