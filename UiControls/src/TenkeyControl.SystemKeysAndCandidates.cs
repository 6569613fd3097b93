/*
 * Handles the ten-key soft keyboard's key releases, the mouse and touch handling of the S-row
 * system flick keys, the cycling of a letter through its plain, small, voiced and semi-voiced
 * forms, key-image refresh, candidate lists and two timers. The field touchId is shared by the
 * pointer handlers: 1 means mouse mode, a touch device id is stored while a finger is down, and -2
 * or -3 mark a just-ended touch until the next MouseUp or Click restores 1. The move handlers
 * write currentFlickDirection, and the up handlers read it. UpdateSeionDakuonInfo fills seionType,
 * seionIndex and seionList, which ReplaceSeionDakuon and AddCandidateList then use.
 * tenkeyBindClass gathers the key state, and UpdateKey pushes it to the grid.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using VmControls;
using System.Windows.Interop;

namespace UiControls
{
	/// <summary>
	/// TenkeyControl.xaml の相互作用ロジック
	/// </summary>
	public partial class TenkeyControl : UserControl
	{
		/// <summary>
		/// Called on release of a character key and returns true on every path. In kana modes, a
		/// left, top or right flick on T10Button while editing replaces the letter at the cursor
		/// with its voiced, small or semi-voiced form instead of entering text. Otherwise a flick
		/// enters the flickDict entry at index (int)direction, and a release without a direction
		/// counts as a click.
		/// </summary>
		private bool Flick_MouseUpSub(Button button, bool isEventSameButton = true) {
			if (ime.im.charType == CharacterType.HIRA || ime.im.charType == CharacterType.HAN_KATA || ime.im.charType == CharacterType.ZEN_KATA) {
				if (button.Name.Equals("T10Button")) {
					if (ime.editorControl.IsEditing() && currentFlickDirection != FlickControl.DIRECTION.NONE && currentFlickDirection != FlickControl.DIRECTION.BOTTOM) {
						SeionDakuonReplaceMode mode = SeionDakuonReplaceMode.TOGGLE;
						switch (currentFlickDirection) {
							case FlickControl.DIRECTION.LEFT: {
								mode = SeionDakuonReplaceMode.DAKUON;
								break;
							}
							case FlickControl.DIRECTION.TOP: {
								mode = SeionDakuonReplaceMode.KO;
								break;
							}
							case FlickControl.DIRECTION.RIGHT: {
								mode = SeionDakuonReplaceMode.HANDKAUON;
								break;
							}
						}
						if (ReplaceSeionDakuon(mode)) {
							this.toggleDict = null;
							this.allowClickToggle = false;
							this.allowClickReverseToggle = false;
							// After a replacement, the last clicked button's click list is
							// reloaded so a following click keeps cycling from the replaced
							// letter. If that letter is not in the list, toggling is turned off by
							// nulling toggleDict.
							this.toggleDict = clickDict[this.prevClickButtonName] as List<string>;

							string currentLetter = ime.editorControl.GetCursorLetter();
							int index = this.toggleDict.IndexOf(currentLetter);
							if (index != -1) {
								this.currentDictIndex = index;
								this.allowClickToggle = true;
							}
							else {
								this.toggleDict = null;
							}

							UpdateKey();
						}

						ime.flickControl.Hide();
						return true;
					}
				}
			}

			if (flickDict == null) {
				return true;
			}

			if (flickDict.ContainsKey(button.Name)) {
				List<string> list = flickDict[button.Name] as List<string>;

				if (currentFlickDirection != FlickControl.DIRECTION.NONE) {
					// The direction's enum value is the index into the button's flick list. A
					// direction past the end of the list enters nothing, but the keys are still
					// refreshed and the popup hidden.
					if ((int)currentFlickDirection < list.Count) {
						// In direct mode the focused candidate is committed first, so the new
						// flick input does not drop it.
						if (ime.im.IsDirect()) {
							InputCandFocusedText();
							directCandList.Clear();
						}
						if (ime.im.IsDirect() && list[(int)currentFlickDirection].Equals("　")) {
							ime.im.RequestInput("", list[(int)currentFlickDirection]);
						}
						else {
							ime.im.RequestInput(list[(int)currentFlickDirection], "", -1, false, true);
						}

						// A flicked character must not be cycled by a following click, so both
						// toggles are cleared, and the index and button are remembered for the
						// next click comparison.
						allowClickToggle = false;
						allowClickReverseToggle = false;
						currentDictIndex = (int)currentFlickDirection;
						prevClickButtonName = button.Name;

						// Records the variant forms of the letter just entered, so a following T10
						// flick or toggle knows what to replace it with.
						UpdateSeionDakuonInfo(ime.editorControl.GetCursorLetter());
						if (!ime.im.IsDirect()) {
							// In the two numeric modes, flicked input is confirmed at once instead
							// of staying pending.
							if (ime.im.charType == CharacterType.ZEN_SU || ime.im.charType == CharacterType.HAN_SU) {
								ime.im.RequestConfirm(null);
							}
						}
					}
				}
				else {
					//クリック動作
					if (!button.Name.Equals(prevClickButtonName)) {
						// A click on a new button starts a fresh toggle cycle at index 0, except
						// in direct mode or on T10Button, whose index is kept.
						allowClickToggle = true;
						if (!ime.im.IsDirect()) {
							if (!button.Name.Equals("T10Button")) {
								currentDictIndex = 0;
							}
						}
					}

					// The click is forwarded only on the touch path (touchId not 1) and only when
					// the release came on the pressed button.
					if (this.touchId != 1) {
						if (isEventSameButton) {
							Flick_ClickSub(button);
						}
					}
				}
			}

			UpdateKey();
			ime.flickControl.Hide();

			return true;
		}

		/// <summary>
		/// In mouse mode the click is forwarded with a type chosen from the button: S3Button gives
		/// TYPE, S4Button gives KEY, and any other gives CHAR. When touchId is -2 or -3, set by
		/// TouchUp, the click is swallowed and mouse mode is restored.
		/// </summary>
		private void SystemFlick_Click(object sender, RoutedEventArgs e) {
			if (this.touchId == 1) {
				FlickControl.FLICK_TYPE type = FlickControl.FLICK_TYPE.CHAR;
				Button button = (Button)sender;
				if (button.Name.Equals("S3Button")) {
					type = FlickControl.FLICK_TYPE.TYPE;
				}
				else if (button.Name.Equals("S4Button")) {
					type = FlickControl.FLICK_TYPE.KEY;
				}
				ime.flickControl.SystemFlickClickSub(type, this.currentFlickDirection);
				return;
			}
			if (this.touchId == -2 || this.touchId == -3) {
				this.touchId = 1;
			}
		}

		private void SystemFlick_TouchDown(object sender, TouchEventArgs e) {
			// A new touch is taken only when no other touch is being tracked. Capturing the touch
			// keeps move and up events on this button even after the finger leaves it.
			if (this.touchId == 1 || this.touchId == -2 || this.touchId == -3) {
				FlickControl.FLICK_TYPE type = FlickControl.FLICK_TYPE.CHAR;
				this.prevTouchButton = (Button)sender;
				Button button = (Button)sender;
				if (button.Name.Equals("S3Button")) {
					type = FlickControl.FLICK_TYPE.TYPE;
				}
				else if (button.Name.Equals("S4Button")) {
					type = FlickControl.FLICK_TYPE.KEY;
				}

				this.touchId = e.TouchDevice.Id;
				this.prevTouchButton = (Button)sender;
				UIElement ele = sender as UIElement;
				if (ele != null) {
					ele.CaptureTouch(e.TouchDevice);
				}
				ime.flickControl.SystemFlickMouseDownSub(type);
			}
			// dispatcherTimer_Tick reads this flag to disable the assist button while the pointer
			// is working in this window.
			SharedDatas.Instance.IsMouseClick = true;
		}

		/// <summary>
		/// Same type choice as the click handler, but touchId is left unchanged, so a mouse press
		/// during a touch is ignored.
		/// </summary>
		private void SystemFlick_MouseDown(object sender, MouseEventArgs e) {
			if (this.touchId == 1 || this.touchId == -2 || this.touchId == -3) {
				if (e.LeftButton == MouseButtonState.Pressed) {
					FlickControl.FLICK_TYPE type = FlickControl.FLICK_TYPE.CHAR;

					string name = ((Button)sender).Name;
					if (name.Equals("S3Button")) {
						type = FlickControl.FLICK_TYPE.TYPE;
					}
					else if (name.Equals("S4Button")) {
						type = FlickControl.FLICK_TYPE.KEY;
					}
					ime.flickControl.SystemFlickMouseDownSub(type);
				}
			}
			SharedDatas.Instance.IsMouseClick = true;
		}

		private void SystemFlick_MouseMove(object sender, MouseEventArgs e) {
			if (this.touchId != 1) {
				return;
			}
			if (e.LeftButton != MouseButtonState.Pressed) {
				return;
			}
			Point position = e.GetPosition((Button)sender);
			Button button = (Button)sender;
			// The direction is recomputed from the previous direction, the pointer position
			// relative to the button and the button's size.
			this.currentFlickDirection = ime.flickControl.SystemFlickMouseMoveSub(this.currentFlickDirection, position.X, position.Y, button.ActualWidth, button.ActualHeight);
		}

		private void SystemFlick_TouchMove(object sender, TouchEventArgs e) {
			// Moves from any touch device other than the one captured in TouchDown are ignored.
			if (e.TouchDevice.Id != this.touchId) {
				return;
			}
			TouchPoint position = e.GetTouchPoint((Button)sender);
			Button button = (Button)sender;
			this.currentFlickDirection = ime.flickControl.SystemFlickMouseMoveSub(this.currentFlickDirection, position.Position.X, position.Position.Y, button.ActualWidth, button.ActualHeight);
		}

		/// <summary>
		/// In mouse mode, finishing a flick in any direction reapplies the current character type
		/// through SetCharType. After a flick touch (-2), this mouse-up only restores mouse mode;
		/// -3 is left for the click handler to reset.
		/// </summary>
		private void SystemFlick_MouseUp(object sender, MouseEventArgs e) {
			if (this.touchId == 1) {
				if (e.LeftButton != MouseButtonState.Released) {
					return;
				}
				FlickControl.FLICK_TYPE type = FlickControl.FLICK_TYPE.CHAR;
				Button button = (Button)sender;
				if (button.Name.Equals("S3Button")) {
					type = FlickControl.FLICK_TYPE.TYPE;
				}
				else if (button.Name.Equals("S4Button")) {
					type = FlickControl.FLICK_TYPE.KEY;
				}
				ime.flickControl.SystemFlickMouseUpSub(type, this.currentFlickDirection);
				if (this.currentFlickDirection != FlickControl.DIRECTION.NONE) {
					SetCharType(ime.im.charType);
				}
				else if (this.touchId != 1 && sender == this.prevTouchButton) {
					ime.flickControl.SystemFlickClickSub(type, this.currentFlickDirection);
				}
			}
			else if (this.touchId == -2) {
				this.touchId = 1;
			}
		}

		/// <summary>
		/// The type is taken from the button captured at touch-down, not from sender. The capture
		/// is then released, and touchId becomes -3 for a tap or -2 for a flick, so the pointer
		/// event that follows is consumed once rather than acting again. A sender that is not a
		/// Button always yields -2.
		/// </summary>
		private void SystemFlick_TouchUp(object sender, TouchEventArgs e) {
			if (e.TouchDevice.Id != this.touchId) {
				return;
			}
			FlickControl.FLICK_TYPE type = FlickControl.FLICK_TYPE.CHAR;
			Button button = this.prevTouchButton;
			if (button.Name.Equals("S3Button")) {
				type = FlickControl.FLICK_TYPE.TYPE;
			}
			else if (button.Name.Equals("S4Button")) {
				type = FlickControl.FLICK_TYPE.KEY;
			}
			ime.flickControl.SystemFlickMouseUpSub(type, this.currentFlickDirection);
			if (this.touchId != 1 && sender == this.prevTouchButton) {
				ime.flickControl.SystemFlickClickSub(type, this.currentFlickDirection);
			}
			UIElement ele = this.prevTouchButton;
			if (ele != null) {
				ele.ReleaseTouchCapture(e.TouchDevice);
			}
			this.prevTouchButton = null;

			if (this.currentFlickDirection == FlickControl.DIRECTION.NONE) {
				this.touchId = -3;
			}
			else {
				this.touchId = -2;
			}
			if (sender.GetType() != typeof(Button)) {
				this.touchId = -2;
			}
		}

		/// <summary>
		/// TOGGLE cycles seionIndex: two-form types flip between 0 and 1, and three-form types
		/// advance 0→1→2→0. For example, index 2 in KO_AND_DAKUON becomes 0. The other modes set
		/// the index directly; for example, KO on KO_AND_DAKUON at index 2 gives 1. When the
		/// current type lacks the requested form, false is returned and the text is left untouched.
		/// </summary>
		private bool ReplaceSeionDakuon(SeionDakuonReplaceMode mode = SeionDakuonReplaceMode.TOGGLE) {
			if (mode == SeionDakuonReplaceMode.TOGGLE) {
				switch (this.seionType) {
					case SeionDakuonType.ONLY_KO: {
						if (this.seionIndex == 0) {
							this.seionIndex = 1;
						}
						else {
							this.seionIndex = 0;
						}
						break;
					}
					case SeionDakuonType.ONLY_DAKUON: {
						if (this.seionIndex == 0) {
							this.seionIndex = 1;
						}
						else {
							this.seionIndex = 0;
						}
						break;
					}
					case SeionDakuonType.KO_AND_DAKUON: {
						if (this.seionIndex == 2) {
							this.seionIndex = 0;
						}
						else {
							this.seionIndex++;
						}
						break;
					}
					case SeionDakuonType.DAKUON_HANDAKUON: {
						if (this.seionIndex == 2) {
							this.seionIndex = 0;
						}
						else {
							this.seionIndex++;
						}
						break;
					}
					default: {
						return false;
					}
				}
			}
			else {
				switch (mode) {
					case SeionDakuonReplaceMode.KO: {
						switch (this.seionType) {
							case SeionDakuonType.ONLY_KO: {
								// With ONLY_KO, a KO flick toggles between the plain and small
								// forms, just as TOGGLE does.
								this.seionIndex = this.seionIndex == 0 ? 1 : 0;
								break;
							}
							case SeionDakuonType.KO_AND_DAKUON: {
								this.seionIndex = this.seionIndex == 1 ? 0 : 1;
								break;
							}
							case SeionDakuonType.ONLY_DAKUON:
							default: {
								return false;
							}
						}
						break;
					}
					case SeionDakuonReplaceMode.DAKUON: {
						switch (this.seionType) {
							case SeionDakuonType.ONLY_DAKUON: {
								this.seionIndex = 1;
								break;
							}
							case SeionDakuonType.KO_AND_DAKUON: {
								this.seionIndex = 2;
								break;
							}
							case SeionDakuonType.DAKUON_HANDAKUON: {
								this.seionIndex = 1;
								break;
							}
							default: {
								return false;
							}
						}
						break;
					}
					case SeionDakuonReplaceMode.HANDKAUON: {
						if (this.seionType == SeionDakuonType.DAKUON_HANDAKUON) {
							this.seionIndex = 2;
						}
						else {
							return false;
						}
						break;
					}
					case SeionDakuonReplaceMode.INIT: {
						this.seionIndex = 0;
						break;
					}
				}
			}
			// A half-width voicing mark is a separate character written after its base kana, so
			// when the cursor sits on one, two characters are replaced instead of one.
			string target = ime.editorControl.GetCursorLetter();
			int deleteLength = 1;
			if (target.Equals("ﾞ") || target.Equals("ﾟ")) {
				deleteLength = 2;
			}
			string next = this.seionList.ElementAt(this.seionIndex);
			ime.im.RequestReplace(next, deleteLength);
			return true;
		}

		/// <summary>
		/// Resets the seion state, then picks the table for the current character type. The first
		/// list containing target sets seionType through henkanDict by that list's key, seionIndex
		/// by target's position, and seionList to the list itself. Targets longer than one
		/// character are looked up only in HAN_KATA, where a base kana plus mark forms one letter.
		/// Other types leave both dictionaries null, and AddCandidateList then returns its input
		/// unchanged.
		/// </summary>
		private void UpdateSeionDakuonInfo(string target) {
			InitializeSeionInfo();
			if (target == null) {
				return;
			}
			if (target.Length != 1 && ime.im.charType != CharacterType.HAN_KATA) {
				return;
			}
			switch (ime.im.charType) {
				case CharacterType.HIRA: {
					this.seionDict = DICT_SEION_HIRA;
					this.henkanDict = DICT_SEIONDAKUON_JP_TYPE;
					break;
				}
				case CharacterType.ZEN_KATA: {
					this.seionDict = DICT_SEION_ZEN_KATA;
					this.henkanDict = DICT_SEIONDAKUON_JP_TYPE;
					break;
				}
				case CharacterType.HAN_KATA: {
					this.seionDict = DICT_SEION_HAN_KATA;
					this.henkanDict = DICT_SEIONDAKUON_JP_TYPE;
					break;
				}
				case CharacterType.ZEN_EI: {
					this.seionDict = DICT_SEION_ZEN_EI;
					this.henkanDict = DICT_SEIONDAKUON_EI_TYPE;
					break;
				}
				case CharacterType.HAN_EI: {
					this.seionDict = DICT_SEION_HAN_EI;
					this.henkanDict = DICT_SEIONDAKUON_EI_TYPE;
					break;
				}
				default: {
					this.seionDict = null;
					this.henkanDict = null;
					return;
				}
			}
			foreach (KeyValuePair<string, IEnumerable<string>> pair in seionDict) {
				List<string> list = pair.Value as List<string>;
				if (list.Contains(target)) {
					seionType = henkanDict[pair.Key];
					seionIndex = list.IndexOf(target);
					seionList = list;
					return;
				}
			}
		}

		/// <summary>
		/// Copies toggle, space, enter and pending-text state into tenkeyBindClass. In single-line
		/// editors, toggling and S1Button are disabled when nothing is selected (selection end
		/// equals cursor) and no editing is under way.
		/// </summary>
		public void UpdateKey() {
			if (toggleDict == null) {
				tenkeyBindClass.SetToggleMode(false);
			}
			else {
				tenkeyBindClass.SetToggleMode(true);
			}
			if (ime.im.IsSingleLine()) {
				tenkeyBindClass.SetToggleEnable(true);
				S1Button.IsEnabled = true;
				if (ime.editorControl.GetSelectionEndIndex() == ime.editorControl.GetCursorIndex() && ime.editorControl.IsEditing() == false) {
					tenkeyBindClass.SetToggleEnable(false);
					S1Button.IsEnabled = false;
				}
			}
			// Katakana, alphabet and numeric modes always show a space key. Other modes show space
			// or conversion according to spaceType.
			switch (ime.im.charType) {
				case CharacterType.ZEN_KATA:
				case CharacterType.HAN_KATA:
				case CharacterType.ZEN_EI:
				case CharacterType.HAN_EI:
				case CharacterType.ZEN_SU:
				case CharacterType.HAN_SU:
					tenkeyBindClass.SetSpaceMode(TenkeyImageClass.SpaceMode.SPACE);
					break;
				default: {
					if (ime.im.spaceType == InputManager.SpaceType.SP) {
						tenkeyBindClass.SetSpaceMode(TenkeyImageClass.SpaceMode.SPACE);
					}
					else {
						tenkeyBindClass.SetSpaceMode(TenkeyImageClass.SpaceMode.HENKAN);
					}
					break;
				}
			}

			if (ime.editorControl.GetSelectingText().Length != 0) {
				tenkeyBindClass.SetEnterMode(TenkeyImageClass.EnterMode.KAKUTEI);
			}
			else {
				tenkeyBindClass.SetEnterMode(TenkeyImageClass.EnterMode.KAIGYO);
			}

			tenkeyBindClass.SetMikaku(ime.editorControl.GetSelectingText().Trim().Length > 0);
			// Setting null before reassigning the same object makes the grid re-read every
			// binding. Assigning the identical instance alone would not refresh it.
			this.TenkeyGrid.DataContext = null;
			this.TenkeyGrid.DataContext = tenkeyBindClass;
		}

		/// <summary>
		/// Gathers every romaji list in DICT_CLICK_HAN_KATA_ROMA_DIRECT that contains strList's
		/// first element. Entries from keys other than T10Button and T12Button are converted
		/// through ConvertRoma, and those whose conversion replaces nothing are dropped. The
		/// converted strings are displayed while the source strings are returned, so index i refers
		/// to the same candidate in both lists.
		/// </summary>
		private List<string> AddCandidateListFromHanKana(List<string> strList) {
			List<string> ret = new List<string>();
			List<string> retRoma = new List<string>();
			foreach (KeyValuePair<string, IEnumerable<string>> pair in DICT_CLICK_HAN_KATA_ROMA_DIRECT) {
				List<string> list = pair.Value as List<string>;
				if (list.Contains(strList.ElementAt(0))) {
					foreach (string str in list) {
						//DICT_CLICK_HAN_KATA_ROMA_DIRECTのT12を無変換にするため
						if (!pair.Key.Equals("T12Button") && !pair.Key.Equals("T10Button")) {
							InputManager.CONV_ROMA cr = ime.im.ConvertRoma(2, str, str.Length);
							if (cr.replaceLength != 0) {
								ret.Add(cr.result);
								retRoma.Add(str);
							}
						}
						else {
							ret.Add(str);
							retRoma.Add(str);
						}
					}
				}
			}
			// The layout width is looked up by the first candidate. When none is listed, a
			// two-element array of zeros is passed.
			var dict_direct_cand_width = new int[ 2 ];
			if ( DICT_DIRECT_CAND_LAYOUT_WIDTH.ContainsKey( ret[ 0 ] ) ) dict_direct_cand_width = DICT_DIRECT_CAND_LAYOUT_WIDTH[ ret[ 0 ] ];
			ime.candControl.ClearView();
			ime.candControl.UpdateView(ret, false, ret, dict_direct_cand_width);
			return retRoma;
		}

		/// <summary>
		/// Builds a candidate list from the input strings, followed by their voiced, then
		/// semi-voiced, then small forms, adding each string only once. It takes position 1 or 2 of
		/// each matching seion list according to its type.
		/// </summary>
		private List<string> AddCandidateList(List<string> strList) {
			List<string> dakuon = new List<string>();
			List<string> handakuon = new List<string>();
			List<string> ko = new List<string>();
			List<string> ret = new List<string>();
			if (seionDict == null) {
				return strList;
			}
			foreach (string str in strList) {
				foreach (KeyValuePair<string, IEnumerable<string>> pair in seionDict) {
					List<string> list = pair.Value as List<string>;
					if (list.Contains(str)) {
						SeionDakuonType type = henkanDict[pair.Key];
						switch (type) {
							case SeionDakuonType.ONLY_KO: {
								ko.Add(list.ElementAt(1));
								break;
							}
							case SeionDakuonType.ONLY_DAKUON: {
								dakuon.Add(list.ElementAt(1));
								break;
							}
							case SeionDakuonType.KO_AND_DAKUON: {
								ko.Add(list.ElementAt(1));
								dakuon.Add(list.ElementAt(2));
								break;
							}
							case SeionDakuonType.DAKUON_HANDAKUON: {
								dakuon.Add(list.ElementAt(1));
								handakuon.Add(list.ElementAt(2));
								break;
							}
						}
					}
				}
			}
			// Inputs are copied as-is, so duplicates among them survive. Only the added variants
			// are checked against ret.
			foreach (string str in strList) {
				ret.Add(str);
			}
			foreach (string str in dakuon) {
				if (!ret.Contains(str)) {
					ret.Add(str);
				}
			}
			foreach (string str in handakuon) {
				if (!ret.Contains(str)) {
					ret.Add(str);
				}
			}
			foreach (string str in ko) {
				if (!ret.Contains(str)) {
					ret.Add(str);
				}
			}
			var dict_direct_cand_width = new int[ 2 ];
			if ( DICT_DIRECT_CAND_LAYOUT_WIDTH.ContainsKey( ret[ 0 ] ) ) dict_direct_cand_width = DICT_DIRECT_CAND_LAYOUT_WIDTH[ ret[ 0 ] ];
			ime.candControl.ClearView();
			ime.candControl.UpdateView(ret, false, null, dict_direct_cand_width);
			return ret;
		}

		/// <summary>
		/// Creates a one-second Windows Forms timer on first use and reuses it afterwards.
		/// Restarting it on every call pushes the deadline back, so the timeout counts from the
		/// last key. The selection is highlighted in every mode except the two numeric ones.
		/// </summary>
		private void StartTimer() {
			if (timer != null) {
				timer.Stop();
			}
			else {
				timer = new System.Windows.Forms.Timer();
				timer.Enabled = true;
				timer.Interval = 1000;
				timer.Tick += new EventHandler(TickTime);
			}
			timer.Start();

			switch ( ime.im.charType )
			{
			case CharacterType.ZEN_SU :
			case CharacterType.HAN_SU :
				break ;
			default :
				ime.editorControl.backCanvasManager.Selection( true ) ;
				break ;
			}
		}

		/// <summary>
		/// Also removes the selection highlight. Before the timer exists, only the highlight is
		/// cleared.
		/// </summary>
		public void StopTimer() {
			if (timer != null) {
				timer.Stop();
			}
			if (ime != null) {
				ime.editorControl.backCanvasManager.Selection( false ) ;	
			}
		}

		/// <summary>
		/// Fires one second after the last restart. It ends click toggling, and in direct mode
		/// commits the focused candidate and resets the input.
		/// </summary>
		private void TickTime(object sender, EventArgs e) {
			StopTimer();
			this.allowClickToggle = false;
			if (ime.im.IsDirect()) {
				InputCandFocusedText();
				Reset();
				ime.candControl.ClearView();
			}
		}

		private void SetTimerForHighlight() {
			StopTimer();
			StartTimer();
		}

		private void ShortcutkeyAssistMaxButton_Click(object sender, RoutedEventArgs e) {
			ShortcutKeyControl skc = new ShortcutKeyControl();
			skc.IsImeAssistRoute = true;
			PageManager.Instance.AddLargeSubPage(skc);
		}

		/// <summary>
		/// Runs every 100 ms. The assist button is disabled while the cursor is over the main
		/// window and a press has been flagged. Otherwise it follows IsDirectIme, and the press
		/// flag is cleared. Any exception from the Win32 cursor calls or the UI update is ignored.
		/// </summary>
		private void dispatcherTimer_Tick(object sender, EventArgs e) {
			try {
				POINT point;
				IntPtr targetWindow = IntPtr.Zero;
				if (GetCursorPos(out point)) {
					targetWindow = WindowFromPoint(point);
				}
				if (targetWindow == myselfWindow && SharedDatas.Instance.IsMouseClick) {
					this.ShortcutkeyAssistMaxButton.IsEnabled = false;
				}
				else {
					if (PageManager.Instance.IsDirectIme) {
						this.ShortcutkeyAssistMaxButton.IsEnabled = false;
					}
					else {
						this.ShortcutkeyAssistMaxButton.IsEnabled = true;
					}
					SharedDatas.Instance.IsMouseClick = false;
				}
			}
			catch (Exception) {
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			myselfWindow = new WindowInteropHelper(PageManager.Instance.MainWindow).Handle;

			dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
			dispatcherTimer.Interval = new TimeSpan( 0, 0, 0, 0, 100 );
			dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
			dispatcherTimer.Start();

			// Removing the Unloaded handler before adding it keeps repeated Loaded events from
			// attaching it twice. A new dispatcher timer is still created on each Loaded, and
			// Unloaded stops only the latest one.
			this.Unloaded -= TenkeyControl_Unloaded;
			this.Unloaded += TenkeyControl_Unloaded;
		}

		private void TenkeyControl_Unloaded(object sender, RoutedEventArgs e) {
			dispatcherTimer.Stop();
		}

		private void SystemButton_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
			// Sets repeatInApp to true only outside direct mode and when the editor holds text.
			if (ime.im.IsDirect()) {
				repeatInApp = false;
			}
			else {
				if (ime.editorControl.GetText().Length > 0) {
					repeatInApp = true;
				}
				else {
					repeatInApp = false;
				}
			}
		}

		private void SystemButton_PreviewMouseUp(object sender, MouseButtonEventArgs e) {
			// The input manager is notified only when there is pending selected text.
			if (ime.editorControl.GetSelectingText().Length > 0) {
				ime.im.NotifyChange();
			}
		}

		/// <summary>
		/// Stops the highlight timer, commits the focused candidate if there is one, and always
		/// clears the candidate view.
		/// </summary>
		private void InputCandFocusedText() {
			StopTimer();

			string fixedText = ime.candControl.GetFocusedButtonText();
			if (fixedText != null) {
				ime.im.RequestInput(fixedText, "");
			}
			ime.candControl.ClearView();
		}
	}
}
