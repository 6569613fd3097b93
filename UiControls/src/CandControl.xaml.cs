/*
 * Shows a strip of candidate buttons for an on-screen text input panel and turns a chosen
 * candidate into editor input. It maps the parent panel's key type and character type to an input
 * type, asks ImeAssistSetting for prediction or conversion candidates, and lays them out as pooled
 * buttons in a top row (topWrap) followed by a wrapping panel. Long lists are added 20 at a time:
 * the first batch at once and the rest on a 300 ms DispatcherTimer, all driven by the shared
 * candTimer state that UpdateView resets. A press or touch highlights a button, and release goes
 * through CandButton_Click, which learns the choice and confirms or inputs its text through the
 * parent's input manager. The strip animates between a collapsed and an expanded height taken from
 * Layout, and when expanded it shows left, right and enter controls. The ime reference must be
 * set, via SetImeRef or the property, before Layout, Show or any candidate method runs, because
 * they all read the parent's state.
 */
using DeviceControls;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VmControls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using InputType = DeviceControls.ConversionInputType;

namespace UiControls
{
	/// <summary>
	/// 候補選択画面
	/// </summary>
	public partial class CandControl : UserControl
	{
        //********************************************************************
        //ロガー
        private static readonly ILog logger =
           LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /** ボタンの高さ */
        private static int DEFAULT_BUTTON_HEIGHT = 86;

        /** 漢字１文字の横幅 */
        private static int DEFAULT_CHAR_WIDTH = 30;

        /** ひらがな変換時の画面の高さ */
        private static int INIT_SCROLL_HEIGHT = 0;

        /** 変換候補時の拡張画面の高さ */
        private static int EX_SCROLL_HEIGHT = 0;

        //********************************************************************

        /// ImeAssistControl class instance
        public ImeAssistControl ime { get; set; }

        /** 拡張表示中かのフラグ */
        public bool isSizeChange = false;

        //--------------------------------------------------------------------
        // 候補受信処理用

        /** 現在組み立て中の文字列 */
        private String currentStr = "";

        /** 候補リスト（予測変換候補） */
        private List<String> predictiveList = new List<String>();

        /** 候補リスト（変換候補） */
        private List<String> conversionList = new List<String>();

        //--------------------------------------------------------------------
        // 候補ボタン（コードビハインドで表示物を持つ）

        /** 候補ボタン（画像） */
        Button[] candButtons = new Button[200];

        //--------------------------------------------------------------------
        // 候補選択動作

        /** １つ前のタッチ */
        private System.Windows.Input.TouchDevice preTouchDevice = null;
        /// <summary>
        /// Button that took the last press or touch. The release handlers clear its highlight and
        /// its touch capture, then reset it to null.
        /// </summary>
        private System.Windows.Controls.Button preClickCandButton = null;
        /// <summary>
        /// Button that is highlighted now. SetFocusSub sets it only when highlighting, and
        /// unhighlighting leaves it in place, so ClearView sets it to null when the buttons are
        /// removed.
        /// </summary>
        private Button focusButton = null;

        //--------------------------------------------------------------------
        // 候補画面スクロール動作

        /** 横スクロールの位置 */
        double scrollPos = 0;

        /** ドラッグの始点の座標 */
        Point touchPos;

        //--------------------------------------------------------------------
        // 候補画面分割描画（時間差イベント呼出し描画） 

        private CandTimer candTimer;

        //--------------------------------------------------------------------
        // 変換設定用

        /** 入力の値保存用 */
        private CandidateConversionData saveConversionData;

        //--------------------------------------------------------------------
        // キー入力時の制御

        /** 候補入力受付可能か */
        private bool allowInput = true;
        /// <summary>
        /// Phrase length last sent through ChangePhraseLength, or -1. UpdateConversionList compares
        /// it with candConversionLength to decide whether to send the length again or reuse
        /// saveConversionData.
        /// </summary>
        private int preCandConversionLength = -1;
        /// <summary>
        /// Phrase length requested for the next conversion, or -1 for none. UpdateConversionList
        /// sets it back to -1 at the end of every call, so each request covers a single conversion.
        /// </summary>
        public int candConversionLength = -1;
        /// <summary>
        /// True until a conversion has run. ResetConnectionPrediction, learning a chosen candidate
        /// and the enter button set it again. While it is true, a requested phrase length forces a
        /// fresh lookup, and the converted phrase is selected in the editor.
        /// </summary>
        private bool firstConversion = true;
        /// <summary>
        /// Set true once a prediction or conversion lookup has started, and false again by
        /// ResetConnectionPrediction. This class only writes it.
        /// </summary>
        public bool allowConnectionPrediction = false;
        /// <summary>
        /// Reading last sent to GetInputCandidateConversionList. A different string forces a full
        /// lookup instead of changing the phrase length of the previous lookup.
        /// </summary>
        private string conversioningText = ""; // 本当に変換している文字列

        //--------------------------------------------------------------------
        // 変換文節制御用

        private bool isRightButton = true;

        //--------------------------------------------------------------------
        // 候補ウィンドウ
        private struct CandButtonTag
        {
            /// <summary>
            /// Candidate index that is passed to the learning calls and to RequestConfirm or
            /// RequestInput. It is -1 for entries that are not dictionary candidates, and
            /// CandButton_ClickSub skips learning for them.
            /// </summary>
            public int id;
            /// <summary>
            /// Text inserted when the button is chosen. It is the displayed candidate unless
            /// UpdateView was given a sendList.
            /// </summary>
            public String text;
            public CandButtonTag(int _id, String _text)
            {
                this.id = _id;
                this.text = _text;
            }
        }
        /// <summary>
        /// State shared by UpdateView and every AddCandList batch: the list being laid out, the
        /// next index to add, whether buttons still go into the top row, and the width left in that
        /// row.
        /// </summary>
        private struct CandTimer
        {
            /// <summary>
            /// Calls AddCandList every 300 ms until the list runs out. ClearView, UpdateView and
            /// the final batch stop it.
            /// </summary>
            public System.Windows.Threading.DispatcherTimer timer;
            /// <summary>
            /// When false, every button is tagged with id -1, so choosing it inputs the text
            /// without any learning call.
            /// </summary>
            public bool isCandList;
            public List<string> candList;
            /// <summary>
            /// Optional replacement text for each index. It is read with the same index as
            /// candList, so it must be at least as long as candList.
            /// </summary>
            public List<string> sendList;
            /// <summary>
            /// Index of the next candidate to add. Each batch moves it forward by up to 20.
            /// </summary>
            public int candIndex;
            /// <summary>
            /// True while buttons still go into topWrap. It turns false when firstWidth goes
            /// negative or when the first count in buttonCounts is reached.
            /// </summary>
            public bool isTop;
            /// <summary>
            /// Width left in the top row. It starts at the wrapPanel width minus 130 (630 - 130 =
            /// 500) and each top-row button's width is subtracted from it.
            /// </summary>
            public double firstWidth;
            /// <summary>
            /// Optional number of buttons on each of the first two lines. A hidden label fills the
            /// rest of a line to force the break.
            /// </summary>
            public int[] buttonCounts;
        }

        /// <summary>
        /// Default background image, shared by every candidate button and shown while the button is
        /// not highlighted.
        /// </summary>
        BitmapImage img1;
        /// <summary>
        /// Highlight image, stacked above the default one in each button and made visible by
        /// SetFocusSub.
        /// </summary>
        BitmapImage img2;

