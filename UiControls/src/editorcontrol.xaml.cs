/*
 * Implements a WPF text editor whose edits are staged off-screen before they are shown. It pairs
 * the visible TextBox (editor) and its state slot editData[0] with a hidden TextBox (editorBack)
 * and the working slot editData[1]. Each Request method calls Start to copy the displayed state
 * into the working pair, edits only the working pair, and calls End to copy it back, so an edit
 * that fails a check or a range test never reaches the screen. A selection in the editor marks
 * either text the user selected or input not yet confirmed, and BackCanvasManager paints coloured
 * rectangles behind it on a deferred dispatcher tick. Mouse and touch handlers drive a small
 * gesture state machine that tells a cursor tap from a drag-scroll, and SetImeRef must run first
 * because nearly every member reads the ImeAssistControl it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using log4net;
using System.Reflection;
using System.Windows.Media.Animation;
using VmControls;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace UiControls
{
    /// <summary>
    /// EditorControl.xaml の相互作用ロジック
    /// </summary>
    public partial class EditorControl : UserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Upper bound on total length: AfterEditCheckTextLength rejects a working text longer than
        /// 999 characters, while BeforeEditCheckTextLength already refuses to start an edit once
        /// the displayed text has 999, so a new input can only begin below the limit.
        /// </summary>
        private const int MAX_TEXT = 999;
        /// <summary>
        /// Limit on selected, not yet confirmed text outside direct-IME mode: an edit that leaves
        /// more than 30 selected characters is dropped, and a new input is refused once 30 are
        /// already selected.
        /// </summary>
        private const int MAX_UNCONVERT_TEXT = 30;
        /// <summary>
        /// Stricter selected-text limit used while PageManager reports direct-IME mode; both checks
        /// here fail only above 15, so with exactly 15 selected one more input is still accepted.
        /// </summary>
        private const int MAX_UNCONVERT_TEXT_IN_QA = 15;

        /// <summary>
        /// Assigned only in SetImeRef; most members dereference it without a null test, so
        /// SetImeRef must run before any handler or Request method is reached.
        /// </summary>
        private ImeAssistControl ime { get; set; }
        /// <summary>
        /// Gesture state shared by the tbEditor down, move and up handlers; it goes NONE on down to
        /// CURSOR_MOVE, to SCROLL once the pointer reaches another character, and back to NONE on
        /// up.
        /// </summary>
        private EventStatus eventStatus;
        /// <summary>
        /// Slot 0 describes what the visible editor shows and slot 1 is the working copy edited
        /// between Start and End; each slot is read together with its TextBox (editor or
        /// editorBack) of the same role.
        /// </summary>
        private EditData[] editData = new EditData[2];

        /// <summary>
        /// Created signalled, so the first WaitOne passes at once; RequestInput and RequestReplace
        /// take it before editing and Set it again on each return after taking it, so only one of
        /// them edits at a time.
        /// </summary>
        private System.Threading.AutoResetEvent inputEvent = new System.Threading.AutoResetEvent(true);

        /// <summary>
        /// Height of one text line, measured in the Loaded handler by formatting "A" in the
        /// editor's font.
        /// </summary>
        public int heightOneLine;

        /// <summary>
        /// Pointer position at the start of a drag; with currentScrollOffset it is the reference
        /// point from which drag-scrolling computes the new vertical offset.
        /// </summary>
        private Point scrollPosition;
        public double currentScrollOffset;
        public double currentScrollDelta;
        /// <summary>
        /// Created lazily in StartTimer; TickTime stops it on the first tick, so each StartTimer
        /// yields at most one tick after one second.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Touch device that owns the current gesture; while it is set, the mouse handlers return
        /// early so a single touch is not handled both as touch and as mouse.
        /// </summary>
        private TouchDevice activeTouchDevice;

        /// <summary>
        /// Created in SetImeRef, after the text state is initialised.
        /// </summary>
        public BackCanvasManager backCanvasManager;
        /// <summary>
        /// Last vertical offset computed during drag-scrolling; a new offset is applied only when
        /// it differs, which avoids redundant scrolls and redraws.
        /// </summary>
        private double py;
        /// <summary>
        /// Last pointer position accepted by the move handler; it is not reset on pointer down, so
        /// the 20-pixel threshold is measured from the previously accepted move.
        /// </summary>
        private Point prePos;

        /// <summary>
        /// NONE is a plain caret, SELECTING is a user selection, and EDITING means the selection
        /// holds text entered by RequestInput or RequestReplace that has not been confirmed;
        /// several methods restrict the cursor to that selection while EDITING.
        /// </summary>
        public enum EditStatus
        {
            NONE,
            EDITING,
            SELECTING,
        };

        /// <summary>
        /// Because this is a struct, Backup and Restore copy the whole state between the two slots
        /// by plain assignment.
        /// </summary>
        public struct EditData
        {
            public EditStatus status;
            public int cursorIndex;

            public void Init()
            {
                this.status = EditStatus.NONE;
                this.cursorIndex = 0;
            }
        };

        /// <summary>
        /// The pointer position in saveIndex lets the move handler tell a finger still over the
        /// tapped character from one that has moved on and should scroll.
        /// </summary>
        public struct EventStatus
        {
            public enum Status
            {
                NONE,
                CURSOR_MOVE,
                SCROLL,
            };
            public Status status;
            public int saveIndex;

            public enum Cursor
            {
                SELECT,
                START,
                END,
            };
            /// <summary>
            /// Only SELECT is ever assigned in this class; the up handler does nothing for START
            /// and END.
            /// </summary>
            public Cursor target;
        };

        /// <summary>
        /// 選択エリアの背景描画
        /// </summary>
        public class BackCanvasManager
        {
            /// <summary>
            /// SELECT_COLOR marks selected text after the cursor, ACTIVE_COLOR the part before it
            /// (or all of it in the YOSOKU space type), and HIGHLIGHT_COLOR the single character
            /// before the cursor.
            /// </summary>
            public static Color SELECT_COLOR = Colors.LightBlue;
            public static Color ACTIVE_COLOR = Colors.Pink;
            public static Color HIGHLIGHT_COLOR = Colors.Yellow;

            private ImeAssistControl ime;
            private EditorControl editor;
            /// <summary>
            /// Runs with a zero interval, so Selection only schedules Drawing on the dispatcher;
            /// several Selection calls before the tick collapse into one redraw using the last Tag
            /// stored.
            /// </summary>
            private System.Windows.Threading.DispatcherTimer drawTimer;

            /// <summary>
            /// Passed to Drawing through the timer's Tag, because a DispatcherTimer tick carries no
            /// argument of its own.
            /// </summary>
            private struct DrawingData
            {
                public bool isHighlight;
                public bool isYosoku;
            }

            /// <summary>
            /// The timer is created stopped and runs only when Selection starts it; each tick calls
            /// Drawing.
            /// </summary>
            public BackCanvasManager(ImeAssistControl _ime, EditorControl _editor)
            {
                this.ime = _ime;
                this.editor = _editor;
                this.drawTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Normal);
                this.drawTimer.Interval = new TimeSpan(0, 0, 0);
                this.drawTimer.Tick += new EventHandler(this.Drawing);
            }

            /// <summary>
            /// Stopping the timer first makes each Selection call paint once; the canvas is cleared
            /// and rebuilt from the current cursor and selection on every tick.
            /// </summary>
            private void Drawing(object sender, EventArgs e)
            {
                this.drawTimer.Stop();
                this.editor.backCanvas.Children.Clear();

                DrawingData data = (DrawingData)this.drawTimer.Tag;
                int selectionStart = this.editor.GetSelectionStartIndex();
                int highlightStart = this.editor.GetCursorIndex();
                int cursorIndex = highlightStart;
                // With highlighting on, the range from one character before the cursor up to the
                // cursor is painted in the highlight colour; at cursor 0 this start becomes -1,
                // which GetLineIndexFromCharacterIndex maps to line -1.
                if (data.isHighlight)
                {
                    highlightStart--;
                }
                int selectionEnd = this.editor.GetSelectionEndIndex();
                int topLine = this.editor.editor.GetFirstVisibleLineIndex();
                int tailLine = this.editor.editor.GetLastVisibleLineIndex();

                // In the YOSOKU space type the whole selection gets ACTIVE_COLOR and only the
                // highlight overlays it.
                if (data.isYosoku)
                {
                    this.drawRect(ACTIVE_COLOR, selectionStart, selectionEnd, topLine, tailLine);
                    if (highlightStart != cursorIndex)
                    {
                        this.drawRect(HIGHLIGHT_COLOR, highlightStart, cursorIndex, topLine, tailLine);
                    }
                }
                else
                {
                    // Otherwise the selection is split at the cursor; for example selection 2..8,
                    // cursor 5 and highlight on paints 2..4 active, 4..5 highlight and 5..8
                    // selected.
                    this.drawRect(ACTIVE_COLOR, selectionStart, highlightStart, topLine, tailLine);
                    if (highlightStart != cursorIndex)
                    {
                        this.drawRect(HIGHLIGHT_COLOR, highlightStart, cursorIndex, topLine, tailLine);
                    }
                    this.drawRect(SELECT_COLOR, cursorIndex, selectionEnd, topLine, tailLine);
                }
            }

            /// <summary>
            /// Paints one line segment from the leading rectangle of its first character to the
            /// trailing rectangle of its last; Math.Abs keeps width and height positive if the two
            /// rectangles are in reverse order.
            /// </summary>
            private void drawRectSub(Color color, Rect leftRect, Rect rightRect)
            {
                // A segment is added only if it overlaps the canvas vertically, i.e. its bottom is
                // not above 0 and its top not below the canvas height.
                if (rightRect.Bottom >= 0.0 && leftRect.Top <= this.editor.backCanvas.Height)
                {
                    Rectangle rect = new Rectangle();
                    rect.Width = Math.Abs(rightRect.Right - leftRect.Left);
                    rect.Height = Math.Abs(rightRect.Bottom - leftRect.Top);
                    rect.SetValue(Canvas.LeftProperty, leftRect.X);
                    rect.SetValue(Canvas.TopProperty, leftRect.Y);
                    rect.Fill = new SolidColorBrush(color);
                    this.editor.backCanvas.Children.Add(rect);
                }
            }

            /// <summary>
            /// Draws a character range one visual line at a time, since a single rectangle cannot
            /// follow wrapped text; an empty range draws nothing.
            /// </summary>
            private void drawRect(Color color, int beginIndex, int endIndex, int topLine, int tailLine)
            {
                if (beginIndex == endIndex)
                {
                    return;
                }

                Rect startRect = Rect.Empty;
                int currentLine = -1;
                // Walks characters from beginIndex to endIndex inclusive, looking up each
                // character's line; only lines between the first and last visible lines take part.
                for (int i = beginIndex; i <= endIndex; i++)
                {
                    int line = this.editor.GetLineIndexFromCharacterIndex(i);
                    if (line >= topLine && tailLine >= line)
                    {
                        if (currentLine == -1)
                        {
                            currentLine = line;
                        }
                        if (startRect.Equals(Rect.Empty))
                        {
                            // The first visible character fixes the left edge of the first
                            // segment.
                            startRect = this.editor.GetRectFromCharacterIndex(i);
                        }
                        else
                        {
                            if (currentLine != line)
                            {
                                // 行が変わったら、前の行までを描画する
                                Rect lineEndRect = this.editor.GetRectFromCharacterIndex(i - 1, true);
                                this.drawRectSub(color, startRect, lineEndRect);
                                startRect = this.editor.GetRectFromCharacterIndex(i);
                                currentLine = line;
                                int lineLength = this.editor.editor.GetLineText(line).Length;
                                // Skips ahead by the length of the new line (the loop's own
                                // increment adds one more), capped at endIndex, so long lines are
                                // not measured character by character.
                                i = Math.Min(i + lineLength - 1, endIndex);
                            }
                            // Reaching endIndex closes the last segment at the trailing edge of
                            // the character before endIndex, because the range end is exclusive.
                            if (i == endIndex)
                            {
                                Rect lastRect = this.editor.GetRectFromCharacterIndex(i - 1, true);
                                this.drawRectSub(color, startRect, lastRect);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Requests a deferred repaint of the selection background; in direct-input mode
            /// nothing is scheduled and the canvas keeps its last content.
            /// </summary>
            public void Selection(bool isHighlight = false)
            {
                if (this.ime.im.IsDirect() != true)
                {
                    DrawingData data = new DrawingData();
                    data.isHighlight = isHighlight;
                    data.isYosoku = this.ime.im.spaceType == InputManager.SpaceType.YOSOKU;
                    this.drawTimer.Tag = data;
                    this.drawTimer.Start();
                }
            }
        }

#pragma warning disable 1591
        /// <summary>
        /// Win32 calls used by cancel_KeyboardFocus to move foreground activation away from this
        /// process's window.
        /// </summary>
        [DllImport("User32.dll")]
        static extern Int32 GetWindowThreadProcessId(IntPtr hWnd, out Int32 lpdwProcessId);

        [DllImport("user32.dll")]
        static extern bool AttachThreadInput(UInt32 idAttach, UInt32 idAttachTo, bool fAttach);

        [DllImport("User32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("User32.dll")]
        static extern IntPtr GetDesktopWindow();

        [DllImport("User32.dll")]
        static extern IntPtr SetActiveWindow(IntPtr hWnd);
#pragma warning restore 1591

        public EditorControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be the first call after construction: it stores the ime reference, clears the
        /// context menu, resets both state slots and creates the background painter, all of which
        /// later members assume exist.
        /// </summary>
        public void SetImeRef(ImeAssistControl _ime)
        {
            this.ime = _ime;
            this.Init();
            this.InitData();
            this.backCanvasManager = new BackCanvasManager(_ime, this);
        }

        /// <summary>
        /// Resets both slots to NONE with the cursor at 0; the text itself is not touched.
        /// </summary>
        public void InitData()
        {
            editData[0].Init();
            editData[1].Init();
        }

        /// <summary>
        /// Sizes the editor, background box, canvas and shield identically for the current
        /// orientation and input mode, then sets up the related ime controls, cursor and selection
        /// display; it needs SetImeRef and the PageManager layout controls to be ready.
        /// </summary>
        public void Layout()
        {
            int width = 0;
            int height = 0;

            int landscapeHeight = 0;
            if (PageManager.Instance.IsLandscapeLayout)
            {
                landscapeHeight = (int)PageManager.Instance.landscapeLayoutControl.Height;
            }
            // Height left for the editor in landscape: for example a 2000-pixel landscape control
            // with MainHeightRate 0.75 gives 1500 - 1075 = 425; a negative result is clamped to 0.
            int mh = (int)(landscapeHeight * PageManager.Instance.landscapeLayoutControl.MainHeightRate) - 1075;
            if (mh < 0)
            {
                mh = 0;
            }

            if (PageManager.Instance.IsLandscapeLayout==true)
            {
                // Landscape always uses 640 pixels width; portrait gives SINGLE mode 640 and other
                // modes the portrait width minus 640, with a fixed height of 806.
                width = 640;
                height = mh;
            }
            else
            {
                int portaitWidth = (int)PageManager.Instance.portaitLayoutUserControl.Width;
                if (this.ime.im.inputMode == InputManager.InputMode.SINGLE)
                {
                    width = 640;
                }
                else
                {
                    width = portaitWidth - 640;
                }
                height = 806;
            }

            if (this.ime.im.inputMode == InputManager.InputMode.SINGLE)
            {
                // SINGLE mode has no top or bottom padding; the other modes pad 40 on every side
                // except the top in landscape, where ChangePadding computes the top later.
                this.editor.Padding = new Thickness(40.0, 0.0, 40.0, 0.0);
            }
            else
            {
                if (PageManager.Instance.IsLandscapeLayout == true)
                {
                    this.editor.Padding = new Thickness(40.0, 0.0, 40.0, 40.0);
                }
                else
                {
                    this.editor.Padding = new Thickness(40.0, 40.0, 40.0, 40.0);
                }
            }
            // All four layers get the same size so painted selection rectangles and the shield
            // line up with the text.
            this.editor.Width = width;
            this.editor.Height = height;
            this.backCanvas.Width = width;
            this.backCanvas.Height = height;
            this.editorBack.Width = width;
            this.editorBack.Height = height;
            this.canvasEditorShield.Width = width;
            this.canvasEditorShield.Height = height;

            // コントロール配置
            if (this.ime != null && this.ime.im.IsMultiLine() == true)
            {
                // Multi-line mode keeps the edit grid visible, shifted up by 50, and lets Return
                // insert line breaks.
                this.ime.editGrid.Visibility = System.Windows.Visibility.Visible;
                this.ime.editGrid.Margin = new Thickness(0.0, -50.0, 0.0, 0.0);
                this.editorControl.editor.AcceptsReturn = true;
            }
            else if (this.ime != null && this.ime.im.IsDirect() == true)
            {
                // Direct mode hides the input parts and edit grid, leaving only the text box
                // itself.
                this.ime.inputPartsGrid.Visibility = System.Windows.Visibility.Hidden;
                this.ime.editGrid.Visibility = System.Windows.Visibility.Hidden;
                this.editorControl.editor.AcceptsReturn = true;
            }
            else
            {
                // Remaining modes are single-line: every layer is cut to a 50-pixel band and
                // Return is not accepted as text.
                this.ime.editGrid.Visibility = System.Windows.Visibility.Visible;
                this.ime.editGrid.Margin = new Thickness(0.0, -50.0, 0.0, 0.0);
                this.editor.Height = 50;
                this.editorBack.Height = 50;
                this.backCanvas.Height = 50;
                this.canvasEditorShield.Height = 50;
                this.editorControl.editor.AcceptsReturn = false;
            }

            // カーソル位置に移動
            if (this.ime.im.IsDirect() != true &&
                this.ime.im.IsSingleLine()!= true)
            {
                // Modes that keep text put the cursor after the last character and scroll to it,
                // so reopening continues at the end.
                this.RequestSetCursor(GetLastIndex(true));
                this.RequestScrollToCursor(-1);
            }

            // リセット
            if (this.ime.im.IsDirect() == true ||
                this.ime.im.IsSingleLine() == true)
            {
                // Direct and single-line modes start from empty text instead.
                this.RequestClear();
            }

            // 選択エリアのコントロール配置
            if (this.ime != null && this.ime.im.IsDirect() != true)
            {
                // Outside direct mode the selection-area control is bound to this editor, its
                // mouse worker thread is started and its caret is placed at the current cursor.
                this.ime.char_selection_area.ActivateHandglass(false);
                this.ime.char_selection_area.editor = this;
                this.ime.char_selection_area.StartWorkerMouseThread();
                this.ime.char_selection_area.UpdateCursorPosition();
                this.ime.char_selection_area.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.ime.char_selection_area.Visibility = System.Windows.Visibility.Hidden;
            }

            // Padding depends on the sizes just set, so it is recomputed after them and before the
            // selection is repainted.
            this.ChangePadding();

            // 選択エリア表示
            this.backCanvasManager.Selection();
        }

        /// <summary>
        /// ウィンドウが非アクティブになった時の処理
        /// </summary>
        public void Finish()
        {
            // Clearing the text and both slots and stopping the long-press timer leaves nothing of
            // the previous input for the next activation.
            this.editor.Text = "";
            this.InitData();

            this.StopTimer();
        }

        private void EditorControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Attaches to the ScrollViewer inside the TextBox template (first visual child, a
            // Decorator, then its Child), so scrolling keeps the selection-area carets aligned
            // with the text.
            if (this.VisualChildrenCount > 0)
            {
                Decorator border = System.Windows.Media.VisualTreeHelper.GetChild(this.editor, 0) as Decorator;
                if (border != null)
                {
                    ScrollViewer scroll = border.Child as ScrollViewer;
                    scroll.ScrollChanged += new ScrollChangedEventHandler(this.EditText_ScrollChanged);
                }
            }

            // パディングを考慮した高さを求める
            Typeface typeFace = new Typeface(this.editor.FontFamily, this.editor.FontStyle, this.editor.FontWeight, this.editor.FontStretch);
            // Measured once on load; it is not updated if the font changes later.
            this.heightOneLine = (int)this.MeasureStringSize("A", this.editor.FontSize, typeFace).Height;
        }

        private void EditorControl_UnLoaded(object sender, RoutedEventArgs e)
        {
            if (this.ime != null)
            {
                // Tells the selection area's worker thread, started in Layout, to end when this
                // control is unloaded.
                this.ime.char_selection_area.threadEnd = true;
            }
        }

        private void EditText_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Both carets are repositioned because their screen positions move with the scroll
            // offset even when the character indices do not.
            this.ime.char_selection_area.UpdateSelectCursorPosition();
            this.ime.char_selection_area.UpdateCursorPosition();
        }

        private void Init()
        {
            // Removes the TextBox context menu and resets the DataContext; text and state are
            // kept.
            this.editor.ContextMenu = null;
            this.RefreshDataContext();
        }

        /// <summary>
        /// The shield covers the text while a selection exists (CleanUp sets this), and Canvas_Down
        /// uses its visibility to know that taps are meant for the selection.
        /// </summary>
        public void ActiveEditorShiled(bool isActive = true)
        {

            if (isActive == true)
            {
                this.canvasEditorShield.Visibility = Visibility.Visible;
            }
            else
            {
                this.canvasEditorShield.Visibility = Visibility.Hidden;
            }
        }

        public void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events that arrive while a touch is recorded are skipped, so the touch handler
            // alone processes that contact.
            if (this.activeTouchDevice == null)
            {
                Point cursorP2OrgPoint = e.GetPosition((System.Windows.Controls.Canvas)sender);
                this.Canvas_Down(cursorP2OrgPoint);
            }
        }

        public void Canvas_TouchDown(object sender, TouchEventArgs e)
        {
            // Recorded before handling so the mouse events that follow this touch are ignored
            // until Canvas_MouseUp clears it.
            this.activeTouchDevice = e.TouchDevice;

            TouchPoint tp = e.GetTouchPoint((System.Windows.Controls.Canvas)sender);
            Point pos = tp.Position;
            this.Canvas_Down(pos);
        }

        private void Canvas_Down(Point pos)
        {
            // Turns a tap on the shield canvas into a cursor move; snapToText is false, so a tap
            // away from any character yields -1 and only hides the command buttons.
            int newPos = GetCharacterIndexFromPoint(pos, false);
            if (newPos != -1)
            {
                // The shield is visible only while text is selected, so this branch handles taps
                // while a selection or unconfirmed input exists.
                if (this.canvasEditorShield.Visibility == System.Windows.Visibility.Visible)
                {
                    int selectionStart = GetSelectionStartIndex();
                    int selectionEnd = GetSelectionEndIndex();
                    if (selectionStart > selectionEnd)
                    {
                        int temp = selectionStart;
                        selectionStart = selectionEnd;
                        selectionEnd = temp;
                    }

                    // Start and end are swapped if needed so the containment test works for either
                    // selection direction.
                    if (selectionStart <= newPos && newPos <= selectionEnd)
                    {
                        // COPYの選択範囲内選択
                        if (editData[0].status == EditStatus.EDITING && newPos != editData[0].cursorIndex)
                        {
                            // A tap inside unconfirmed input that moves the cursor disables the
                            // ten-key click toggle.
                            if (this.ime != null && this.ime.tenkeyControl != null)
                            {
                                this.ime.tenkeyControl.DisableClickToggle();
                            }
                        }

                        // The move is passed as an offset from the current cursor; for example
                        // cursor 7 and a tap on 4 gives -3, which RequestMoveCursor keeps within
                        // the input while EDITING.
                        this.RequestMoveCursor(newPos - editData[0].cursorIndex);
                        this.ime.im.CandLengthChange();
                    }
                    else
                    {
                        
                        // A tap outside the selection moves the caret only when no input is
                        // pending; it drops the selection state and shows the matching command
                        // buttons.
                        if (editData[0].status != EditStatus.EDITING)
                        {
                            if (this.RequestChangeCursorPosition(newPos) == true)
                            {
                                editData[0].status = EditStatus.NONE;
                                this.DisplayCommandButton();
                            }
                        }
                    }
                }
                // The input manager is notified for any tap that hit text, moved or not.
                this.ime.im.NotifyChange();
            }
            else
            {
                this.DisplayCommandButton(false);
            }
        }
        public void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.activeTouchDevice == null)
            {
                // A mouse-up while a touch is recorded only clears that record; otherwise it ends
                // the long-press timer like a touch-up.
                this.Canvas_Up();
            }
            else
            {
                this.activeTouchDevice = null;
            }
        }
        public void Canvas_TouchUp(object sender, TouchEventArgs e)
        {
            this.Canvas_Up();
        }
        private void Canvas_Up()
        {
            // Releasing the pointer stops the one-second timer, so TickTime fires only when the
            // press lasts a full second.
            this.StopTimer();
        }

        public void RefreshDataContext()
        {
            // Resets bindings to a fresh anonymous object whose FontSize is 50.
            this.DataContext = new { FontSize = 50 };
        }

        public void Reset()
        {
            // While input is pending, the last TextBox change is undone and the state returns to
            // NONE; otherwise only Init runs and the text stays.
            if (IsEditing() == true)
            {
                this.editor.Undo();
                this.editData[0].status = EditStatus.NONE;
            }
            else
            {
                this.Init();
            }
        }

        public bool RequestConfirm(string replaceStr = null)
        {
            // Confirms pending input. With no replacement and nothing selected, EDIT mode inserts
            // a line break at the cursor and SINGLE mode changes nothing; otherwise the text
            // before the cursor is confirmed and the rest stays selected.
            this.Start();

            if (replaceStr == null && this.GetSelectingText(false).Length == 0)
            {
                switch (this.ime.im.inputMode)
                {
                    case InputManager.InputMode.SINGLE:
                        break;
                    case InputManager.InputMode.EDIT:
                        // Line breaks are stored as a bare "\r"; Copy and Paste convert between
                        // this and "\r\n".
                        this.editorBack.Text = this.Insert(this.GetCursorIndex(false), "\r");
                        editData[1].cursorIndex += 1;
                        break;
                }
            }
            else
            {
                if (replaceStr != null)
                {
                    // Both values are the distance from cursor to selection end. Example:
                    // "abcdef", selection 1..5, cursor 3, replaceStr "XY": forward "a", back
                    // "def", result "aXYdef", selection (3,2) = "de", cursor 5.
                    int endPointFromCursor = (this.GetSelectionEndIndex(false) - this.GetCursorIndex(false));
                    int insertPointToCursor = (this.GetSelectionEndIndex(false) - this.GetCursorIndex(false));
                    int sl = this.GetSelectingText(false).Length;
                    string strForward = this.GetText(false).Substring(0, this.GetSelectionStartIndex(false));
                    string strBack = this.GetText(false).Substring(this.GetSelectionEndIndex(false) - insertPointToCursor);
                    this.editorBack.Text = strForward + replaceStr + strBack;
                    this.editorBack.Select(strForward.Length + replaceStr.Length, endPointFromCursor);
                    editData[1].cursorIndex = strForward.Length + replaceStr.Length + insertPointToCursor;
                }
                else
                {
                    // Without a replacement the selection is cut back to start at the cursor and
                    // the cursor moves to its end.
                    int endPointFromCursor = (this.GetSelectionEndIndex(false) - this.GetCursorIndex(false));
                    this.editorBack.Select(GetCursorIndex(false), endPointFromCursor);
                    editData[1].cursorIndex = this.GetSelectionEndIndex(false);
                }
            }
            if (this.GetSelectingText(false).Length == 0)
            {
                editData[1].status = EditStatus.NONE;
            }
            // A failed length check returns before End, so the working copy is discarded and the
            // display keeps its earlier text.
            if (this.AfterEditCheckTextLength() != true)
            {
                return false;
            }
            this.End();
            return true;
        }

        /// <summary>
        /// Inserts str at the cursor and extends the unconfirmed selection over it; returns false
        /// for empty input, when limits are already reached, or when the result would exceed them.
        /// </summary>
        public bool RequestInput(string str)
        {
            if (str.Length == 0)
            {
                return false;
            }

            // Checked on the displayed text before taking inputEvent, so a refused input never
            // waits.
            if (this.BeforeEditCheckTextLength() != true)
            {
                return false;
            }

            this.inputEvent.WaitOne();
            this.Start();

            // A plain user selection is deleted first, so typing replaces it.
            if (editData[1].status == EditStatus.SELECTING)
            {
                this.ClearSelectText();
            }

            // With no selection both indices fall back to the cursor and the length is 0, so the
            // new selection starts exactly at the inserted text.
            int selectionStart = this.GetSelectionStartIndex(false);
            int selectionEnd = this.GetSelectionEndIndex(false);
            int selectionLength = this.GetSelectingText(false).Length;
            this.editorBack.Text = this.Insert(GetCursorIndex(false), str);
            editData[1].cursorIndex += str.Length;
            // The old selection grows by the inserted length; for example cursor 4, no selection,
            // str "ka" gives selection (4,2) and cursor 6.
            this.editorBack.Select(selectionStart, selectionLength + str.Length);
            editData[1].status = EditStatus.EDITING;

            // inputEvent is released on this early return as well, otherwise the next RequestInput
            // or RequestReplace would block.
            if (this.AfterEditCheckTextLength() != true)
            {
                this.inputEvent.Set();
                return false;
            }
            this.End();

            this.inputEvent.Set();

            return true;
        }

        /// <summary>
        /// Splits the working text at insertIndex, which must lie between 0 and its length, and
        /// returns the joined result without assigning it.
        /// </summary>
        private string Insert(int insertIndex, string insertText)
        {
            string forwardStr = this.editorBack.Text.Substring(0, insertIndex);
            string lastStr = this.editorBack.Text.Substring(insertIndex);
            return forwardStr + insertText + lastStr;
        }

        /// <summary>
        /// Validates the working copy after an edit; the caller drops the edit by skipping End when
        /// this returns false.
        /// </summary>
        private bool AfterEditCheckTextLength()
        {
            bool result = true;

            // 入力できる限界の文字数を超えていないか、確認する
            if (this.editorBack.Text.Length > MAX_TEXT)
            {
                result = false;
            }

            // Direct-IME mode allows at most 15 selected characters, other modes 30.
            if (PageManager.Instance.IsDirectIme == true)
            {
                if (this.editorBack.SelectedText.Length > MAX_UNCONVERT_TEXT_IN_QA)
                {
                    result = false;
                }
            }
            else
            {
                if (this.editorBack.SelectedText.Length > MAX_UNCONVERT_TEXT)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the displayed text before an edit; the &gt;= tests refuse when the text is
        /// already at 999 characters or 30 are already selected.
        /// </summary>
        private bool BeforeEditCheckTextLength()
        {
            bool result = true;

            // 入力できる限界の文字数を超えていないか、確認する
            if (this.editor.Text.Length >= MAX_TEXT)
            {
                result = false;
            }

            if (PageManager.Instance.IsDirectIme == true)
            {
                if (this.editor.SelectedText.Length > MAX_UNCONVERT_TEXT_IN_QA)
                {
                    result = false;
                }
            }
            else
            {
                if (this.editor.SelectedText.Length >= MAX_UNCONVERT_TEXT)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Opens an edit by copying the displayed state into the working pair; Request methods call
        /// it first, and editorBack may be reused for other purposes between edits because this
        /// refreshes it.
        /// </summary>
        private void Start()
        {
            this.Backup();
        }

        /// <summary>
        /// Commits the working pair to the display and updates shield and wrapping; skipping this
        /// call is how an edit is discarded.
        /// </summary>
        private void End()
        {
            this.Restore();
            this.CleanUp();
        }

        private void Backup()
        {
            this.editData[1] = this.editData[0];
            this.editorBack.Text = this.editor.Text;
            // The selection is copied as well, since several edits compute their new selection
            // from the old one in editorBack.
            this.editorBack.Select(this.editor.SelectionStart, this.editor.SelectionLength);
        }

        /// <summary>
        /// Assigning editor.Text drops its selection, so the selection is set again afterwards;
        /// with NONE only the caret is restored from cursorIndex.
        /// </summary>
        private void Restore()
        {
            this.editData[0] = this.editData[1];
            this.editor.Text = this.editorBack.Text;
            switch (this.editData[1].status)
            {
                case EditStatus.EDITING:
                case EditStatus.SELECTING:
                    this.editor.Select(this.editorBack.SelectionStart, this.editorBack.SelectionLength);
                    break;
                case EditStatus.NONE:
                    this.editor.Select(editData[1].cursorIndex, 0);
                    break;
            }
        }

        private void tbEditor_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled keeps the TextBox's own caret and selection handling out;
            // cursor placement is done by this class.
            e.Handled = true;
            if (this.activeTouchDevice != null)
            {
                return;
            }

            UIElement uiElm = sender as UIElement;
            if (uiElm != null)
            {
                // Capturing the mouse keeps move and up events coming to the editor when the
                // pointer leaves it during a drag.
                uiElm.CaptureMouse();
            }

            Point pos=e.GetPosition((TextBox)sender);
            this.tbEditor_MouseDownSub((TextBox)sender, pos);
        }

        private void tbEditor_TouchDown(object sender, TouchEventArgs e)
        {
            e.Handled = true;
            // A second finger is ignored while one touch owns the gesture.
            if (this.activeTouchDevice != null)
            {
                return;
            }

            UIElement uiElm = sender as UIElement;
            if (uiElm != null)
            {
                uiElm.CaptureTouch(e.TouchDevice);
            }

            this.activeTouchDevice = e.TouchDevice;

            TouchPoint tp = e.GetTouchPoint((System.Windows.Controls.TextBox)sender);
            Point pos = tp.Position;
            this.tbEditor_MouseDownSub((TextBox)sender, pos);
        }

        private void tbEditor_MouseDownSub(TextBox sender, Point pos)
        {
            // A new tap cancels pending prediction before the cursor moves.
            this.ime.im.RequestResetPrediction();

            int soft = GetCharacterIndexFromPoint(pos, false);
            int charIndex = GetCharacterIndexFromPoint(pos);
            int startPos = GetSelectionStartIndex();
            int endPos = GetSelectionEndIndex();

            bool okFlag;
            // Only a gesture that starts from NONE is handled; a down during another gesture is
            // ignored.
            switch (this.eventStatus.status)
            {
                case EventStatus.Status.NONE:
                    okFlag = true;
                    if (editData[0].status == EditStatus.EDITING)
                    {
                        // While input is pending, a tap counts only inside [start, end); for
                        // example with input at 3..7 a tap on 7 or 2 leaves everything unchanged.
                        if (charIndex < startPos || endPos <= charIndex)
                        {
                            okFlag = false;
                        }
                    }
                    if (okFlag == true)
                    {
                        // Undo mode is reset only when the tap lands away from the selection
                        // start.
                        if (charIndex != startPos)
                        {
                            this.ime.im.InitUndoMode();
                        }
                        this.RequestSetCursor(charIndex);

                        // The gesture stays a tap until the pointer reaches a character other than
                        // saveIndex.
                        this.eventStatus.status = EventStatus.Status.CURSOR_MOVE;
                        this.eventStatus.target = EventStatus.Cursor.SELECT;
                        this.eventStatus.saveIndex = charIndex;

                        // スクロール量算出指標
                        scrollPosition = pos;
                        // Offset at the start of the drag, used with scrollPosition to compute
                        // absolute offsets while moving.
                        currentScrollOffset = this.editor.VerticalOffset;
                    }
                    break;
            }
        }

        private void tbEditor_MouseMove(object sender, MouseEventArgs e)
        {
            e.Handled = true;
            if (this.activeTouchDevice != null)
            {
                return;
            }
            Point pos=e.GetPosition((TextBox)sender);
            this.tbEditor_MouseMoveSub((TextBox)sender, pos);
        }

        private void tbEditor_TouchMove(object sender, TouchEventArgs e)
        {
            e.Handled = true;
            if (this.activeTouchDevice == null)
            {
                return;
            }
            if(e.TouchDevice.Id != this.activeTouchDevice.Id)
            {
                return;
            }

            TouchPoint tp = e.GetTouchPoint((System.Windows.Controls.TextBox)sender);
            Point pos = tp.Position;
            this.tbEditor_MouseMoveSub((TextBox)sender, pos);
        }

        private void tbEditor_MouseMoveSub(TextBox sender, Point pos)
        {
            // 移動量が小さい場合は無視する
            if (Math.Abs(pos.X - this.prePos.X) < 20.0 && Math.Abs(pos.Y - this.prePos.Y) < 20.0)
            {
                return;
            }
            // Accepted positions become the new reference, so the threshold applies per step
            // rather than from the down position.
            this.prePos = pos;

            int soft = GetCharacterIndexFromPoint(pos, false);
            int charIndex = GetCharacterIndexFromPoint(pos);
            double moveY;

            switch (this.eventStatus.status)
            {
                case EventStatus.Status.NONE:
                    break;
                case EventStatus.Status.CURSOR_MOVE:
                    // Staying on the tapped character keeps CURSOR_MOVE; reaching any other
                    // character turns the gesture into a scroll for the rest of the drag.
                    if (charIndex == this.eventStatus.saveIndex)
                    {
                        // カーソル移動が０
                    }
                    else
                    {
                        // カーソルを移動を開始した合図
                        this.eventStatus.status = EventStatus.Status.SCROLL;
                    }
                    break;
                // Content follows the finger: starting offset 300 and a pointer 100 pixels lower
                // than at the start gives offset 200.
                case EventStatus.Status.SCROLL:
                    // スクロールを開始
                    moveY = currentScrollOffset-(pos.Y - scrollPosition.Y);
                    if (this.py != moveY)
                    {
                        this.editor.ScrollToVerticalOffset(moveY);

                        // 選択エリア設定
                        this.backCanvasManager.Selection();
                    }
                    this.py = moveY;
                    break;
            }
        }

        private void tbEditor_MouseUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (this.activeTouchDevice != null)
            {
                return;
            }

            Point pos=e.GetPosition((TextBox)sender);
            this.tbEditor_MouseUpSub((TextBox)sender, pos);

            UIElement uiElm = sender as UIElement;
            if (uiElm != null)
            {
                uiElm.ReleaseMouseCapture();
            }
        }

        private void tbEditor_TouchUp(object sender, TouchEventArgs e)
        {
            e.Handled = true;
            if (this.activeTouchDevice == null)
            {
                return;
            }
            if (e.TouchDevice.Id != this.activeTouchDevice.Id)
            {
                return;
            }

            TouchPoint tp = e.GetTouchPoint((System.Windows.Controls.TextBox)sender);
            Point pos = tp.Position;
            this.tbEditor_MouseUpSub((TextBox)sender, pos);

            UIElement uiElm = sender as UIElement;
            if (uiElm != null)
            {
                uiElm.ReleaseTouchCapture(this.activeTouchDevice);
            }

            this.activeTouchDevice = null;
        }

        private void tbEditor_MouseUpSub(TextBox sender, Point pos)
        {
            // With empty text the paste command is offered except in direct and single-line modes,
            // and the gesture ends.
            if (this.GetText().Length == 0)
            {
                if (this.ime.im.IsDirect() == false &&
                    this.ime.im.IsSingleLine() == false)
                {
                    this.ime.editorOpControl.Show(EditorOpControl.ShowMode.PASET);
                }
                this.eventStatus.status = EventStatus.Status.NONE;
                return;
            }

            int soft = GetCharacterIndexFromPoint(pos, false);
            int charIndex = GetCharacterIndexFromPoint(pos);
            int startPos = GetSelectionStartIndex();
            int endPos = GetSelectionEndIndex();

            switch (this.eventStatus.status)
            {
                case EventStatus.Status.NONE:
                    break;
                case EventStatus.Status.CURSOR_MOVE:
                    switch (this.eventStatus.target)
                    {
                        case EventStatus.Cursor.SELECT:
                            // A tap without scrolling sets the cursor at the release point and
                            // scrolls it into view, then offers paste.
                            this.RequestSetCursor(charIndex);    // 選択エリアとして扱う
                            this.RequestScrollToCursor();
                            break;
                        case EventStatus.Cursor.START:
                            break;
                        case EventStatus.Cursor.END:
                            break;
                    }
                    this.eventStatus.status = EventStatus.Status.NONE;
                    this.ime.editorOpControl.Show(EditorOpControl.ShowMode.PASET);
                    break;
                case EventStatus.Status.SCROLL:
                    // Ending a scroll leaves the cursor where the down event put it.
                    this.eventStatus.status = EventStatus.Status.NONE;
                    break;
            }
        }
        /// <summary>
        /// 文字列が選択された
        /// </summary>
        private void tbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Keeps editData[0] in line with selection changes made by the TextBox; EDITING is
            // never changed here, because pending input owns its selection.
            int selectionStart = GetSelectionStartIndex();
            int selectionEnd = GetSelectionEndIndex();
            if(selectionStart > selectionEnd)
            {
                int temp = selectionStart;
                selectionStart = selectionEnd;
                selectionEnd = temp;
            }

            if (GetSelectingText().Length > 0)
            {
                switch (editData[0].status)
                {
                    case EditStatus.NONE:
                        // A new non-empty selection turns a plain caret into SELECTING.
                        editData[0].status = EditStatus.SELECTING;
                        break;
                }
            }
            else
            {
                switch (editData[0].status)
                {
                    case EditStatus.NONE:
                        // Without a selection the cursor follows the TextBox caret, and a finished
                        // selection returns to NONE.
                        editData[0].cursorIndex = this.editor.CaretIndex;
                        break;
                    case EditStatus.SELECTING:
                        editData[0].status = EditStatus.NONE;
                        editData[0].cursorIndex = this.editor.CaretIndex;
                        break;
                }
            }

            // 選択状態に合わせて、選択エリア・カーソルの配置
            if (this.ime != null)
            {
                // A selection shows the selection handles; otherwise the single caret is shown and
                // the command buttons are hidden.
                if (editData[0].status == EditStatus.SELECTING)
                {
                    this.ime.char_selection_area.UpdateSelectCursorPosition();
                    this.ime.char_selection_area.ActivateSelectionArea(true);
                }
                else
                {
                    this.ime.char_selection_area.UpdateCursorPosition();
                    this.ime.char_selection_area.ActivateSelectionArea(false);
                    this.DisplayCommandButton(false);
                }
            }

            // 選択エリア表示
            this.backCanvasManager.Selection();
        }

        /// <summary>
        /// 編集関連のボタンを表示する
        /// </summary>
        public void DisplayCommandButton(bool isShow = true)
        {
            // With text selected and no pending input, copy and delete are offered; with nothing
            // selected, paste is offered only if the clipboard yields text, and otherwise the
            // buttons are hidden.
            if (isShow == true)
            {
                EditorOpControl.ShowMode mode = EditorOpControl.ShowMode.HIDDEN;
                if (this.GetSelectingText().Length != 0)
                {
                    if ((editData[0].status != EditStatus.EDITING))
                    {
                        mode = EditorOpControl.ShowMode.COPY_AND_DEL;
                    }
                }
                else
                {
                    // The clipboard is probed by pasting into editorBack, which overwrites the
                    // working box; this is harmless outside Start/End because Backup refreshes it.
                    this.editorBack.Clear();
                    this.editorBack.Paste();
                    if (this.editorBack.Text.Length > 0)
                    {
                        mode = EditorOpControl.ShowMode.PASET;
                    }
                }
                this.ime.editorOpControl.Show(mode);
                return;
            }

            this.ime.editorOpControl.Show(EditorOpControl.ShowMode.HIDDEN);
        }

        private void EditorControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // A non-empty selection is applied again when focus leaves, so it stays visible.
            this.RefreshDataContext();
            int selectionStart = GetSelectionStartIndex();
            int selectionEnd = GetSelectionEndIndex();
            if (selectionStart < selectionEnd)
            {
                this.editor.Select(selectionStart, selectionEnd - selectionStart);
            }
        }

        private Size MeasureStringSize(string text, double fontSize, Typeface typeFace)
        {
            // Formats the text with the current culture and left-to-right flow and returns the
            // width and height of its layout box.
            FormattedText formattedText = new FormattedText(
                text,
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                typeFace,
                fontSize,
                Brushes.Black);

            return new Size(formattedText.Width, formattedText.Height);
        }
    
        /// <summary>
        /// Moves the caret to an absolute index and clears any selection; an index below 0 or past
        /// the text length returns false before End, so nothing changes.
        /// </summary>
        public bool RequestChangeCursorPosition(int index)
        {
            this.Start();
            editData[1].cursorIndex = index;

            if (index < 0 || this.GetLastIndex(false) < this.editData[1].cursorIndex)
            {
                return false;
            }
            this.editorBack.Select(index, 0);
            this.End();
            return true;
        }

        /// <summary>
        /// Moves the cursor by offset. For EDITING the allowed range is the pending input instead
        /// of the whole text; for example input 5..9, cursor 8, offset +3 gives 11, clamped to 9
        /// when allowOver is set and refused otherwise.
        /// </summary>
        public bool RequestMoveCursor(int offset, bool allowOver = false)
        {
            this.Start();
            int last = this.GetLastIndex(false);
            int selectionStart = 0;

            switch (editData[1].status)
            {
                case EditStatus.NONE:
                    editData[1].cursorIndex += offset;
                    break;
                case EditStatus.EDITING:
                    editData[1].cursorIndex += offset;
                    last = this.GetSelectionEndIndex(false);
                    selectionStart = this.GetSelectionStartIndex(false);
                    break;
                // With a user selection the offset size is ignored: a negative offset collapses to
                // the selection start, any other to its end.
                case EditStatus.SELECTING:
                    editData[1].status = EditStatus.NONE;
                    if (offset < 0)
                    {
                        editData[1].cursorIndex = this.GetSelectionStartIndex(false);
                    }
                    else
                    {
                        editData[1].cursorIndex = this.GetSelectionEndIndex(false);
                    }
                    break;
            }
            if (allowOver == true)
            {
                // ハードウェアキーパッドからの操作ははみ出ても許可する
                if (editData[1].cursorIndex< selectionStart)
                {
                    editData[1].cursorIndex = selectionStart;
                }
                if (last < editData[1].cursorIndex)
                {
                    editData[1].cursorIndex = last;
                }
            }
            else
            {
                // Out-of-range moves return before End, so the display is unchanged.
                if (editData[1].cursorIndex < selectionStart || last < editData[1].cursorIndex)
                {
                    return false;
                }
            }
            this.End();

            return true;
        }

        /// <summary>
        /// Sets the cursor to an absolute index with the same range rules as RequestMoveCursor; a
        /// user selection is dropped first, and out-of-range indices return false.
        /// </summary>
        public bool RequestSetCursor(int index)
        {
            this.Start();
            int last = this.GetLastIndex(false);
            int selectionStart = 0;

            switch (editData[1].status)
            {
                case EditStatus.NONE:
                    editData[1].cursorIndex = index;
                    break;
                case EditStatus.EDITING:
                    editData[1].cursorIndex = index;
                    last = this.GetSelectionEndIndex(false);
                    selectionStart = this.GetSelectionStartIndex(false);
                    break;
                case EditStatus.SELECTING:
                    editData[1].status = EditStatus.NONE;
                    editData[1].cursorIndex = index;
                    break;
            }
            if (editData[1].cursorIndex < selectionStart || last < editData[1].cursorIndex)
            {
                return false;
            }
            this.End();

            return true;
        }

        public void RequestChangeSelectArea(int offset)
        {
            // Moves the selection end by offset; the change is applied only if the end stays after
            // the start and within the text. Example: selection 2..6, offset -1 gives selection
            // (2,3) with the cursor at 5.
            int newEndPos = GetSelectionEndIndex() + offset;
            int selectionLength = GetSelectingText().Length;

            // 変更が可能か？
            if (GetSelectionStartIndex() < newEndPos && newEndPos <= GetText().Length)
            {
                // テキストを選択し直し
                editor.Select(GetSelectionStartIndex(), selectionLength + offset);

                // カーソル位置を移動
                this.RequestSetCursor(newEndPos);
            }
        }

        /// <summary>
        /// Grows the selection toward the front for a negative offset and toward the back for a
        /// positive one; zero or a move past either end of the text returns false. Example: start
        /// 3, length 2, offset -2 gives selection (1,4).
        /// </summary>
        public bool RequestPreTextSelect(int offset)
        {
            bool result = false;
            // 選択エリア変更
            if (offset < 0)
            {
                // 選択エリア(前方拡張)可能なら変更
                int newStartPos = this.GetSelectionStartIndex() + offset;
                int selectionLength = this.GetSelectingText().Length;
                if (newStartPos >= 0)
                {
                    editor.Select(newStartPos, selectionLength + (-(offset)));
                    result = true;
                }
            }
            else if (offset > 0)
            {
                // 選択エリア(後方拡張)可能なら変更
                int newEndPos = this.GetSelectionEndIndex() + offset;
                int selectionLength = this.GetSelectingText().Length;
                if (newEndPos <= this.GetText().Length)
                {
                    editor.Select(GetSelectionStartIndex(), selectionLength + offset);
                    result = true;
                }
            }

            return result;
        }

        public int GetLineIndexFromCharacterIndex(int index)
        {
            // Negative indices give -1 instead of reaching the TextBox, so callers such as
            // drawRect can pass -1 after the highlight decrement.
            if (index < 0)
            {
                return -1;
            }
            return this.editor.GetLineIndexFromCharacterIndex(index);
        }

        /// <summary>
        /// Scrolls so the target character's line is shown; -1 targets the displayed cursor.
        /// </summary>
        public void RequestScrollToCursor(int targetIndex = -1)
        {
            int firstIndex = this.editor.GetFirstVisibleLineIndex();
            int lastIndex = this.editor.GetLastVisibleLineIndex();

            int index;
            if(targetIndex==-1)
            {
                index = editData[0].cursorIndex;
            }
            else
            {
                index = targetIndex;
            }
            int targetLineNumber = this.editor.GetLineIndexFromCharacterIndex(index);

            if (targetLineNumber != 0)
            {
                if (0 < targetLineNumber)
                {
                    // 上限をさらに突破したように見せる
                    if (index <= firstIndex)
                    {
                        this.editor.ScrollToLine(targetLineNumber);
                    }
                    else if (index >= lastIndex)
                    {
                        // 下限をさらに突破したように見せる
                        this.editor.ScrollToLine(targetLineNumber);
                    }
                }
            }

            // In single-line mode a target within 60 pixels of the left edge scrolls fully left,
            // so the start of the text shows.
            if (this.ime.im.IsSingleLine() == true)
            {
                if (this.editor.GetRectFromCharacterIndex(index).Left <= 60.0)
                {
                    this.editor.ScrollToHorizontalOffset(0.0);
                }
            }
        }

        /// <summary>
        /// Replaces text before the cursor with str and keeps the result as pending input. No
        /// selection means a plain insert at the cursor; a positive replaceLength replaces that
        /// many characters before the cursor; otherwise the whole selection is replaced.
        /// </summary>
        public bool RequestReplace(string str, int replaceLength = 1)
        {
            this.inputEvent.WaitOne();
            this.Start();

            string forwardStr = "";
            string lastStr = "";
            int selectionLength = GetSelectingText(false).Length;
            int selectionStart = GetSelectionStartIndex(false);
            if (GetSelectingText(false).Length == 0)
            {
                replaceLength = 0;
                forwardStr = this.GetText(false).Substring(0, GetCursorIndex(false));
                lastStr = this.GetText(false).Substring(GetCursorIndex(false));
            }
            else if (replaceLength > 0)
            {
                forwardStr = this.GetText(false).Substring(0, GetCursorIndex(false) - replaceLength);
                lastStr = this.GetText(false).Substring(GetCursorIndex(false));
            }
            else
            {
                replaceLength = selectionLength;
                forwardStr = this.GetText(false).Substring(0, GetSelectionStartIndex(false));
                lastStr = this.GetText(false).Substring(GetSelectionEndIndex(false));
            }

            this.editorBack.Text = forwardStr + str + lastStr;
            // The selection starts where it did and changes by the length difference. Example:
            // "abcXYZ", selection 3..6, cursor 6, str "Q", replaceLength 1 gives "abcXYQ",
            // selection (3,3), cursor 6.
            this.editorBack.Select(selectionStart, selectionLength - replaceLength + str.Length);

            string dbgStr = this.editorBack.SelectedText;
            editData[1].cursorIndex = forwardStr.Length + str.Length;
            // An empty str leaves the status as it was, so deleting text does not mark input as
            // pending.
            if (str.Length != 0)
            {
                editData[1].status = EditStatus.EDITING;
            }

            // inputEvent is released before the early return so later inputs are not blocked.
            if (this.AfterEditCheckTextLength() != true)
            {
                this.inputEvent.Set();
                return false;
            }
            this.End();
            this.inputEvent.Set();
            return true;
        }

        /// <summary>
        /// Moves one end of the selection to the character under the point; changes that would
        /// reach or pass the other end are ignored, and only moving the end also moves the cursor.
        /// </summary>
        public void SetSelectIndexFromPoint(Point point, bool changeStartPosition = true)
        {
            int charIndex = GetCharacterIndexFromPoint(point);

            if (changeStartPosition == true)
            {
                int endIndex = this.GetSelectionEndIndex();
                // 逆転していないならば、選択開始位置を変更する
                if (charIndex < endIndex)
                {
                    editor.Select(charIndex, endIndex - charIndex);
                }
            }
            else
            {
                int startIndex = this.GetSelectionStartIndex();
                // 逆転していないならば、選択終了位置を変更する
                if (startIndex < charIndex)
                {
                    editor.Select(startIndex, charIndex - startIndex);    // 選択部分の設定
                    editData[0].cursorIndex = charIndex;
                }
            }
        }
        /// <summary>
        /// Sets cursor and caret to the character under the point; while input is pending its
        /// selection is set again because assigning CaretIndex collapses the selection.
        /// </summary>
        public void SetCursorIndexFromPoint(Point point)
        {
            int start = 0;
            int end = 0;

            if (editData[0].status == EditStatus.EDITING)
            {
                start = GetSelectionStartIndex();
                end = GetSelectionEndIndex();
            }
            int charIndex = GetCharacterIndexFromPoint(point);
            editData[0].cursorIndex = charIndex;
            editor.CaretIndex = charIndex;
            if (editData[0].status == EditStatus.EDITING)
            {
                editor.Select(start, end - start);
            }
        }

        /// <summary>
        /// The stored bare "\r" breaks are widened to "\r\n" in editorBack and copied from there,
        /// leaving the editor's own selection untouched.
        /// </summary>
        public void Copy()
        {
            this.editorBack.Text = this.editor.SelectedText.Replace("\r", "\r\n");
            this.editorBack.SelectAll();
            this.editorBack.Copy();
        }
        /// <summary>
        /// Pastes into editorBack at the cursor and turns "\r\n" into "\r"; only if the length
        /// check passes is the text shown and the cursor advanced by the growth, e.g. cursor 4 and
        /// a pasted "ab\r\ncd" (5 characters after conversion) gives cursor 9.
        /// </summary>
        public void Paste()
        {
            this.editorBack.Text = this.editor.Text;
            int cursorIndex = editData[0].cursorIndex;
            editorBack.CaretIndex = cursorIndex;
            editorBack.Paste();
            editorBack.Text = editorBack.Text.Replace("\r\n", "\r");
            if (this.AfterEditCheckTextLength() == true)
            {
                int diff = editorBack.Text.Length - editor.Text.Length;
                editor.Text = editorBack.Text;
                editData[0].cursorIndex = cursorIndex + diff;
            }
        }

        /// <summary>
        /// カーソルの前の文字を取得する
        /// </summary>
        public string GetCursorLetter()
        {
            // Returns the single character before the displayed cursor, or null when the cursor is
            // at 0 or beyond the text.
            int index = this.GetCursorIndex()-1;
            string text = this.GetText();
            if (0 <= index && index < text.Length)
            {
                return text.Substring(index, 1);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes a user selection, or else the character before the cursor; returns false without
        /// any change at the start of the text or, while EDITING, at the start of the pending
        /// input.
        /// </summary>
        public bool RequestBackspace()
        {
            this.Start();
            if (editData[1].status == EditStatus.SELECTING)
            {
                this.ClearSelectText();
            }
            else
            {
                // 削除前のチェック
                bool checkFlag = true;
                switch (editData[1].status)
                {
                    case EditStatus.NONE:
                        checkFlag = this.GetCursorIndex(false) == 0;
                        break;
                    case EditStatus.EDITING:
                        checkFlag = this.GetCursorIndex(false) == this.GetSelectionStartIndex(false);
                        break;
                }
                if(checkFlag == true)
                {
                    return false;
                }
                int selectionStart = GetSelectionStartIndex(false);
                // Example: pending input 2..5 with cursor 5 removes the character at 4 and shrinks
                // the selection to (2,2), with cursor 4.
                int selectionLength = System.Math.Max(editorBack.SelectionLength, 0);
                editorBack.Text = editorBack.Text.Remove(this.GetCursorIndex(false) - 1, 1);
                editData[1].cursorIndex -= 1;
                if (selectionLength != 0)
                {
                    editorBack.Select(selectionStart, selectionLength - 1);
                }
            }
            // Once nothing is selected the state drops to NONE, including after the last pending
            // character is deleted.
            if (this.GetSelectingText(false).Length == 0)
            {
                editData[1].status = EditStatus.NONE;
            }

            this.End();
            return true;
        }
        /// <summary>
        /// Replaces the whole text, puts the cursor at its end and clears the state; if either
        /// length check fails the old text stays.
        /// </summary>
        public void SetText(string str)
        {
            if (this.BeforeEditCheckTextLength() != true)
            {
                return;
            }
            this.Start();
            this.editorBack.Text = str;
            editData[1].cursorIndex = str.Length;
            editData[1].status = EditStatus.NONE;
            if (this.AfterEditCheckTextLength() != true)
            {
                return;
            }
            this.End();
        }

        /// <summary>
        /// Works only on the working pair, so it must run between Start and End as RequestClear
        /// does.
        /// </summary>
        private void ClearText()
        {
            this.editorBack.Text = "";
            editData[1].Init();
        }

        /// <summary>
        /// Going through Start and End makes the editor show empty text with the caret at 0.
        /// </summary>
        public bool RequestClear()
        {
            this.Start();
            this.ClearText();
            this.End();
            return true;
        }

        /// <summary>
        /// 選択文字の削除処理
        /// </summary>
        private void ClearSelectText()
        {
            // Removes the working selection and puts the cursor where it began; for example
            // "abcdef" with selection (2,3) becomes "abf" with cursor 2.
            string forwardStr = this.editorBack.Text.Substring(0, this.editorBack.SelectionStart);
            string lastStr = this.editorBack.Text.Substring(this.editorBack.SelectionStart + this.editorBack.SelectionLength);
            this.editorBack.Text = forwardStr + lastStr;
            editData[1].cursorIndex = forwardStr.Length;
            editData[1].status = EditStatus.NONE;
        }

        /// <summary>
        /// The shield follows the displayed selection, and wrapping is on only in multi-line mode.
        /// </summary>
        private void CleanUp()
        {
            if (this.GetSelectingText().Length == 0)
            {
                this.ActiveEditorShiled(false);
            }
            else
            {
                this.ActiveEditorShiled(true);
            }
            if (this.ime.im.IsMultiLine() == true)
            {
                this.editor.TextWrapping = TextWrapping.Wrap;
            }
            else
            {
                this.editor.TextWrapping = TextWrapping.NoWrap;
            }
        }

        private void tbEditor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Padding depends on the text's height, so it is recomputed after each change.
            this.ChangePadding();
        }

        /// <summary>
        /// In landscape multi-line mode the top padding fills the space the text does not use,
        /// keeping text at the bottom; UpdateLayout first makes ExtentHeight reflect the current
        /// text.
        /// </summary>
        public void ChangePadding()
        {
            if (PageManager.Instance.IsLandscapeLayout)
            {
                this.editor.UpdateLayout();
                if (this.ime.im.IsMultiLine() == true)
                {
                    // Example: ActualHeight 425 and ExtentHeight 100 give top padding 285; once
                    // the text is taller the value goes below 40 and is held at 40.
                    double top = this.editor.ActualHeight - (40.0 * 1) - this.editor.ExtentHeight;
                    top = Math.Max((40.0 * 1), top);
                    this.editor.Padding = new Thickness(
                        this.editor.Padding.Left,
                        top,
                        this.editor.Padding.Right,
                        this.editor.Padding.Bottom);
                }
            }
        }

        /// <summary>
        /// 最後の文字の位置を返却する
        /// </summary>
        public int GetLastIndex(bool useDisplayData = true)
        {
            // The text length is also the largest valid cursor index, since the cursor may sit
            // after the last character.
            if (useDisplayData == true)
            {
                return editor.Text.Length;
            }
            else
            {
                return editorBack.Text.Length;
            }
        }

        public int GetCursorIndex(bool useDisplayData = true)
        {
            int index = (useDisplayData == true) ? 0 : 1;
            // Slot 0 holds the displayed cursor and slot 1 the working one.
            return editData[index].cursorIndex;
        }

        public System.Windows.Rect GetCharacterRect(int index = -1)
        {
            int lastIndex = this.GetLastIndex();
            // -1 means the displayed cursor; an index past the end gives a zero rectangle instead
            // of querying the TextBox.
            int targetIndex = (index == -1) ? this.GetCursorIndex() : index;

            if (targetIndex > lastIndex)
            {
                return new System.Windows.Rect(0, 0, 0, 0);
            }
            else
            {
                return this.editor.GetRectFromCharacterIndex(targetIndex);
            }
        }

        /// <summary>
        /// With no selected text the cursor index is returned, so callers can treat a missing
        /// selection as an empty range at the cursor.
        /// </summary>
        public int GetSelectionStartIndex(bool useDisplayData = true)
        {
            if (this.GetSelectingText(useDisplayData).Length > 0)
            {
                if (useDisplayData == true)
                {
                    return this.editor.SelectionStart;
                }
                else
                {
                    return this.editorBack.SelectionStart;
                }
            }
            else
            {
                if (useDisplayData == true)
                {
                    return this.editData[0].cursorIndex;
                }
                else
                {
                    return this.editData[1].cursorIndex;
                }
            }
        }

        /// <summary>
        /// Rounds a point to the nearer character edge: if it lies past the middle of the hit
        /// character, the next index is returned. Example: character at X 100, 30 wide; a point at
        /// 116 is past 115 and gives index + 1.
        /// </summary>
        public int GetCharacterIndexFromPoint(Point point, bool snapToText = true)
        {
            int index = this.editor.GetCharacterIndexFromPoint(point, snapToText);

            if (index != -1)
            {
                var position = this.editor.GetRectFromCharacterIndex(index);
                var nextHittestPosition = this.editor.GetRectFromCharacterIndex(index, true);

                if (!position.Equals(nextHittestPosition))
                {
                    var offset = nextHittestPosition.X - position.X;
                    if (point.X + offset / 2 > position.X + offset)
                    {
                        index++;
                    }
                }
            }
            

            return index;
        }
        public Rect GetRectFromCharacterIndex(int index, bool trailingEdge = false)
        {
            // Negative indices give Rect.Empty, which drawRect uses as its "no segment started"
            // marker.
            if (index < 0)
            {
                return Rect.Empty;
            }

            return this.editor.GetRectFromCharacterIndex(index, trailingEdge);
        }

        /// <summary>
        /// Like the start index, this falls back to the cursor when nothing is selected.
        /// </summary>
        public int GetSelectionEndIndex(bool useDisplayData = true)
        {
            if (this.GetSelectingText(useDisplayData).Length > 0)
            {
                if (useDisplayData == true)
                {
                    return this.editor.SelectionStart + this.editor.SelectionLength;
                }
                else
                {
                    return this.editor.SelectionStart + this.editor.SelectionLength;
                }
            }
            else
            {
                if (useDisplayData == true)
                {
                    return this.editData[0].cursorIndex;
                }
                else
                {
                    return this.editData[1].cursorIndex;
                }
            }
        }

        public bool IsCursorLast(bool useDisplayData = true)
        {
            int index = (useDisplayData == true) ? 0 : 1;
            // True when the cursor of the chosen slot sits after the last character of its text.
            return (this.GetLastIndex(useDisplayData) == editData[index].cursorIndex);
        }

        public string GetText(bool useDisplayData = true)
        {
            if (useDisplayData == true)
            {
                return this.editor.Text;
            }
            else
            {
                return this.editorBack.Text;
            }
        }

        public string GetSelectingText(bool useDisplayData = true)
        {
            if (useDisplayData == true)
            {
                return this.editor.SelectedText;
            }
            else
            {
                return this.editorBack.SelectedText;
            }
        }

        public bool IsEditing(bool useDisplayData = true)
        {
            if (useDisplayData == true)
            {
                return (editData[0].status == EditStatus.EDITING);
            }
            else
            {
                return (editData[1].status == EditStatus.EDITING);
            }
        }

        public bool IsSelecting(bool useDisplayData = true)
        {
            if (useDisplayData == true)
            {
                return (editData[0].status == EditStatus.SELECTING);
            }
            else
            {
                return (editData[1].status == EditStatus.SELECTING);
            }
        }

        /// <summary>
        /// Restarts the one-shot long-press timer; each call restarts the one-second wait.
        /// </summary>
        public void StartTimer()
        {
            if (timer != null)
            {
                timer.Stop();
            }
            else
            {
                timer = new System.Windows.Forms.Timer();
                timer.Enabled = true;
                timer.Interval = 1000;    // 1s
                timer.Tick += new EventHandler(TickTime);
            }
            timer.Start();
        }

        public void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Runs after one second without StopTimer; only when nothing is selected is the caret
        /// collapsed and a down event forwarded to the cursor handle of the selection area.
        /// </summary>
        private void TickTime(object sender, EventArgs e)
        {
            this.StopTimer();

            // タッチパネルのスクロールバーは押せるためだ。選択状態でない時だけ押したことにする。
            int index = this.GetCursorIndex();
            int startPos = this.GetSelectionStartIndex();
            int endPos = this.GetSelectionEndIndex();

            if (index == startPos &&
                index == endPos)
            {
                this.editor.Select(index, 0);
                this.ime.char_selection_area.HandleDownEvent(ime.char_selection_area.tbCursor, CaretControl.CaretType.Cursor);
            }
        }

        /// <summary>
        /// 上下スワイプでビープが出ないためのハック
        /// </summary>
        private void editorScroll_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            // Marking the event handled suppresses the boundary feedback a manipulation otherwise
            // gives at the scroll limits.
            e.Handled = true;
        }

        /// <summary>
        /// Touch_X と Down_Y がずれることへの対応策
        /// </summary>
        private void editor_TouchUp(object sender, TouchEventArgs e)
        {
            // The touch-up is marked handled so it does not bubble further.
            e.Handled = true;
        }
        /// <summary>
        /// キーボードからのフォーカス取得をキャンセルする
        /// </summary>
        private void tbEditor_PrevGotKeyboardForcus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // https://stackoverflow.com/questions/3654787/prevent-wpf-textbox-from-gaining-focus-via-keyboard
            cancel_KeyboardFocus();
        }
        /// <summary>
        /// ユーザー操作以外での、テキストボックスのフォーカス取得をキャンセルする
        /// </summary>
        private void tbEditor_GotFocus(object sender, RoutedEventArgs e)
        {
            // https://programming-place.net/ppp/contents/wpf/outline.html#how_to_move_forcus_out_from_wpf_listbox

            if (this.editor.IsKeyboardFocused)
            {
                // Only keyboard focus is taken away; focus from pointer input is left alone.
                cancel_KeyboardFocus();
            }
        }
        /// <summary>
        /// When this application's main window is on the thread of the foreground window,
        /// foreground activation is handed to the desktop window, so keyboard focus does not stay
        /// in this process.
        /// </summary>
        private void cancel_KeyboardFocus()
        {
            var hwnd = new WindowInteropHelper(PageManager.Instance.MainWindow).Handle;    // imeのウィンドウ・ハンドル
            var activeHwnd = GetForegroundWindow();          // 現在アクティブなウィンドウのウィンドウ・ハンドル

            int pi1;
            var imeThreadId = GetWindowThreadProcessId(hwnd, out pi1);      // imeがいるスレッド番号を取得
            int pi2;
            var activeThreadId = GetWindowThreadProcessId(activeHwnd , out pi2);      // アクティブなウィンドウのスレッド番号を取得

            // Thread ids are compared rather than window handles, so any window on the main
            // window's thread counts as active.
            if (imeThreadId == activeThreadId)
            {
                // imeが今アクティブなら、デスクトップにアクティブウィンドウを移す

                var desktopHwnd = GetDesktopWindow();             // デスクトップのウィンドウ・ハンドルを取得(アクティブウィンドウの切り替え先)
                var desktopThreadId = GetWindowThreadProcessId(desktopHwnd, out pi2);       // デスクトップのスレッド番号を取得

                // The input states of the two threads are attached only for the
                // SetForegroundWindow call and detached right afterwards.
                AttachThreadInput((uint)desktopThreadId, (uint)activeThreadId, true);           // アクティブウィンドウのスレッドの入力状態をデスクトップにアタッチします
                DeviceControls.WinAPI.SetForegroundWindow(desktopHwnd);          // デスクトップのスレッドをアクティブウィンドウにしてます
                AttachThreadInput((uint)desktopThreadId, (uint)activeThreadId, false);          // アクティブウィンドウのスレッドの入力状態をデスクトップからデタッチします
            }
        }
    }
}
