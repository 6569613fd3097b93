/*
 * Draws the selection-start, selection-end and cursor handles over an editor, lets the user drag
 * them, and shows a magnifying glass while a handle is dragged. Mouse and touch handlers on each
 * handle feed HandleDownEvent, HandleMoveEvent and HandleUpEvent. These record the active handle
 * and move the editor's selection or cursor from the pointer. They also save the caret's
 * rectangle, copy the screen around it into the glass and place the glass above it. A background
 * worker ticks every 50 ms and reports progress, and FlashCursor blinks the cursor image on those
 * ticks. The editor and the IME assist control must both be assigned before any handle is pressed,
 * because the handlers dereference them without checks.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Threading;
using DeviceControls;
using log4net;
using System.Runtime.InteropServices;
namespace UiControls
{
    /// <summary>
    /// CaretControl.xaml の相互作用ロジック
    /// </summary>
    public partial class CaretControl : UserControl
    {
        #region field
        /// <summary>
        /// Magnification of the glass. CaptureView copies a screen region half the size of the
        /// glass image so that it fills the glass at 2x, and DisplayHandglass divides the glass
        /// width by it to centre the glass on the pointer. For example, a 200-wide glass gets a
        /// 100-wide capture, and its left edge goes to pointer X minus 100.
        /// </summary>
        private const double SCALE_FACTOR_HANDGLASS = 2.0;
        private const int MAX_SPACE_CARET_AND_TOUCH = 25;
        /// <summary>
        /// Number of worker ticks between cursor blink toggles. With SLEEP_TIME_THREAD at 50 ms,
        /// the cursor image changes about every 500 ms.
        /// </summary>
        private const int TIME_INTERVAL_CURSOR_FLASHING = 10;

        /// <summary>
        /// Milliseconds the worker sleeps per loop pass; each pass reports one progress tick.
        /// </summary>
        private const int SLEEP_TIME_THREAD = 50;
        /// <summary>
        /// Which handle is being dragged. None means no drag is active, and DisplayHandglass also
        /// treats None as "hide the glass".
        /// </summary>
        public enum CaretType
        {
            None = 0,
            Start,
            End,
            Cursor
        }
        public EditorControl editor
        {
            get; set;
        }
        /// <summary>
        /// Set through SetImeRef. ActivateHandglass, HandleUpEvent and CaptureView use it without a
        /// null check.
        /// </summary>
        private ImeAssistControl ime;
        /// <summary>
        /// Id of the touch device that owns the current handle drag, or -1 when there is none. A
        /// second finger's TouchDown is ignored while it is set, and TouchUp acts only for the
        /// matching id.
        /// </summary>
        private int touchId = -1;

        /// <summary>
        /// Set on press and reset to None on release. HandleMoveEvent picks which index to move
        /// from it, and CaptureView copies the screen only while it is not None.
        /// </summary>
        public CaretType activeCaret;
        /// <summary>
        /// Rectangle of the dragged handle's character, in the coordinates GetCharacterRect
        /// returns, with the handle's size. CaptureView maps its corner to the screen, and
        /// DisplayHandglass uses its top to place the glass.
        /// </summary>
        public Rect saveActiveCaretRect;
        /// <summary>
        /// Indices read from the editor on each SaveCaretPosition call; the one matching the handle
        /// type locates that handle's character.
        /// </summary>
        private int savePrevCursorPointer;
        private int savePrevStartPointer;
        private int savePrevEndPointer;
        /// <summary>
        /// True from press to release. HandleMoveEvent ignores moves while it is false, and
        /// FlashCursor keeps the cursor image visible while it is true.
        /// </summary>
        private bool isMagnifing = false;
        /// <summary>
        /// Shift from a character's top-left corner to a handle's top-left corner, subtracted in
        /// both Update*Position methods.
        /// </summary>
        public int offsetSelectionCursorPosX = 0;
        public int offsetSelectionCursorPosY = 0;
        /// <summary>
        /// Whether tbCursor currently shows the cursor image; FlashCursor flips it.
        /// </summary>
        private bool isDisplayCursor = true;
        /// <summary>
        /// Pointer position inside the pressed handle at press time. HandleMoveEvent subtracts its
        /// Y, so the point sent to the editor follows the handle's top rather than the spot where
        /// the finger landed.
        /// </summary>
        public Point dragOffsetCursor;
        /// <summary>
        /// Ticks counted since the last blink toggle; FlashCursor resets it to 0 on each toggle.
        /// </summary>
        private int currentIntervalTimeFlashCursor = 0;
        /// <summary>
        /// Cursor image, loaded once in Init. FlashCursor alternates tbCursor.Source between it and
        /// null.
        /// </summary>
        private BitmapImage imageCursorDisplay;

        // multi thread
        public bool threadEnd = true;
        /// <summary>
        /// Worker created by StartWorkerMouseThread. Its loop runs until threadEnd is set back to
        /// true, and each new start creates a fresh worker.
        /// </summary>
        private BackgroundWorker backgroundWorkerMouse = null;
        #endregion

        #region set object
        /// <summary>
        /// Stores the IME assist control whose editor op control, input handling and stack element
        /// the handlers use.
        /// </summary>
        public void SetImeRef(ImeAssistControl _ime)
        {
            ime = _ime;
        }
        #endregion

        #region constructor
        /// <summary>
        /// Init runs after InitializeComponent because it reads selectionCaretEnd.Width from the
        /// loaded XAML.
        /// </summary>
        public CaretControl()
        {
            // コンポーネントの初期化                     
            this.InitializeComponent();
            Init();
        }
        #endregion


        #region Initial setting
        /// <summary>
        /// Resets the drag state and loads the cursor image. The final cursor move does nothing
        /// while editor is still unassigned.
        /// </summary>
        public void Init()
        {
            // set Caret/Cursor offset
            offsetSelectionCursorPosX = (int)(selectionCaretEnd.Width/2.0);
            // With an end handle 30 wide, the X offset is 15, so a handle's horizontal centre
            // lands on the character's left edge. The Y offset raises handles 15 above the
            // character's top.
            offsetSelectionCursorPosY = 15;

            // create Cursor bitmap
            imageCursorDisplay = new BitmapImage();
            imageCursorDisplay.BeginInit();
            // Pack URI that points into the Assets assembly; EndInit triggers the load.
            imageCursorDisplay.UriSource = new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/caret/caret_01.png");
            imageCursorDisplay.EndInit();

            activeCaret = CaretType.None;
            savePrevCursorPointer = 0;
            savePrevStartPointer = 0;
            savePrevEndPointer = 0;

            // move Cursor To Current
            UpdateCursorPosition();
        }
        #endregion

        #region move character layout
        /// <summary>
        /// Sizes the three overlay canvases to 800x480 in landscape and to 1000x896 otherwise.
        /// DisplayHandglass clamps the glass to canvasSelectionArea.Width, so the clamp uses
        /// whatever width this method set last.
        /// </summary>
        public void Layout()
        {
            int AMainWidth = 0;
            int AMainHeight = 0;
            if (PageManager.Instance.IsLandscapeLayout)
            {
                AMainWidth = 800;
                AMainHeight = 480;
            }
            else
            {
                AMainWidth = 1000;
                AMainHeight = 896;
            }
            canvasSelectionArea.Width = AMainWidth;
            canvasSelectionArea.Height = AMainHeight;
            canvasCursor.Width = AMainWidth;
            canvasCursor.Height = AMainHeight;
            canvasCaret.Width = AMainWidth;
            canvasCaret.Height = AMainHeight;
        }
        #endregion

        #region activate
        /// <summary>
        /// Selection mode shows the start/end handle canvas and hides the cursor canvas; otherwise
        /// the reverse. Hidden still keeps each canvas's layout space.
        /// </summary>
        public void ActivateSelectionArea( bool isActive)
        {
            if (isActive)
            {
                this.canvasCaret.Visibility = Visibility.Visible;
                this.canvasCursor.Visibility = Visibility.Hidden;
            }
            else
            {
                this.canvasCaret.Visibility = Visibility.Hidden;
                this.canvasCursor.Visibility = Visibility.Visible;
            }
        }

        // 虫眼鏡の有効化
        public void ActivateHandglass( bool isActive)
        {
            // Showing the glass also hides the editor op control through ime. Hiding the glass
            // leaves that control as it is.
            if (isActive)
            {
                this.canvasHandglass.Visibility = Visibility.Visible;
                ime.editorOpControl.Show(EditorOpControl.ShowMode.HIDDEN);
            }
            else
            {
                this.canvasHandglass.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region Event handle
        // save Cursor position
        public void SaveCaretPosition( CaretType type)
        {
            // Refreshes all three saved indices from the editor, then stores the character
            // rectangle for the index matching type, sized like that handle. For None, the
            // position and size stay zero, which gives Rect(0,0,0,0).
            Point pos = new Point( 0, 0);
            double sizeX=0;
            double sizeY=0;

            // get current Cursor position from Siv index
            savePrevCursorPointer = editor.GetCursorIndex();
            savePrevStartPointer = editor.GetSelectionStartIndex();
            savePrevEndPointer = editor.GetSelectionEndIndex();

            switch( type)
            {
            case CaretType.Start:
                sizeX = selectionCaretStart.Width;
                sizeY = selectionCaretStart.Height;
                var selStartRect = editor.GetCharacterRect( savePrevStartPointer);
                pos.X = selStartRect.Left;
                pos.Y = selStartRect.Top;
                break;
            case CaretType.End:
                sizeX = selectionCaretEnd.Width;
                sizeY = selectionCaretEnd.Height;
                var selEndRect = editor.GetCharacterRect( savePrevEndPointer);
                pos.X = selEndRect.Left;
                pos.Y = selEndRect.Top;
                break;
            case CaretType.Cursor:
                sizeX = tbCursor.Width;
                sizeY = tbCursor.Height;
                var charRect = editor.GetCharacterRect( savePrevCursorPointer);
                pos.X = charRect.Left;
                pos.Y = charRect.Top;
                break;
            }
            // The coordinates are kept as GetCharacterRect returned them; CaptureView later maps
            // the corner to the screen through ime.imeStack.
            Point screenPos = new Point( pos.X, pos.Y);
            saveActiveCaretRect = new Rect( screenPos.X, screenPos.Y, sizeX, sizeY);
        }
        // function (mouse down)
        public void HandleDownEvent(object sender, CaretType type)
        {
            // isMagnifing is set before DisplayHandglass runs, so the FlashCursor call inside it
            // shows the cursor image instead of blinking it off.
            activeCaret = type;
            isMagnifing = true;
            switch( type)
            {
            case CaretType.Start:
                dragOffsetCursor = Mouse.GetPosition(selectionCaretStart);
                break;
            case CaretType.End:
                dragOffsetCursor = Mouse.GetPosition(selectionCaretEnd);
                break;
            case CaretType.Cursor:
                dragOffsetCursor = Mouse.GetPosition(tbCursor);
                break;
            }

            // The caret rect must be saved before CaptureView, which reads it to find the screen
            // area to copy. The glass is hidden with None and then shown with the real type, and
            // CaptureView refreshes its image in between.
            SaveCaretPosition(type);
            DisplayHandglass(Mouse.GetPosition(this.canvasSelectionArea), CaretType.None);
            CaptureView();
            DisplayHandglass(Mouse.GetPosition(this.canvasSelectionArea), type);
        }
        // function (mouse up)
        public void HandleUpEvent(object sender, CaretType type)
        {
            // Clearing activeCaret first stops CaptureView from copying anything after release.
            // The glass is hidden only if a drag was in progress.
            activeCaret = CaretType.None;
            if (isMagnifing)
            {
                isMagnifing = false;
                DisplayHandglass(new Point(0, 0), CaretType.None);
            }
            // Only while the editor reports an editing state is the input method told about the
            // candidate length and a change.
            if (editor.IsEditing())
            {
                ime.im.CandLengthChange();
                ime.im.NotifyChange(-1);
            }
            ime.editorControl.DisplayCommandButton(true);
            ime.editorControl.StopTimer();
        }
        public void HandleMoveEvent(object sender, CaretType type, Point pos)
        {
            // Moves that arrive before a press or after a release are ignored.
            if (!isMagnifing)
            {
                return;
            }

            // The screen is copied at the caret position saved on the previous step, before the
            // editor index moves. SaveCaretPosition below then records the new rectangle, which
            // the next move's capture uses.
            CaptureView();
            // The pos argument is replaced in each handled case by a fresh pointer reading.
            Point curPost = pos;
            switch (activeCaret)
            {
            case CaretType.Start:
                curPost = Mouse.GetPosition(this.canvasSelectionArea);
                curPost.X = curPost.X;
                // If the finger pressed 12 below the handle's top and is now at Y 200, the editor
                // receives Y 188.
                curPost.Y = curPost.Y - dragOffsetCursor.Y;
                // The start case passes true and the end case passes false to the same selection
                // call. The view then scrolls to the index just moved.
                editor?.SetSelectIndexFromPoint(curPost, true);
                editor.RequestScrollToCursor( editor.GetSelectionStartIndex() );
                break;
            case CaretType.End:
                // Unlike the other cases, the end handle reads the pointer relative to the editor
                // and also subtracts the handle's top margin.
                curPost = Mouse.GetPosition(editor);
                curPost.X = curPost.X;
                curPost.Y = curPost.Y - dragOffsetCursor.Y - selectionCaretEnd.Margin.Top;
                editor?.SetSelectIndexFromPoint(curPost, false);
                editor.RequestScrollToCursor(editor.GetSelectionEndIndex());
                break;
            case CaretType.Cursor:
                curPost = Mouse.GetPosition(this.canvasSelectionArea);
                curPost.X = curPost.X;
                curPost.Y = curPost.Y - dragOffsetCursor.Y;
                if (editor != null)
                {
                    editor.SetCursorIndexFromPoint(curPost);
                    editor.RequestScrollToCursor(-1);
                }
                break;
            }
            // Hide, save and show again, so the glass follows the pointer and sits above the
            // caret's new top. The editor op control is hidden again on every move.
            DisplayHandglass(new Point(0, 0), CaretType.None);
            SaveCaretPosition(type);
            DisplayHandglass(Mouse.GetPosition(this.canvasSelectionArea), type);
            ime.editorOpControl.Show(EditorOpControl.ShowMode.HIDDEN);
        }
        #endregion

        #region mouse function
        /// <summary>
        /// Capturing the mouse on the handle keeps move and up events arriving even when the
        /// pointer leaves it.
        /// </summary>
        private void selectionCaretStart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.CaptureMouse();
            }
            HandleDownEvent( sender, CaretType.Start);
        }
        /// <summary>
        /// A touch that arrives while another touch owns a drag is ignored, so only one finger
        /// drags at a time. The touch is captured to the handle and its id is stored for TouchUp.
        /// </summary>
        private void selectionCaretStart_TouchDown(object sender, TouchEventArgs e)
        {
            if (touchId != -1)
            {
                return;
            }
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.CaptureTouch(e.TouchDevice);
            }
            touchId = e.TouchDevice.Id;
            HandleDownEvent( sender, CaretType.Start);
        }
        private void selectionCaretStart_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.ReleaseMouseCapture();
            }
            HandleUpEvent( sender, CaretType.Start);
        }
        /// <summary>
        /// Only the touch that started the drag ends it. HandleUpEvent runs before the touch
        /// capture is released and touchId goes back to -1.
        /// </summary>
        private void selectionCaretStart_TouchUp(object sender, TouchEventArgs e)
        {
            if (touchId == -1)
            {
                return;
            }
            if (touchId != e.TouchDevice.Id)
            {
                return;
            }
            HandleUpEvent( sender, CaretType.Start);
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.ReleaseTouchCapture(e.TouchDevice);
            }
            touchId = -1;
        }
        /// <summary>
        /// The canvas-relative position is passed along, but HandleMoveEvent replaces it with its
        /// own pointer reading.
        /// </summary>
        private void selectionCaretStart_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMoveEvent(sender, CaretType.Start, e.GetPosition(this.canvasSelectionArea));
        }
        /// <summary>
        /// The end handle repeats the start handle's capture and release pattern, with
        /// CaretType.End.
        /// </summary>
        private void selectionCaretEnd_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.CaptureMouse();
            }
            HandleDownEvent(sender, CaretType.End);
        }
        private void selectionCaretEnd_TouchDown(object sender, TouchEventArgs e)
        {
            if (touchId != -1)
            {
                return;
            }
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.CaptureTouch(e.TouchDevice);
            }
            touchId = e.TouchDevice.Id;
            HandleDownEvent(sender, CaretType.End);
        }
        private void selectionCaretEnd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.ReleaseMouseCapture();
            }
            HandleUpEvent(sender, CaretType.End);
        }
        private void selectionCaretEnd_TouchUp(object sender, TouchEventArgs e)
        {
            if (touchId == -1)
            {
                return;
            }
            if (touchId != e.TouchDevice.Id)
            {
                return;
            }
            HandleUpEvent(sender, CaretType.End);
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.ReleaseTouchCapture(e.TouchDevice);
            }
            touchId = -1;
        }
        private void selectionCaretEnd_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMoveEvent(sender, CaretType.End, e.GetPosition(this.canvasSelectionArea));
        }
        /// <summary>
        /// The cursor handle repeats the same pattern with CaretType.Cursor.
        /// </summary>
        private void tbCursor_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.CaptureMouse();
            }
            HandleDownEvent(sender, CaretType.Cursor);
        }

        private void tbCursor_TouchDown(object sender, TouchEventArgs e)
        {
            if (touchId != -1)
            {
                return;
            }
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.CaptureTouch(e.TouchDevice);
            }
            touchId = e.TouchDevice.Id;
            HandleDownEvent(sender, CaretType.Cursor);
        }

        private void tbCursor_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.ReleaseMouseCapture();
            }
            HandleUpEvent(sender, CaretType.Cursor);
        }

        private void tbCursor_TouchUp(object sender, TouchEventArgs e)
        {
            if (touchId == -1)
            {
                return;
            }
            if (touchId != e.TouchDevice.Id)
            {
                return;
            }
            HandleUpEvent(sender, CaretType.Cursor);
            UIElement element = sender as UIElement;
            if (element != null)
            {
                element.ReleaseTouchCapture(e.TouchDevice);
            }
            touchId = -1;
        }

        private void tbCursor_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMoveEvent(sender, CaretType.Cursor, e.GetPosition(this.canvasSelectionArea));
        }
        #endregion

        #region BackgroundWorker
        /// <summary>
        /// Starts the blink worker only when none is running, that is, while threadEnd is true.
        /// Because the worker is started from this thread, its progress reports are raised through
        /// the captured synchronization context, where FlashCursor updates tbCursor.
        /// </summary>
        public void StartWorkerMouseThread()
        {
            if (threadEnd)
            {
                threadEnd = false;
                backgroundWorkerMouse = new BackgroundWorker();
                backgroundWorkerMouse.DoWork += new DoWorkEventHandler(
                    BackgroundWorkerMouse_DoWork);
                backgroundWorkerMouse.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    BackgroundWorkerMouse_RunWorkerCompleted);
                backgroundWorkerMouse.ProgressChanged += new ProgressChangedEventHandler(
                    BackgroundWorkerMouse_ProgressChanged);

                backgroundWorkerMouse.WorkerReportsProgress = true;
                backgroundWorkerMouse.WorkerSupportsCancellation = true;
                backgroundWorkerMouse.RunWorkerAsync();
            }
        }


        private void BackgroundWorkerMouse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Blocks the worker thread in SleepTimer until threadEnd becomes true, then records a
        /// result of true.
        /// </summary>
        private void BackgroundWorkerMouse_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            SleepTimer(worker);
            e.Result = true;
        }
    
        private void BackgroundWorkerMouse_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            FlashCursor();
        }

        // 規定時間待ち（スレッド用）
        private void SleepTimer(BackgroundWorker AWorker)
        {
            // Each pass sleeps 50 ms and then reports one tick. threadEnd is checked once per
            // pass, so stopping can take up to one interval.
            while (!threadEnd)
            {
                // ms Wait.
                System.Threading.Thread.Sleep(SLEEP_TIME_THREAD);
                AWorker.ReportProgress(0);
            }
        }
        #endregion

        #region define & function managed
        /// <summary>
        /// Sequential layout of two 32-bit integers, the shape GetCursorPos fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Point
        {
            public Int32 X;
            public Int32 Y;
        };
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern bool GetCursorPos(ref Win32Point pt);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Returns the pointer position in screen coordinates, the same space that CopyFromScreen
        /// uses in CaptureView.
        /// </summary>
        public static Point GetMousePosition()
        {
            Win32Point w32Mouse = new Win32Point();
            GetCursorPos(ref w32Mouse);
            return new Point(w32Mouse.X, w32Mouse.Y);
        }
        #endregion

        #region get damage region
        // function Draw Cursor [begin]****************************
        // カーソル点滅処理
        private void FlashCursor()
        {
            // Pre-increment and compare: with an interval of 10, the image toggles on every tenth
            // call. While magnifying, each call takes the else branch, which keeps the image shown
            // and resets the count.
            if (++currentIntervalTimeFlashCursor >= TIME_INTERVAL_CURSOR_FLASHING || this.isMagnifing)
            {
                if (isDisplayCursor && !isMagnifing)
                {
                    this.tbCursor.Source = null;
                    isDisplayCursor = false;
                }
                else
                {
                    this.tbCursor.Source = imageCursorDisplay;
                    isDisplayCursor = true;
                }
                currentIntervalTimeFlashCursor = 0;
            }
        }

        // Capture画面
        public void CaptureView()
        {
            // Without the glass image element there is nothing to fill.
            if (this.bitmapHandglass == null)
            {
                return;
            }
            // The capture is half the glass image's size; for example, a 200x160 glass gives a
            // 100x80 capture.
            int width = (int)(this.bitmapHandglass.Width / SCALE_FACTOR_HANDGLASS);
            int height = (int)(this.bitmapHandglass.Height / SCALE_FACTOR_HANDGLASS);

            using (System.Drawing.Bitmap myBitmap = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {

                // The saved caret corner is mapped to the screen through imeStack. The rectangle
                // is extended by tbCursor's rendered size whichever handle is active, and its
                // centre X feeds the clamp below.
                System.Windows.Point pt = ime.imeStack.PointToScreen(new System.Windows.Point(saveActiveCaretRect.X, saveActiveCaretRect.Y));
                Point pt2 = new Point(pt.X + this.tbCursor.RenderSize.Width, pt.Y + this.tbCursor.RenderSize.Height);
                Rect newRect = new Rect(pt, pt2);

                // With no active handle nothing is copied, and the glass keeps its previous image.
                if (activeCaret != CaretType.None)
                {

                    System.Drawing.Graphics myGraphics = System.Drawing.Graphics.FromImage(myBitmap);
                    using (System.Drawing.Graphics graph = myGraphics)
                    {
                        double pointerX = CaretControl.GetMousePosition().X;
                        // caretCenterX is the horizontal screen centre of the saved caret rect, and pointerX
                        // is the pointer's screen X. The capture centre is kept within
                        // MAX_SPACE_CARET_AND_TOUCH (25) pixels of the caret, so a finger far to
                        // one side still shows the caret. For example, with the caret centre at
                        // 300 and the pointer at 340, the capture is centred on 325.
                        double caretCenterX = newRect.X + newRect.Width / 2;
                        if( pointerX - caretCenterX <= -MAX_SPACE_CARET_AND_TOUCH)
                        {
                            pointerX = caretCenterX - MAX_SPACE_CARET_AND_TOUCH;
                        }
                        else if( pointerX - caretCenterX >= MAX_SPACE_CARET_AND_TOUCH)
                        {
                            pointerX = caretCenterX + MAX_SPACE_CARET_AND_TOUCH;
                        }
                        // The capture rectangle is centred on the clamped X. With a capture width
                        // of 100 and pointerX of 325, copying starts at screen X 275.
                        int refX = (int)(pointerX - width / 2);
                        // The capture's top aligns with the caret's screen top, so the glass shows
                        // the caret's line and the area below it.
                        int refY = (int)(newRect.Y);
                        myGraphics.CopyFromScreen(
                            refX,
                            refY,
                            0,
                            0,
                            new System.Drawing.Size(width, height),
                            System.Drawing.CopyPixelOperation.SourceCopy);
                    }
                    // GDI objects are not garbage collected, so the bitmap handle is deleted in
                    // finally whether or not the conversion throws.
                    IntPtr hBitmap = myBitmap.GetHbitmap();
                    try
                    {
                        bitmapHandglass.Source = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    }
                    finally
                    {
                        DeleteObject(hBitmap);
                    }
                }
            }
        }
        #endregion

        #region Move Cursor
        /// <summary>
        /// Places both selection handles at their characters' top-left minus the offsets. For
        /// example, a character at (120, 40) with offsets (15, 15) puts the handle at (105, 25).
        /// </summary>
        public void UpdateSelectCursorPosition()
        {
            if (editor == null) return;

            Rect charViewRect = editor.GetCharacterRect( editor.GetSelectionStartIndex());
            Point selectionCaretPosStartFromTextIn = new Point( charViewRect.Left, charViewRect.Top);
            Canvas.SetLeft(this.selectionCaretStart, selectionCaretPosStartFromTextIn.X - offsetSelectionCursorPosX);
            Canvas.SetTop(this.selectionCaretStart, selectionCaretPosStartFromTextIn.Y - offsetSelectionCursorPosY);

            Rect charViewRect2 = editor.GetCharacterRect( editor.GetSelectionEndIndex());
            Point selectionCaretPosEndFromTextIn = new Point( charViewRect2.Left, charViewRect2.Top);
            Canvas.SetLeft(this.selectionCaretEnd, selectionCaretPosEndFromTextIn.X - offsetSelectionCursorPosX);
            Canvas.SetTop(this.selectionCaretEnd, selectionCaretPosEndFromTextIn.Y - offsetSelectionCursorPosY);
        }

        /// <summary>
        /// Places tbCursor using the rectangle GetCharacterRect returns for -1. An empty rectangle
        /// leaves the cursor where it is.
        /// </summary>
        public void UpdateCursorPosition()
        {
            if (editor == null) return;
            Rect charViewRect = editor.GetCharacterRect( -1);
            if( charViewRect.IsEmpty) return;

            Point selectionCaretPosCursorFromTextIn = new Point( charViewRect.Left, charViewRect.Top);
            Canvas.SetLeft(this.tbCursor, selectionCaretPosCursorFromTextIn.X - offsetSelectionCursorPosX);
            Canvas.SetTop(this.tbCursor, selectionCaretPosCursorFromTextIn.Y - offsetSelectionCursorPosY);
        }

        /// <summary>
        /// For None, the glass is only hidden. Otherwise it is centred on targetPoint's X and
        /// clamped inside canvasSelectionArea. For example, a 200-wide glass on an 800-wide area at
        /// X 750 gives 650, which is clamped to 600, and at X 50 it gives -50, which becomes 0.
        /// </summary>
        public void DisplayHandglass(Point targetPoint, CaretControl.CaretType type)
        {
            if (type == CaretControl.CaretType.None)
            {
                ActivateHandglass(false);
                return;
            }
            double offset_x = targetPoint.X - (this.canvasHandglass.Width / SCALE_FACTOR_HANDGLASS);
            double offset_y;
            if (type == CaretControl.CaretType.Start)
            {
                offset_y = this.saveActiveCaretRect.Y;
            }
            else if (type == CaretControl.CaretType.End)
            {
                offset_y = this.saveActiveCaretRect.Y;
            }
            else
            {
                offset_y = this.saveActiveCaretRect.Y;
            }
            // The glass sits 90 above the saved caret top, so a top of 300 gives 210. There is no
            // vertical clamp, so a caret near the top puts the glass partly above the canvas.
            double offset_y_mod = offset_y - 90;
            if (offset_x < 0)
            {
                offset_x = 0;
            }
            if ((offset_x + this.canvasHandglass.Width) >= this.canvasSelectionArea.Width)
            {
                offset_x = this.canvasSelectionArea.Width - this.canvasHandglass.Width;
            }
            Canvas.SetLeft(this.canvasHandglass, offset_x);
            Canvas.SetTop(this.canvasHandglass, offset_y_mod);
            // While magnifying, this keeps the cursor image visible and restarts the blink count.
            this.FlashCursor();

            ActivateHandglass(true);
        }
        #endregion
    }
}