		/// <summary>
		/// コンストラクタ
		/// </summary>
        public CandControl()
        {
            // Must run before Init, because Init and ClearView use scrollView, wrapPanel and
            // topWrap from the XAML.
            InitializeComponent();
            // ime is still null here, so ClearView skips the direct-input hiding. candTimer.timer
            // is not yet created, so the timer stop is skipped too.
            Init();

            if (isSizeChange)
            {
                DoSizeChange();
            }

            // 時間差制御用タイマー
            candTimer.timer = new DispatcherTimer(DispatcherPriority.Normal);
            // DispatcherTimer ticks run on the UI thread, so AddCandList can add children to the
            // panels directly.
            candTimer.timer.Tick += new EventHandler(dispatcherTimer_Tick);
            // Delay between batches of 20 buttons. The first batch is added at once by UpdateView.
            candTimer.timer.Interval = new TimeSpan(0, 0, 0, 0, 300);

            // Both images are loaded once from the Assets assembly and shared by every button's
            // content.
            img1 = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/candidate/botan_03.png"));
            img2 = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/candidate/botan_03_on.png"));

            // Creates a pool of 200 buttons. They are reused for every list; AddCandList replaces
            // only Tag, Width and Content, and it grows the array by 20 when an index goes past
            // the end.
            for (int i = 0; i < candButtons.Count(); i++)
            {
                candButtons[i] = new Button();
                candButtons[i].Height = DEFAULT_BUTTON_HEIGHT;
                // FindResource looks in CandGrid and its ancestors and throws if CandButtonStyle
                // is not found.
                candButtons[i].Style = (Style)this.CandGrid.FindResource("CandButtonStyle");
                candButtons[i].Background = new SolidColorBrush(Colors.Transparent);
            }
		}

		/// <summary>
		/// 初期化
		/// </summary>
        public void Init()
        {
            // Init is the reset step that runs before every new candidate list. It clears the
            // text, the scroll position and both lists.
            currentStr = "";

            scrollPos = 0;
            // Returns the strip to its left edge so a new list does not open scrolled.
            scrollView.ScrollToHorizontalOffset(0);
            predictiveList.Clear();
            conversionList.Clear();
            // ClearView also stops the timer, so a pending batch from the old list is not appended
            // to the new one.
            ClearView();
        }

        /// <summary>
        /// 親ユーザコントロールのセット
        /// </summary>
        public void SetImeRef(ImeAssistControl _ime)
        {
            // Stores the parent panel. Almost every other method reads ime.im, ime.editorControl
            // or other parent controls through it.
            ime = _ime;
        }

		/// <summary>
		/// レイアウト
		/// </summary>
		public void Layout()
		{
            // 画面タイプ判定
            int initHeight = 0;
            // Chooses the collapsed height from orientation and input mode. Example: portrait, not
            // direct, QWERTY, multi-line gives 175 collapsed and 785 expanded, or 698 when the
            // input is single-line.
            if (PageManager.Instance.IsLandscapeLayout)
            {
                // ランドスケープ
                if (ime.im.IsDirect())
                {
                    // 直接入力時
                    initHeight = 262;
                    // In direct landscape input the size button is hidden and EX_SCROLL_HEIGHT
                    // keeps whatever value it had before.
                    this.sizeButton.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // 非直接入力時
                    initHeight = 175;
                    // Expanded height used by DoSizeChange in landscape when the input is not
                    // direct.
                    EX_SCROLL_HEIGHT = 808;
                    this.sizeButton.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // ポートレート時
                if (ime.im.IsDirect())
                {
                    initHeight = 175;
                }
                else
                {
                    // Handwriting, or input that is not multi-line, gets the smallest collapsed
                    // height of 87. Other non-direct portrait input gets 175.
                    if ((ime.im.keyType == KeyType.TEGAKI) ||
                        (ime.im.IsMultiLine() == false))
                    {
                        initHeight = 87;                        
                    }
                    else
                    {
                        initHeight = 175;
                    }
                }
                // Portrait expanded height. It is 87 shorter for single-line input.
                EX_SCROLL_HEIGHT = 785;
                if (ime.im.IsSingleLine())
                {
                    // シングル
                    EX_SCROLL_HEIGHT -= 87;
                }
            }
            // MinHeight and Height are both set, so the strip cannot shrink below its collapsed
            // size.
            scrollView.MinHeight = initHeight;
            scrollView.Height = initHeight;
            // INIT_SCROLL_HEIGHT and EX_SCROLL_HEIGHT are static, so every instance uses the
            // values from the most recent Layout call.
            INIT_SCROLL_HEIGHT = initHeight; // 初期高さを覚えておく

            // Vertical panning is the normal state. The touch handlers turn it off in direct input
            // and restore these same values on release.
            scrollView.IsManipulationEnabled = true;
            scrollView.PanningMode = System.Windows.Controls.PanningMode.VerticalOnly;
        }

		/// <summary>
		/// 候補選択終了処理
		/// </summary>
		public void Finish()
        {
            if (isSizeChange)
            {
                DoSizeChange();
            }
        }

        /// <summary>
        /// 表示のクリア
        /// </summary>
        public void ClearView()
        {
            // The timer is null only while the constructor runs Init.
            if (candTimer.timer != null)
            {
                // タイマーを止める
                candTimer.timer.Stop();
            }

            // Detaches every candidate button from both panels. The buttons stay in candButtons to
            // be reused.
            wrapPanel.Children.Clear();
            topWrap.Children.Clear();

            // The top row is 90 narrower than wrapPanel to leave room for the size button.
            topWrap.Width = wrapPanel.Width - 90; // サイズボタンの分ひいておく
            // Re-adds buttonGrid as the first child of wrapPanel, so it stays in front of the
            // candidate buttons after every clear.
            wrapPanel.Children.Add(buttonGrid);

            // In direct input an empty strip also hides the input parts grid and calls
            // Show(false).
            if ((ime != null) && ((ime.im.IsDirect() == true)))
            {
                ime.inputPartsGrid.Visibility = Visibility.Collapsed;
                ime.candControl.Show(false);
            }

            // The highlighted button has just been removed, so the reference is dropped.
            focusButton = null;
        }

        /// <summary>
        /// Shows or hides the parts of the parent around the strip. isShow true restores the normal
        /// layout.
        /// </summary>
        public void Show(bool isShow = true)
        {
            // Nothing happens unless the input is multi-line, whatever isShow is.
            if (ime.im.IsMultiLine() == false)
            {
                return;
            }

            if (isShow == true)
            {
                // 表示に戻す
                ime.GetOutputButton().Margin = new Thickness(0, 0, 0, 0);
                // Restores the collapsed output area: margin zero and height 80.
                ime.outputInCand.Height = 80;
                ime.inputPartsCanvas.Visibility = Visibility.Visible;
            }
            else
            {
                // Single-line input keeps its layout when hiding.
                if (ime.im.IsSingleLine())
                {
                    return;
                }

                // In landscape the output button is moved down by 180 and the output area grows to
                // 260.
                if (PageManager.Instance.IsLandscapeLayout)
                {
                    ime.GetOutputButton().Margin = new Thickness(0, 180, 0, 0);
                    ime.outputInCand.Height = 260;

                }


                // The input parts canvas is collapsed only in landscape when the input is not
                // direct.
                if (PageManager.Instance.IsLandscapeLayout)
                {
                    // ランドスケープ
                    if (ime.im.IsDirect()) { return; }
                    ime.inputPartsCanvas.Visibility = Visibility.Collapsed;
                }
            }
        }

		/// <summary>
		/// 変換候補表示
		/// </summary>
		/// <param name="str">文字列</param>
		public void CreateConversionCandidate(string str, int candId = -1)
		{
            // Clears the old list and view before any lookup, so an early return leaves the strip
            // empty.
            Init();
            // Choosing a candidate id while predicting collapses an expanded strip first.
            if ((candId != -1) && (ime.im.spaceType == InputManager.SpaceType.YOSOKU))
            {
                if (isSizeChange)
                {
                    DoSizeChange(true);
                }
            }

            // An empty reading shows no conversion. It asks the parent's candControl for
            // connection predictions instead, but only when a candidate id was given and the
            // ConnectionPrediction setting is On.
            if (str == null || str.Length == 0)
            {
                if ((candId != -1) && (ImeAssistViewModel.Instance.ConnectionPrediction == SetStatus.On))
                {
                    ime.candControl.CreatePredictiveCandidate(str);
                }
                return;
            }
			// Only handwriting, or hiragana and half-width alphanumerics on the ten-key or QWERTY
			// keyboards, are converted. Any other combination leaves allow false and shows
			// nothing.
			bool allow = false;
            InputType inputType = InputType.KANA_FLICK;
			switch (ime.im.keyType)
			{
				case KeyType.TEGAKI:
					inputType = InputType.HWR_KANJI;
					allow = true;
					break;
				case KeyType.TENKEY:
					if (ime.im.charType == CharacterType.HIRA)
					{
						inputType = InputType.KANA_FLICK;
						allow = true;
					}
					else if (ime.im.charType == CharacterType.HAN_EI || ime.im.charType == CharacterType.HAN_EI)
					{
						inputType = InputType.KANJI_FLICK;
						allow = true;
					}
					break;
				case KeyType.QWERTY:
					if (ime.im.charType == CharacterType.HIRA)
					{
						inputType = InputType.KANA_QWERTY;
						allow = true;
					}
					else if (ime.im.charType == CharacterType.HAN_EI || ime.im.charType == CharacterType.HAN_EI)
					{
						inputType = InputType.KANJI_QWERTY;
						allow = true;
					}
					break;

				default:
					break;
			}
			if (allow == true)
			{
                // candId is passed through, so a chosen candidate becomes a fixed-plus-candidate
                // lookup.
                UpdateConversionList(str, inputType, candId);
			}
		}

        /// <summary>
        /// Gets conversion candidates for str and handles phrase length changes in three ways: a
        /// length requested through candConversionLength, a length read from the editor selection,
        /// or a fixed-plus-candidate lookup when candId is given. It then fills the view.
        /// </summary>
        void UpdateConversionList(string str, InputType input, int candId = -1)
        {
            try
            {

                CandidateConversionData data = new CandidateConversionData();
                // Keeps the first-conversion state before the end of the method clears it. It
                // decides whether the converted phrase gets selected.
                bool fixedSelection = firstConversion;
                allowConnectionPrediction = true;
                // Requested length. Example: the first conversion of a 4-character reading with
                // length 2 does a full lookup and then ChangePhraseLength(2). The same reading
                // with length 3 calls ChangePhraseLength(3). The same reading with 3 again reuses
                // saveConversionData.
                if (candConversionLength != -1)
                {
                    // 文節長で操作された場合
                    if (firstConversion || (!str.Equals(conversioningText))) // 初回変換 or 別文字列の場合
                    {
                        data = ImeAssistSetting.GetInputCandidateConversionList(str, input);
                        conversioningText = str;
                        // The full lookup is re-sent only when its phrase length differs from the
                        // request. When they match, preCandConversionLength keeps its old value.
                        if (data.phraseLength != candConversionLength)
                        {
                            data = ImeAssistSetting.ChangePhraseLength(candConversionLength);
                            // 文字長を変更して呼び出し直す
                            preCandConversionLength = candConversionLength;
                        }
                    }
                    else
                    {
                        // Same reading as before, so only the phrase length needs to change, and
                        // only when it differs from the last length applied.
                        if (preCandConversionLength != candConversionLength)
                        {
                            // 文字長を変更させる
                            data = ImeAssistSetting.ChangePhraseLength(candConversionLength);
                            // 文字長を変更して呼び出し直す
                            preCandConversionLength = candConversionLength;
                        }
                        else
                        {
                            preCandConversionLength = candConversionLength;
                            // 一度呼び出し、長さ指定で呼び出し直している場合もあるのでスキップする
                            data = saveConversionData;
                        }
                    }
                }
                else
                {
                    // 変換中文の試行
                    if (candId == -1)
                    {
                        // 同じ文字での変換をしない時は再検索
                        bool confirmAll = false;
                        // A new reading gets a full lookup. confirmAll records that data now holds
                        // that lookup.
                        if (!conversioningText.Equals(str))
                        {
                            data = ImeAssistSetting.GetInputCandidateConversionList(str, input);
                            preCandConversionLength = str.Length;
                            confirmAll = true;
                            conversioningText = str;
                        }
                        ime.im.CandLengthChange();
                        // The current phrase length is the editor's selection span, from the
                        // selection start to the cursor.
                        int phraseLength = ime.editorControl.GetCursorIndex() - ime.editorControl.GetSelectionStartIndex();
                        // For the same reading, the selection length is always sent again. For a
                        // new reading it is sent only when it matches neither the reading length
                        // nor the phrase length from the lookup. Example: reading 5, lookup phrase
                        // 5, selection 3 gives ChangePhraseLength(3).
                        if ((confirmAll == false) ||
                            ((str.Length != phraseLength) && (!confirmAll || (data.phraseLength != phraseLength)))
                            )
                        {
                            data = ImeAssistSetting.ChangePhraseLength(phraseLength);
                            // 文字長を変更して呼び出し直す
                            preCandConversionLength = candConversionLength;
                        }
                    }
                    else
                    {
                        // Fixes the chosen candidate and converts the rest. fixedSelection is
                        // forced so the new phrase gets selected.
                        data = ImeAssistSetting.GetInputFixedAndCandidateConversionList(candId);
                        fixedSelection = true;
                    }
                }

                // Kept for a later call that asks for the same phrase length on the same reading.
                saveConversionData = data;
                // Each phrase entry's candidate string becomes one button, in the order the
                // dictionary returned them.
                for (int i = 0, max = data.phraseDatas.Count(); i < max; i++)
                {
                    conversionList.Add(data.phraseDatas.ElementAt(i).candidateConversionString);
                }

                if (data.phraseDatas.Count() > 0)
                {
                    // 入力中文字列の場合のみ選択位置を再設定
                    if (fixedSelection && (ime.editorControl.GetSelectionEndIndex() == ime.editorControl.GetCursorIndex()))
                    {
                        // 変換が選択されていない場合は選択を行う
                        ime.editorControl.RequestMoveCursor(str.Length, true);
                        ime.editorControl.RequestMoveCursor(data.phraseLength - str.Length, false);
                        ime.editorControl.RequestScrollToCursor();
                    }
                }

                // Records the reading now on screen.
                currentStr = str;
                UpdateView(conversionList);

            }
            catch (Exception e)
            {
                // Lookup and view errors are only logged. The resets below still run.
                logger.Error(e);
            }

            // Runs even after a failure, so the first-conversion state ends and the requested
            // length is used only once.
            firstConversion = false;
            candConversionLength = -1;
        }

		/// <summary>
		/// 表示ビュー更新
		/// </summary>
		/// <param name="isCandList">候補選択を選択アクションとしてきたい場合はfalse。</param>
		/// <param name="sendList">候補選択を選択アクションとしてきたい場合、候補文字の代わりに送られる文字列。</param>
		/// <param name="buttonCounts">改行数を作るため、候補の数を指定する。</param>
		public void UpdateView(List<String> candList = null, bool isCandList = true, List<String> sendList = null, int[] buttonCounts = null)
		{
            // Empty input shows nothing. In direct input only non-candidate lists (isCandList
            // false) are shown. Buttons are appended, so callers clear the panels first; the
            // candidate methods here do that through Init.
            if ((candList == null) || (candList.Count == 0) || ((ime.im.IsDirect()) && (isCandList != false)))
            {
                return;
            }

            // Shows the parts around the strip again in case an earlier direct-input selection hid
            // them.
            Show();

            ime.inputPartsGrid.Visibility = System.Windows.Visibility.Visible;
            ime.inputPartsCanvas.Visibility = System.Windows.Visibility.Visible;

            // The panel starts at the collapsed height. The width of 630 is the basis for every
            // width calculation in AddCandList.
            scrollView.Height = INIT_SCROLL_HEIGHT;
            wrapPanel.Height = scrollView.Height;
            wrapPanel.UpdateLayout();
            wrapPanel.Width = 630;
            scrollView.ScrollToHome();

            // Stops any batch still running from the previous list before its state is replaced.
            candTimer.timer.Stop();
            candTimer.isCandList = isCandList;
            candTimer.candIndex = 0;
            candTimer.candList = candList;
            candTimer.sendList = sendList;
            candTimer.isTop = true;
            // Top-row budget: 630 - 120 - 10 = 500.
            candTimer.firstWidth = wrapPanel.Width - 120 - 10;
            candTimer.buttonCounts = buttonCounts;
            // The first batch is added at once. The timer starts only if AddCandList reports that
            // more candidates remain.
            if (AddCandList())
            {
                candTimer.timer.Start();
            }
        }

        /// <summary>
        /// Each tick adds the next batch. AddCandList stops the timer itself when the list runs
        /// out.
        /// </summary>
        void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            AddCandList();
        }

        /// <summary>
        /// Adds up to 20 buttons starting at candIndex and returns true while candidates may
        /// remain. Example with 40 items: 0-19 and 20-39 each return true, and the third tick finds
        /// end 60 &gt; 40, adds nothing, stops the timer and returns false.
        /// </summary>
        bool AddCandList()
        {
            bool result = true;
            int end = candTimer.candIndex + 20;
            if (end > candTimer.candList.Count)
            {
                // タイマーを止める
                candTimer.timer.Stop();

                // 候補ウィンドウにボタン追加
                end = candTimer.candList.Count;
                result = false;
            }

            // These counters are local, so the breaks from buttonCounts are counted within a
            // single batch.
            int saveCounter = 0;
            int lineCounter = 0;
            // Width left on the current wrapPanel line, starting at 620. It sets the width of the
            // second filler label.
            int maxWidth = (int)wrapPanel.Width - 10;        // 改行の試行の長さ

            for (int i = candTimer.candIndex; i < end; i++)
            {
                //フォントサイズ24 候補ボタン高さ86 高さ50のもの
                int count = candButtons.Count();
                // Indexes grow by one at a time, so adding 20 new buttons whenever the pool runs
                // out is always enough.
                if (count <= i)
                {
                    Array.Resize(ref candButtons, count + 20);

                    for (int k = 0; k < 20; k++)
                    {
                        candButtons[k + count] = new Button();
                        candButtons[k + count].Height = DEFAULT_BUTTON_HEIGHT;
                        candButtons[k + count].Style = (Style)this.CandGrid.FindResource("CandButtonStyle");
                        candButtons[k + count].Background = new SolidColorBrush(Colors.Transparent);
                    }
                }

                // Content is rebuilt each time as a Grid of background image, highlight image and
                // text, in that order. SetFocusSub and GetFocusedButton use children 0 and 1.
                Grid candButtonContent = new Grid();
                string str = "";
                TextBlock candText = new TextBlock();
                candText.Foreground = new SolidColorBrush(Colors.Black);
                candText.FontSize = 24;
                // Long candidates are cut with an ellipsis because the button width is capped
                // below.
                candText.TextTrimming = System.Windows.TextTrimming.CharacterEllipsis; // 文字単位でテキストの末尾を省略して、省略記号 (...) を表示する
                candText.Background = new SolidColorBrush(Colors.Transparent);
                candText.TextAlignment = TextAlignment.Center;

                Image back = new Image();
                back.Source = img1;
                back.Stretch = Stretch.Fill;

                Image front = new Image();
                front.Source = img2;
                front.Stretch = Stretch.Fill;
                front.Visibility = Visibility.Collapsed;

                str = candTimer.candList.ElementAt(i);

                CandButtonTag buttonTag;
                // Non-candidate lists get id -1, so choosing one of them never calls a learning
                // method.
                if (candTimer.isCandList)
                {
                    buttonTag = new CandButtonTag(i, candTimer.candList.ElementAt(i));
                }
                else
                {
                    buttonTag = new CandButtonTag(-1, candTimer.candList.ElementAt(i));
                }
                // The inserted text is replaced, while the label keeps the candidate string.
                if (candTimer.sendList != null)
                {
                    // 送る文字列を作る
                    buttonTag.text = candTimer.sendList.ElementAt(i);
                }
                candButtons[i].Tag = buttonTag;

                // Width is (characters + 2) × 30, capped at the panel width. Example: 3 characters
                // gives 150, and 25 characters gives 810, capped to 630.
                int strWidth = Math.Min((candTimer.candList.ElementAt(i).Length + 2) * DEFAULT_CHAR_WIDTH, (int)wrapPanel.Width);
                candButtons[i].Width = Math.Min(strWidth, (int)wrapPanel.Width);       // 強制表記しないと親が縮小しない
                // The text area is 50 high inside the 86-high button and 10 narrower than the
                // button.
                candText.Height = 50;
                candText.Width = candButtons[i].Width - 10;
                candText.Text = str;

                bool isSetFirstWidth = false;
                // Fills the top row until its budget goes negative. Example with a 500 budget:
                // three 150-wide buttons leave 50, and a fourth 90-wide one takes it to -40, so
                // that button and all later ones go to wrapPanel.
                if (candTimer.isTop)
                {
                    candTimer.firstWidth -= strWidth;
                    if (candTimer.firstWidth < 0)
                    {
                        candTimer.isTop = false;
                        // When even the first candidate of the batch does not fit, it is still
                        // placed in the top row. Its width is forced to the full budget of 500 and
                        // the text is trimmed.
                        if (i == candTimer.candIndex)
                        {
                            isSetFirstWidth = true;
                        }
                    }
                    else
                    {
                        topWrap.Children.Add(candButtons[i]);
                    }
                }
                if (isSetFirstWidth)
                {
                    candButtons[i].Width = wrapPanel.Width - 120 - 10;
                    candText.Width = candButtons[i].Width - 10;
                }
                else if (!candTimer.isTop)
                {
                    // Tracks the width used on wrapPanel so the filler label for the second line
                    // break can take the rest.
                    maxWidth -= (int)candButtons[i].Width;
                    candButtons[i].Width = strWidth;
                }

                // Content width follows the final button width so the images stretch across the
                // whole button.
                candButtonContent.Width = candButtons[i].Width;
                candButtonContent.Children.Add(back);
                candButtonContent.Children.Add(front);
                candButtonContent.Children.Add(candText);

                candButtons[i].Content = candButtonContent;

                // 全角スペースと半角スペースのみ、特別に表示用の画像を配置する
                if (buttonTag.text.Equals(" "))
                {
                    Image image1 = new Image();
                    image1.Source = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/candidate/SpaceHan.png"));
                    image1.Stretch = Stretch.Fill;
                    candButtonContent.Children.Add(image1);
                }
                else if (buttonTag.text.Equals("　"))
                {
                    Image image2 = new Image();
                    image2.Source = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/candidate/SpaceZen.png"));
                    image2.Stretch = Stretch.Fill;
                    candButtonContent.Children.Add(image2);
                }

                // WrapPanelを分割するコンテナが指定されていない場合はサイズは取ることが出来ないみたいなので、別途対処
                if (isSetFirstWidth)
                {
                    // Only a button that is too wide is added to topWrap here. Buttons that fit
                    // were added during the budget check above.
                    topWrap.Children.Add(candButtons[i]);
                }
                else if (!candTimer.isTop)
                {
                    // Every button after the top row flows into wrapPanel and wraps by its width.
                    wrapPanel.Children.Add(candButtons[i]);
                }

                //候補数が指定されている場合、wrapPanelの折り返しを使って強制的に改行を行う
                if (candTimer.buttonCounts != null && lineCounter <= 1)
                {
                    saveCounter++;

                    if (candTimer.buttonCounts[lineCounter] == saveCounter)
                    {
                        saveCounter = 0;
                        Label label1 = new Label();
                        // Hidden, not Collapsed: a hidden element still takes its width in layout,
                        // and that pushes the next button onto a new line.
                        label1.Visibility = Visibility.Hidden;
                        if (lineCounter == 0)
                        {
                            label1.Width = Math.Max(candTimer.firstWidth, 0);
                            topWrap.Children.Add(label1);
                            // Ends the top row even if the width budget was not used up.
                            candTimer.isTop = false;
                        }
                        else
                        {
                            label1.Width = Math.Max(maxWidth, 0);
                            wrapPanel.Children.Add(label1);
                        }
                        lineCounter++;
                    }
                }
            }
            // The next tick starts where this batch ended.
            candTimer.candIndex = end;

            return result;
        }

        /// <summary>
        /// Shows the highlight image and hides the background when isHighlight is true, and does
        /// the reverse when false. Buttons whose content is not a Grid are left as they are.
        /// </summary>
        private void SetFocusSub(Button button, bool isHighlight)
        {
            if ((button.Content != null) && (button.Content.GetType() == typeof(Grid)))
            {
                ((Grid)button.Content).Children[0].Visibility = isHighlight ? Visibility.Collapsed : Visibility.Visible;
                ((Grid)button.Content).Children[1].Visibility = isHighlight ? Visibility.Visible : Visibility.Collapsed;
                if (isHighlight)
                {
                    focusButton = button;
                }
            }
        }
        /// <summary>
        /// Highlights the button at the given position, counting the buttons in topWrap and then
        /// wrapPanel in display order, and unhighlights all the others. An index out of range
        /// clears every highlight.
        /// </summary>
        public void SetFocus(int index)
        {
            int count = 0;
            foreach (UIElement u in topWrap.Children)
            {
                if (u.GetType() == typeof(Button))
                {
                    Button button = (Button)u;
                    SetFocusSub(button, count == index);
                    count++;
                }
            }
            foreach (UIElement u in wrapPanel.Children)
            {
                if (u.GetType() == typeof(Button))
                {
                    Button button = (Button)u;
                    SetFocusSub(button, count == index);
                    count++;
                }
            }
        }

        /// <summary>
        /// Writes the measured height back into Height after each resize. UpdateView later sets it
        /// to the collapsed height again.
        /// </summary>
        private void OnWrapPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            WrapPanel wp = (WrapPanel)sender;
            wp.Height = wp.ActualHeight;
        }

        /// <summary>
        /// 予測変換候補検索処理
        /// </summary>
        /// <param name="str">文字列</param>
		public void CreatePredictiveCandidate(string str)
		{
            // Clears the previous list and view before the lookup.
            Init();
			// データの取得
			bool allow = false;
            InputType inputType = InputType.KANA_FLICK;
			// Same mapping from key type and character type to input type as
			// CreateConversionCandidate.
			switch (ime.im.keyType)
			{
				case KeyType.TEGAKI:
					inputType = InputType.HWR_KANJI;
					allow = true;
					break;
                case KeyType.TENKEY: // テンキー
					if (ime.im.charType == CharacterType.HIRA)
					{
						inputType = InputType.KANA_FLICK;
						allow = true;
					}
					else if (ime.im.charType == CharacterType.HAN_EI || ime.im.charType == CharacterType.HAN_EI)
					{
						inputType = InputType.KANJI_FLICK;
						allow = true;
					}
					break;
                case KeyType.QWERTY: // QWERTY
					if (ime.im.charType == CharacterType.HIRA)
					{
						inputType = InputType.KANA_QWERTY;
						allow = true;
					}
					else if (ime.im.charType == CharacterType.HAN_EI || ime.im.charType == CharacterType.HAN_EI)
					{
						inputType = InputType.KANJI_QWERTY;
						allow = true;
					}
					break;

				default:
					break;
			}
			if (allow == true)
			{
				// Kana and full-width digits are searched using at most the first 30 characters.
				// Example: a 40-character reading searches its first 30.
				switch (ime.im.charType)
				{
                    case CharacterType.HIRA:
                    case CharacterType.ZEN_KATA:
                    case CharacterType.HAN_KATA:
                    case CharacterType.ZEN_SU:
						int inputLength = Math.Min(str.Length, 30);
						UpdatePredictiveList(str.Substring(0, inputLength), inputType);
                        break;
                    case CharacterType.ZEN_EI:
                    case CharacterType.HAN_SU:
                    case CharacterType.HAN_EI:
                        // Alphanumeric input is searched up to 16 characters. Longer input skips
                        // the dictionary and offers three case forms (capitalised, upper, lower),
                        // such as "Abcdefghijklmnopq", "ABCDEFGHIJKLMNOPQ", "abcdefghijklmnopq".
                        if (str.Length <= 16)
                        {
                            UpdatePredictiveList(str, inputType);
                        }
                        else
                        {
                            // 検索しない
                            List<string> faultList = new List<string>();
                            string ms = str.Substring(0, 1);
                            string rs = str.Substring(1);
                            faultList.Add(ms.ToUpper() + rs);
                            faultList.Add(str.ToUpper());
                            faultList.Add(str.ToLower());
                            // isCandList false tags these entries with id -1 and lets them show
                            // even in direct input.
                            UpdateView(faultList, false);
                        }
                        break;
                    default:
                        break;
				}
			}
		}

        /// <summary>
        /// 予測変換の状態のリセット
        /// </summary>
        public void ResetConnectionPrediction()
        {
            // Resets the dictionary's connection state together with this class's conversion
            // tracking, so the next conversion does a full lookup.
            ImeAssistSetting.ResetConnectionPrediction();
            firstConversion = true;
            allowConnectionPrediction = false;
            candConversionLength = -1;
            conversioningText = "";
        }

		/// <summary>
		/// 予測変換候補更新
        /// </summary>
		/// <param name="str">文字列</param>
		/// <param name="input">文字入力タイプ</param>
        private void UpdatePredictiveList(string str, InputType input)
		{
            try
            {
                bool isCandList = true;

                // The returned list is changed below, so a fallback entry can be added to it.
                List<PhraseData> data = ImeAssistSetting.GetInputCandidatePredictionList(str, input);
                allowConnectionPrediction = true;

                // 辞書が見つからなかった時のみ検索文字を設定。
                // それ以外は普通に変換候補を設定
                if (data.Count == 0)
                {
                    // With no dictionary match, the typed string becomes the only entry.
                    // isCandList false gives it id -1, so choosing it learns nothing.
                    PhraseData addData = new PhraseData();
                    addData.candidateConversionId = -1;
                    addData.candidateConversionString = str;
                    data.Add(addData);
                    isCandList = false;

                }
                for (int i = data.Count, ii = 0; ii < i; ii++)
                {
                    predictiveList.Add(data.ElementAt(ii).candidateConversionString);
                }

                // When nothing is selected, the typed reading is selected so that a chosen
                // candidate replaces it.
                if (ime.editorControl.GetSelectionEndIndex() == ime.editorControl.GetCursorIndex())
                {
                    // 選択されていない場合は入力文字を選択する
                    ime.editorControl.RequestMoveCursor(str.Length, true);
                }

                currentStr = str;
                // Lists that came from the dictionary are candidate lists and so are not shown in
                // direct input. The fallback list is shown in every mode.
                UpdateView(predictiveList, isCandList);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// 変換候補ボタンがクリックされた時の動作
        /// </summary>
        public void CandButton_Click(object sender, RoutedEventArgs e)
        {
            // Control buttons share this handler and are told apart by Name. Each control returns
            // before any candidate handling.
            Button button = (Button)sender;
            if (button.Name.Equals("sizeButton"))
            {
                SizeButton_Click(sender, e);
                return;
            }
            else if (button.Name.Equals("leftButton"))
            {
                leftButton_Click(sender, e);
                return;
            }
            else if (button.Name.Equals("enterButton"))
            {
                enterButton_Click(sender, e);
                return;
            }
            else if (button.Name.Equals("rightButton"))
            {
                rightButton_Click(sender, e);
                return;
            }

            // allowInput is false after a drag of 40 or more, so the gesture counts as a scroll
            // and nothing is chosen.
            if (allowInput == false)
            {
                return; // 候補の動作をキャンセルする
            }

            // In direct input the chosen button is the highlighted one, which may have moved under
            // the finger, not the sender.
            if (ime.im.IsDirect())
            {
                button = GetFocusedButton();
                if (button == null)
                {
                    return;
                }
            }

            // Searches topWrap and then wrapPanel. The search stops when CandButton_ClickSub
            // returns true, which resets ten-key and handwriting input. A match whose request
            // returns false lets the search go on.
            foreach (UIElement child in topWrap.Children)
            {
                if (CandButton_ClickSub(child, button))
                {
                    ime.tenkeyControl.Reset();
                    ime.handWritingControl.drawingControl.clear();
                    return;
                }
            }
            foreach (UIElement child in wrapPanel.Children)
            {
                if (CandButton_ClickSub(child, button))
                {
                    ime.tenkeyControl.Reset();
                    ime.handWritingControl.drawingControl.clear();
                    return;
                }
            }
        }
        public string GetFocusedButtonText()
        {
            Button focusedButton = GetFocusedButton();
            if (focusedButton != null)
            {
                // Returns the inserted text of the highlighted button, or an empty string when
                // none is highlighted.
                return ((CandButtonTag)focusedButton.Tag).text;
            }
            return "";
        }
        /// <summary>
        /// Returns the first button, searching topWrap and then wrapPanel, whose highlight image is
        /// visible, or null. Its content must be a Grid built by AddCandList.
        /// </summary>
        public Button GetFocusedButton()
        {
            foreach (UIElement child in topWrap.Children)
            {
                if (child.GetType() == typeof(Button))
                {
                    Button button = (Button)child;
                    if (((Grid)button.Content).Children[1].Visibility == Visibility.Visible)
                    {
                        return button;
                    }
                }
            }
            foreach (UIElement child in wrapPanel.Children)
            {
                if (child.GetType() == typeof(Button))
                {
                    Button button = (Button)child;
                    if (((Grid)button.Content).Children[1].Visibility == Visibility.Visible)
                    {
                        return button;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns false when child is not the chosen button. Otherwise it learns the choice,
        /// inputs or confirms its text, and returns the input manager's result. The button style is
        /// refreshed either way.
        /// </summary>
        private bool CandButton_ClickSub(UIElement child, Button button)
        {
            bool result = true;
            if (child.GetType() == typeof(Button) && child.Equals(button))
            {
                int id = ((CandButtonTag)button.Tag).id;

                // Stops ten-key repeat so no key repeats after a candidate is chosen.
                ime.tenkeyControl.StopTimer();

                if (id != -1)
                {
                    // Learning depends on the space mode. Prediction modes learn the prediction.
                    // Conversion mode learns only when nothing is selected. A learning failure is
                    // logged and the choice is still confirmed.
                    switch (ime.im.spaceType)
                    {
                        case InputManager.SpaceType.SP:
                        case InputManager.SpaceType.YOSOKU:
                            try
                            {
                                ImeAssistSetting.SetInputLearnPrediction(id);
                                firstConversion = true; // 学習した候補は変換の最初からにする
                            }
                            catch (Exception e)
                            {
                                logger.Error(e);
                            }
                            break;
                        case InputManager.SpaceType.HENKAN:
                            try
                            {
                                if (ime.editorControl.GetSelectionEndIndex() == ime.editorControl.GetCursorIndex())
                                {
                                    // 選択文字がない場合は変換を学習する
                                    ImeAssistSetting.SetInputLearnConversion(id);
                                    firstConversion = true; // 学習した候補は変換の最初からにする
                                }
                            }
                            catch (Exception e)
                            {
                                logger.Error(e);
                            }
                            break;
                        default:
                            break;
                    }
                }

                if (!ime.im.IsDirect())
                {
                    // 入力中フラグONにする
                    ime.editorControl.IsEditing();
                }

                // A confirmed prediction moves the cursor to the end of the editor text.
                if (ime.im.spaceType == InputManager.SpaceType.YOSOKU)
                {
                    // 予測変換確定時カーソル位置を最後に移動 
                    ime.editorControl.RequestSetCursor(ime.editorControl.GetText().Length);
                }

                // 変換確定時イベント判定
                if (ime.im.IsDirect())
                {
                    // 直接入力中
                    if (((CandButtonTag)button.Tag).text.Equals("　") && (ime.im.charType == CharacterType.HIRA))
                    {
                        result = ime.im.RequestInput("", ((CandButtonTag)button.Tag).text, -1);
                    }
                    else
                    {
                        result = ime.im.RequestInput(((CandButtonTag)button.Tag).text, "", -1);
                    }
                    ime.inputPartsGrid.Visibility = Visibility.Collapsed;
                    ClearView();
                    Show(false);
                }
                else
                {
                    // Single-line: takes the text after the cursor, confirms the candidate, and
                    // then inputs that text again so it follows the confirmed text. NotifyChange
                    // runs only when nothing followed the cursor.
                    if (ime.im.IsSingleLine()) //非直接シングル時
                    {
                        // 後部の未入力文字を取得
                        string tail = ime.editorControl.GetText().Substring(0, ime.editorControl.GetCursorIndex());
                        tail = ime.editorControl.GetText().Substring(ime.editorControl.GetCursorIndex());

                        // 確定文字を再設定
                        result = ime.im.RequestConfirm(((CandButtonTag)button.Tag).text, -1);

                        // 文章終端の場合前Cursor位置、終端以外の文字後Cursor位置とする
                        ime.im.RequestInput(tail, "", id, true);
                        if (tail.Equals(""))
                        {
                            ime.im.NotifyChange(id);
                        }
                        ime.qwertyInputControl.Reset();
                    }
                    else //非直接マルチ時
                    {
                        // Multi-line confirms with the candidate id so the input manager can
                        // connect it to the dictionary entry.
                        result = ime.im.RequestConfirm(((CandButtonTag)button.Tag).text, id);
                    }
                }

                // When no selection remains, an expanded strip is collapsed. DoSizeChange(true)
                // does nothing if the strip is already collapsed.
                if (ime.editorControl.GetSelectingText().Length == 0)
                {
                    // 選択中でない場合は候補ウィンドウを畳む
                    DoSizeChange(true);
                }
                SetConfirmButtonStyle();
                return result;
            }

            SetConfirmButtonStyle();
            return false;
        }
        private void CandButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // WPF raises mouse events promoted from touch, so a mouse press is ignored while a
            // touch is in progress.
            if (preTouchDevice == null)
            {
                preClickCandButton = (Button)sender;
                // マウスのキャプチャ
                UIElement sendElement = sender as UIElement;
                if (sendElement != null)
                {
                    // Capture makes sure MouseUp reaches this button even if the pointer leaves
                    // it.
                    sendElement.CaptureMouse();
                }

                if (focusButton != null)
                {
                    SetFocusSub(focusButton, false);
                }
                SetFocusSub((Button)sender, true);

                // Start point for the 40-unit drag check in CandButton_MouseMove.
                touchPos = e.GetPosition((Button)sender);
                // Allows selection again for this press.
                allowInput = true;
                if (ime.im.IsDirect())
                {
                    ime.tenkeyControl.StopTimer();
                }
            }
        }
        private void CandButton_TouchDown(object sender, TouchEventArgs e)
        {
            // Recording the device makes the promoted mouse press ignored and sends the later
            // MouseUp down the touch path.
            preTouchDevice = e.TouchDevice;
            // タッチのキャプチャ
            UIElement sendElement = sender as UIElement;
            if (sendElement != null && !ime.im.IsDirect())
            {
                // Touch is captured only outside direct input, so in direct input touch events
                // reach whichever button is under the finger.
                sendElement.CaptureTouch(e.TouchDevice);
            }

            preClickCandButton = (Button)sender;
            if (focusButton != null)
            {
                SetFocusSub(focusButton, false);
            }
            SetFocusSub((Button)sender, true);

            scrollPos = scrollView.HorizontalOffset;
            touchPos = e.GetTouchPoint((Button)sender).Position;
            allowInput = true;

            if (ime.im.IsDirect())
            {
                // 直接入力
                // テンキーキーリピートを止める
                ime.tenkeyControl.StopTimer();

                // スクロールを止めておく
                scrollView.IsManipulationEnabled = false;
                scrollView.PanningMode = System.Windows.Controls.PanningMode.None;
            }
        }
        private void CandButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Selection runs first. The capture and highlight are released after it.
            CandButton_Click(sender, e);
            if (preTouchDevice != null)
            {
                // タッチのキャプチャ解放
                if (preClickCandButton != null && !ime.im.IsDirect())
                {
                    preClickCandButton.ReleaseTouchCapture(preTouchDevice);
                }
                if (preClickCandButton != null)
                {
                    SetFocusSub(preClickCandButton, false);
                }
                preTouchDevice = null;
                preClickCandButton = null;
                preTouchDevice = null;
                // Restores the panning that the direct-input touch-down turned off.
                scrollView.IsManipulationEnabled = true;
                scrollView.PanningMode = System.Windows.Controls.PanningMode.VerticalOnly;
            }
            else
            {
                // マウスのキャプチャ解放
                UIElement sendElement = sender as UIElement;
                if (sendElement != null)
                {
                    sendElement.ReleaseMouseCapture();
                }

                preTouchDevice = null;
                preClickCandButton = null;
                // Mouse path: releases capture and clears the sender's highlight.
                SetFocusSub((Button)sender, false);
            }
        }

        private void CandButton_TouchMove(object sender, TouchEventArgs e)
        {
            // In direct input the highlight follows the button under the moving finger.
            if (ime.im.IsDirect() && (focusButton != null))
            {
                SetFocusSub(focusButton, false);
                SetFocusSub((Button)sender, true);
            }
        }
        private void CandButton_TouchUp(object sender, TouchEventArgs e)
        {
        }

        private void CandButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (allowInput == true)
            {
                Point point = e.GetPosition((Button)sender);
                // Manhattan distance from the press point. Example: 25 right and 15 down gives 40,
                // which cancels the selection.
                double distance = Math.Abs(touchPos.X - point.X) + Math.Abs(touchPos.Y - point.Y);
                if (distance >= 40)
                {
                    allowInput = false;
                }
            }
        }

        /// <summary>
        /// 候補ウィンドウの表示サイズ切替ボタンを押したときの処理
        /// </summary>
        private void SizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between collapsed and expanded, then keeps keyboard focus in the editor.
            DoSizeChange();
            if (!PageManager.Instance.IsDirectIme)
            {
				// 候補画面が縮んだ時、inputControlにフォーカスが行き、入力ができなくなって
				// しまうので、コンポーネント間のフォーカスの移動をさせないようにする
                ime.editorControl.editor.Focus();
            }
			// フォーカス移動をさせないようにする
			PageManager.Instance.StayFocusTextbox();

            // 変換中の文字を再検索する
            if (!ime.im.IsDirect() && (ime.im.spaceType == InputManager.SpaceType.HENKAN))
            {
                // isSizeChange has already been toggled, so false means the strip has just
                // collapsed. In conversion mode this returns to prediction, moves the cursor to
                // the selection end, resets the conversion state and updates the candidates.
                if (!isSizeChange)
                {
                    ime.im.spaceType = InputManager.SpaceType.YOSOKU;
                    ime.editorControl.RequestSetCursor(ime.editorControl.GetSelectionEndIndex());
                    ResetConnectionPrediction();
                    ime.im.CandUpdate();
                }
            }
        }

        public void DoSizeChange(bool isForceClose = false, System.Windows.Controls.Button sender = null)
        {
            // The sender is re-enabled on every path.
            if (sender != null)
            {
                sender.IsEnabled = true;
            }

            if (ime.im.keyType == KeyType.TENKEY)
            {
                ime.tenkeyControl.StopTimer();
            }

            // ウィンドウ畳み込みの場合は展開済みかをチェックする
            if (isForceClose == true)
            {
                if (isSizeChange == false)
                {
                    // 展開済みではないので処理しない
                    if (sender != null)
                    {
                        sender.IsEnabled = true;
                    }
                    return;
                }
            }

            // Animates from the current mode's height to the other one over 300 ms. Example in
            // landscape when not direct: from 175 to 808. With the default HoldEnd fill, the end
            // value keeps overriding later local sets of Height until another animation replaces
            // it.
            DoubleAnimation heightAnimation = new DoubleAnimation
            {
                From = isSizeChange ? EX_SCROLL_HEIGHT : INIT_SCROLL_HEIGHT,
                To = isSizeChange ? INIT_SCROLL_HEIGHT : EX_SCROLL_HEIGHT,
                Duration = TimeSpan.FromMilliseconds(300),
            };
            scrollView.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);
            // The flag is flipped after From and To have read the old state.
            isSizeChange = !isSizeChange;

            if (isSizeChange)
            {
                // The size button's style follows the new state, using the close style when
                // expanded and the open style when collapsed.
                sizeButton.Style = (Style)this.CandGrid.FindResource("CloseButtonStyle");
            }
            else
            {
                sizeButton.Style = (Style)this.CandGrid.FindResource("OpenButtonStyle");
            }

            // Shows or hides the left, right and enter controls to match.
            ChangeControllerStyle();
        }

        /// <summary>
        /// スタイル変更判定
        /// </summary>
        private void ChangeControllerStyle()
        {
            bool allow = false;
            if (isSizeChange)
            {
                allow = true;
            }

            // The control grid is visible only while the strip is expanded.
            controlGrid.Visibility = allow ? Visibility.Visible : Visibility.Collapsed;
            SetConfirmButtonStyle();
        }

        /// <summary>
        /// 決定ボタンのスタイル変更
        /// </summary>
        private void SetConfirmButtonStyle()
        {
            // isRightButton is true when text is selected (selection end differs from the cursor).
            // Then the right button moves the phrase boundary; otherwise it confirms.
            isRightButton = true;
            if (ime.editorControl.GetSelectionEndIndex() == ime.editorControl.GetCursorIndex())
            {
                isRightButton = false;
            }

            if (controlGrid.Visibility == Visibility.Visible)
            {
                bool allow = true;
                // In the prediction modes all three controls are hidden while the strip is
                // expanded.
                if ((ime.im.spaceType == InputManager.SpaceType.YOSOKU) ||
                    (ime.im.spaceType == InputManager.SpaceType.SP))
                {
                    // 予測中
                    allow = false;
                }

                // 表示更新
                leftButton.Visibility = (allow) ? Visibility.Visible : Visibility.Collapsed;
                rightButton.Visibility = (allow) ? Visibility.Visible : Visibility.Collapsed;
                enterButton.Visibility = (allow) ? Visibility.Visible : Visibility.Collapsed;
            }

            if (isRightButton)
            {
                rightButton.Style = (Style)this.CandGrid.FindResource("AreaButtonRight");
            }
            else
            {
                rightButton.Style = (Style)this.CandGrid.FindResource("AreaButtonYosoku");
            }

            // 文頭判定
            int cursor = ime.editorControl.GetCursorIndex();
            if (leftButton.Visibility == Visibility.Visible)
            {
                // Hides the left button when the phrase is one character or less. Example:
                // selection start 4 and cursor 5 hides it. Hidden keeps its place in the layout.
                if (cursor <= (ime.editorControl.GetSelectionStartIndex() + 1))
                {
                    leftButton.Visibility = Visibility.Hidden;
                }
                else
                {
                    leftButton.Visibility = Visibility.Visible;
                }
            }
        }

		/// <summary>
		/// 候補ウインドウをクリックしても、入力欄からフォーカスが外れる対応
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scroll_view_GotFocus(object sender, RoutedEventArgs e)
		{
            // Sends focus back to the editor when the strip gets it, unless the page uses direct
            // input.
            if (!PageManager.Instance.IsDirectIme)
            {
                ime.editorControl.editor.Focus();
            }
		}

        // 左ボタン押下時
        public void leftButton_Click(object sender, RoutedEventArgs e)
        {
            // スタートより前にはいけない
            int cursor = ime.editorControl.GetSelectionStartIndex() + 1;
            // Shortens the phrase only while it keeps at least one character, the same limit that
            // hides the left button.
            if (cursor < ime.editorControl.GetCursorIndex())
            {
                ime.im.RequestLeft(true);

                // Resets the active keyboard's pending input after the boundary moves.
                switch (ime.im.keyType)
                {
                    case KeyType.TENKEY:
                        ime.tenkeyControl.Reset();
                        break;
                    case KeyType.QWERTY:
                        ime.qwertyInputControl.Reset();
                        break;
                    default:
                        break;
                }
            }
            SetConfirmButtonStyle();
        }

        // 右ボタン押下時
        public void rightButton_Click(object sender, RoutedEventArgs e)
        {
            // With a selection, the phrase boundary moves right. Without one, the conversion is
            // confirmed.
            if (isRightButton)
            {
                ime.im.RequestRight(true);
                switch (ime.im.keyType)
                {
                    case KeyType.TENKEY:
                        ime.tenkeyControl.Reset();
                        break;
                    case KeyType.QWERTY:
                        ime.qwertyInputControl.Reset();
                        break;
                    default:
                        break;
                }
                SetConfirmButtonStyle();
                return;
            }

            // 確定
            ime.im.spaceType = InputManager.SpaceType.YOSOKU;
            ime.im.CandUpdate();
            DoSizeChange(true);
        }

        public void enterButton_Click(object sender, RoutedEventArgs e)
        {
            //改行ボタン
            firstConversion = true;
            // Enter also restarts conversion tracking, because firstConversion is set before the
            // request.
            ime.im.RequestEnter(true);
            switch (ime.im.keyType)
            {
                case KeyType.TENKEY:
                    ime.tenkeyControl.Reset();
                    break;
                case KeyType.QWERTY:
                    ime.qwertyInputControl.Reset();
                    break;
                default:
                    break;
            }
            // With no selection left, the strip collapses and NotifyChange(-1) runs.
            if (ime.editorControl.GetSelectingText().Length == 0)
            {
                // 反転してない時ウィンドウを閉じる
                DoSizeChange(true);

                ime.im.NotifyChange(-1);
            }
            // Control visibility is refreshed in both cases.
            ChangeControllerStyle();
        }

        private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            // Marking the feedback handled stops WPF from moving the window when panning goes past
            // the end of the content.
            e.Handled = true;
        }

        /// <summary>
        /// 直接入力選択画面
        /// </summary>
        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Direct input only: a press anywhere on the panel starts the sequence that closes the
            // strip on release. Mouse presses promoted from touch are ignored.
            if (ime.im.IsDirect())
            {
                if (preTouchDevice == null)
                {
                    // マウスのキャプチャ
                    UIElement sendElement = sender as UIElement;
                    if (sendElement != null)
                    {
                        sendElement.CaptureMouse();
                    }

                    allowInput = true;

                    // 直接入力
                    // テンキーキーリピートを止める
                    ime.tenkeyControl.StopTimer();
                }
            }
        }

        /// <summary>
        /// 直接入力選択画面
        /// </summary>
        private void StackPanel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releases capture and highlight like the button handlers, then clears the strip,
            // which closes it in direct input.
            if (ime.im.IsDirect())
            {
                if (preTouchDevice != null)
                {
                    if (preClickCandButton != null)
                    {
                        SetFocusSub(preClickCandButton, false);
                    }
                    preTouchDevice = null;
                    preClickCandButton = null;
                    preTouchDevice = null;
                    scrollView.IsManipulationEnabled = true;
                    scrollView.PanningMode = System.Windows.Controls.PanningMode.VerticalOnly;
                }
                else
                {
                    // マウスのキャプチャ解放
                    UIElement sendElement = sender as UIElement;
                    if (sendElement != null)
                    {
                        sendElement.ReleaseMouseCapture();
                    }

                    preTouchDevice = null;
                    preClickCandButton = null;
                }

                // 畳み込み
                ClearView();
                ime.tenkeyControl.Reset();
                ime.handWritingControl.drawingControl.clear();
            }
        }

        /// <summary>
        /// 直接入力選択画面
        /// </summary>
        private void StackPanel_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            // Preview runs before the buttons' own touch handlers. It records the device, clears
            // the old highlight and turns off panning for the whole touch.
            if (ime.im.IsDirect())
            {
                preTouchDevice = e.TouchDevice;
                // タッチのキャプチャ
                UIElement sendElement = sender as UIElement;
                if (sendElement != null && !ime.im.IsDirect())
                {
                    sendElement.CaptureTouch(e.TouchDevice);
                }

                if (focusButton != null)
                {
                    SetFocusSub(focusButton, false);
                }
                allowInput = true;

                // 直接入力
                // テンキーキーリピートを止める
                ime.tenkeyControl.StopTimer();

                // スクロールを止めておく
                scrollView.IsManipulationEnabled = false;
                scrollView.PanningMode = System.Windows.Controls.PanningMode.None;
            }
        }

        private void StackPanel_PreviewTouchMove(object sender, TouchEventArgs e)
        {
            // Runs before the button's TouchMove on every move. The highlight is cleared here, and
            // the button under the finger then highlights itself again.
            if (ime.im.IsDirect() && (focusButton != null))
            {
                SetFocusSub(focusButton, false);
            }
        }
        private void StackPanel_PreviewTouchUp(object sender, TouchEventArgs e)
        {
            // When the finger is lifted with no button highlighted, the strip is released and
            // closed without any input.
            if (ime.im.IsDirect() && (GetFocusedButton() == null))
            {
                if (preTouchDevice != null)
                {
                    // タッチのキャプチャ解放
                    if (preClickCandButton != null && !ime.im.IsDirect())
                    {
                        preClickCandButton.ReleaseTouchCapture(preTouchDevice);
                    }
                    if (preClickCandButton != null)
                    {
                        SetFocusSub(preClickCandButton, false);
                    }
                    preTouchDevice = null;
                    preClickCandButton = null;
                    preTouchDevice = null;
                    scrollView.IsManipulationEnabled = true;
                    scrollView.PanningMode = System.Windows.Controls.PanningMode.VerticalOnly;
                }

                // 畳み込み
                ClearView();
                ime.tenkeyControl.Reset();
                ime.handWritingControl.drawingControl.clear();
            }
        }
    }
}
