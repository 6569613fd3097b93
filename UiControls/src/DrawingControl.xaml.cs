/*
 * Implements a handwriting pad laid over a square grid. Pen, touch and mouse strokes are drawn
 * live through a stylus plug-in and per-device OutputControl layers. Each stroke is then committed
 * as a Stroke on objectCanvas and filed under the grid cell where the contact began. Each release
 * queues background InkAnalyzer recognition of that cell's row and of the cell alone, and restarts
 * a one-second timer. When the timer fires, showResult shows one recognized character per filled
 * cell as a read-only TextBox and passes the assembled string to RequestReplace on ime.im. After
 * that first display, new strokes are re-recognized one cell at a time and spliced into the
 * result, and dragging across a shown character deletes it together with its strokes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using VmControls;
using System.Windows.Controls.Primitives;
using System.Runtime.InteropServices;

namespace UiControls {
    public partial class DrawingControl : UserControl {
        /// <summary>
        /// Cell index of the stroke in progress, set by InkCanvas_PointerPressed. The value -1
        /// means the press fell outside the grid, so the matching release files and recognizes
        /// nothing.
        /// </summary>
        int curIndex = -1;
        const int BASE_X = 0;                                                                           //写字区的原点x值 ( Origin.x of writing area )
        const int BASE_Y = 0;                                                                           //写字区的原点y值 ( Origin.y of writing area )
        /// <summary>
        /// Both counts are overwritten in initCanvas with LineCount + 2, so the grid is always
        /// square.
        /// </summary>
        int BASE_LINE_NUM = 4;                                                                          //写字区的行数 ( The number of lines in the writing area )
        int BASE_ROW_NUM = 4;                                                                           //写字区的列数 ( The number of columns in the writing area )
        const int BASE_LINE_NUM_MAX = 6;                                                                //写字区支持的最大行数 ( Writing area support maximum number of lines )
        const int BASE_ROW_NUM_MAX = 6;                                                                 //写字区支持的最大列数 ( Writing area support maximum number of columns )
        const int BASE_X_SIZE_BASE = 30;                                                                //写字区单元格的宽度设定值(unit: pixcel) ( The width of the writing area cell set value ) 
        /// <summary>
        /// Whole-pixel cell sizes, recomputed in initCanvas by truncating canvas size divided by
        /// the count. Hit testing, the recognizer guide and the result TextBoxes use these values,
        /// while createBox draws with the untruncated double sizes.
        /// </summary>
        int BASE_X_SIZE = 30;                                                                           //写字区单元格的宽度(unit: pixcel) ( The width of the writing area cell )
        int BASE_Y_SIZE = 30;                                                                           //写字区单元格的高度(unit: pixcel) ( The height of the writing area cell )
        double inkCanvas_width = 300;
        double inkCanvas_height = 240;
        /// <summary>
        /// Gives 36 slots. A cell index is column + row * BASE_ROW_NUM, so every index fits only
        /// while BASE_ROW_NUM * BASE_LINE_NUM stays at or below 36, that is while LineCount is at
        /// most 4.
        /// </summary>
        const int IMARRY_MAX = BASE_ROW_NUM_MAX * BASE_LINE_NUM_MAX;
        /// <summary>
        /// resultString holds the row analyzer's text at the index of the row's first cell, so
        /// joining all slots in index order gives the full text. resultString2 holds the cell
        /// analyzer's text at the cell's own index, and showResult uses it as a fallback.
        /// </summary>
        string[] resultString = new string[IMARRY_MAX];
        string[] resultString2 = new string[IMARRY_MAX];
        /// <summary>
        /// Strokes filed under each cell. A cell counts as filled while its collection is
        /// non-empty, and the nth filled cell in index order owns the nth character of mResult.
        /// </summary>
        StrokeCollection[] charStroke = new StrokeCollection[IMARRY_MAX];
        //((( Recognize text ;
        InkAnalyzer mInkAnalyzer = new InkAnalyzer();
        /// <summary>
        /// mInkAnalyzer recognizes a whole row, mInkAnalyzer2 the single cell, and mInkAnalyzer3
        /// the single cell once rewriteMode is on. recognizeChar disposes and replaces the ones it
        /// uses on every request.
        /// </summary>
        InkAnalyzer mInkAnalyzer2 = new InkAnalyzer();
        InkAnalyzer mInkAnalyzer3 = new InkAnalyzer();
        /// <summary>
        /// lineList and indexList form a FIFO of pending requests (row start, cell index), appended
        /// once per recognition. Result handlers read the front entry, and the entry is dropped
        /// only when the other analyzer of the pair is no longer analyzing.
        /// </summary>
        private List<int> lineList = new List<int>();
        private List<int> indexList = new List<int>();
        //)))((( Recognize text 
        string fixed_str = ""; ImeAssistControl ime;
        Point _previousContactPt;
        /// <summary>
        /// Device id of the single stylus contact whose stroke is tracked and committed. The value
        /// 0 means no contact is tracked.
        /// </summary>
        private int mCurrentId;
        private double mStartX;
        private double mStartY;
        double x1, y1; int insert_pos = 0; int charNum = 0;
        /// <summary>
        /// Number of OutputControl layers created in the Loaded handler, keyed 1 through MaxPenNum.
        /// It has to be set before Loaded runs to have any effect.
        /// </summary>
        public int MaxPenNum = 7;
        /// <summary>
        /// Dictionary key under which the mouse's OutputControl is fetched, kept apart from the
        /// positive keys used for stylus devices.
        /// </summary>
        private const int MOUSE_ID = -1;

        /// <summary>
        /// Attributes for live and committed ink: 2 px, black, no curve fitting, pressure ignored.
        /// addPenObjectToCanvas commits strokes with a clone that has FitToCurve turned on.
        /// </summary>
        public DrawingAttributes daMain = new DrawingAttributes() ; 
        //((( Synthesizing code ;
        private string mResult;
        //)))((( Synthesizing code 
        bool rewriteMode = false;
        //((( Textbox ;
        bool isMouseLeave = false;

        /// <summary>
        /// Non-null while a deletion gesture that began on a shown character is in progress. The
        /// TextBox down handlers start it and the release handlers reset it; those handlers then
        /// send the shortened text instead of filing a new stroke.
        /// </summary>
        StylusPointCollection stylusPC;
        //)))((( Textbox 
        InputRenderer inputdynamicRenderer = null;
        /// <summary>
        /// Presenter that hosts the live renderer's visuals inside drawingCanvas.
        /// </summary>
        InkPresenter inkinput = null;
        /// <summary>
        /// Created once in the Loaded handler. It carries the committed strokes in Strokes and the
        /// grid lines in Children, and most methods assume it already exists.
        /// </summary>
        CustomInkCanvas objectCanvas = null;
        double tickness = 2;

        #region Init function ;

        /// <summary>
        /// Only builds the XAML tree; the canvases, renderers and input handlers are set up in
        /// DrawingCanvas_Loaded.
        /// </summary>
        public DrawingControl() {
            InitializeComponent();
        }

        /// <summary>
        /// WinForms timer created lazily by setTimer; its Tick runs showResult.
        /// </summary>
        System.Windows.Forms.Timer timer;

        //设置ime
        public void SetImeRef(ImeAssistControl _ime) {
            // Stores the reference used for every RequestReplace call, then runs initAnalyzer so
            // the first real recognition starts with fresh analyzers.
            ime = _ime;
            initAnalyzer();
        }

        /// <summary>
        /// Fits objectCanvas to the control's current size, then calls activate(true), which
        /// rebuilds the grid and wipes all strokes and results. It returns early while the control
        /// is unsized and skips the resize before Loaded has created objectCanvas.
        /// </summary>
        public void init() {

            if (ActualHeight == 0 || ActualWidth == 0) {
                return;
            }

            inkCanvas_width = ActualWidth;
            inkCanvas_height = ActualHeight;

            if (objectCanvas != null) {
                objectCanvas.Width = inkCanvas_width;
                objectCanvas.Height = inkCanvas_height;

                activate(true);
            }
        }

        /// <summary>
        /// Runs the setup only once, guarded by objectCanvas being null. Inserting objectCanvas at
        /// index 0 puts it beneath the other children of grid_handwriting, so drawingCanvas and the
        /// result TextBoxes sit above it.
        /// </summary>
        private void DrawingCanvas_Loaded(object sender, RoutedEventArgs e) {

            //此次Load事件是因为框架代码上层级引起，而非Canvas加载，因此不能够进行更改
            if (objectCanvas == null) {
                objectCanvas = new CustomInkCanvas(inkCanvas_width, inkCanvas_height);
                objectCanvas.EditingMode = InkCanvasEditingMode.Ink;
                grid_handwriting.Children.Insert(0, objectCanvas);

                activate(true);

                //鼠标
                this.AddHandler(MouseDownEvent, new MouseButtonEventHandler(drawingCanvas_PreviewMouseDown), true);
                // These registrations, like the stylus ones below, pass true so the handlers still
                // run after a child such as an InkCanvas has marked the event handled.
                this.AddHandler(MouseMoveEvent, new MouseEventHandler(drawingCanvas_PreviewMouseMove), true);
                this.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(drawingCanvas_PreviewMouseUp), true);
                this.AddHandler(MouseLeaveEvent, new MouseEventHandler(drawingCanvas_PreviewMouseLeave), true);
                
                //手指/手写笔
                this.AddHandler(StylusDownEvent, new StylusDownEventHandler(drawingCanvas_StylusDown), true);
                this.AddHandler(StylusMoveEvent, new StylusEventHandler(drawingCanvas_StylusMove), true);
                this.AddHandler(StylusUpEvent, new StylusEventHandler(drawingCanvas_StylusUp), true);
                this.AddHandler(StylusLeaveEvent, new StylusEventHandler(drawingCanvas_StylusLeave), true);

                // An opacity-0 brush is still a non-null background, so drawingCanvas takes hit
                // tests over its whole area while showing nothing.
                drawingCanvas.Background = new SolidColorBrush(Colors.White) { Opacity = 0 };
                drawingCanvas.IsHitTestVisible = true;
                drawingCanvas.EditingMode = InkCanvasEditingMode.Ink;
                inkinput = new InkPresenter();
                inputdynamicRenderer = new InputRenderer();
                daMain.Width = tickness;
                daMain.Height = tickness;
                daMain.Color = Colors.Black;
                daMain.FitToCurve = false;
                daMain.IgnorePressure = true;

                //暂靖动态渲染，并且将其画到毛笔画布上
                inputdynamicRenderer.DrawingAttributes = daMain;
                // Adding the renderer to this control's StylusPlugIns draws ink live from stylus
                // input. Its root visual is attached to inkinput, which is added to drawingCanvas
                // last so it sits above the OutputControl layers.
                this.StylusPlugIns.Add(inputdynamicRenderer);
                inkinput.AttachVisuals(inputdynamicRenderer.RootVisual, inputdynamicRenderer.DrawingAttributes);
                //暂靖动态渲染，并且将其画到毛笔画布上

                //硬塞一个InputRenderer UIElement 进去
                inputdynamicRenderer.drawingCanvas = drawingCanvas;
                inputdynamicRenderer.ObjectCanvas = objectCanvas;

                // Stylus handlers look up layers by StylusDevice.Id, so a device whose id has no
                // key here draws no committed stroke. The mouse layer is fetched separately under
                // MOUSE_ID.
                for (int i = 0; i < MaxPenNum; i++) {
                    OutputControl outrender = new OutputControl(daMain);
                    outrender.CtrlId = i;
                    inputdynamicRenderer.outrendererDict[i + 1] = outrender;
                    drawingCanvas.Children.Add(outrender);
                    StylusPointCollection st = new StylusPointCollection();
                }

                drawingCanvas.Children.Add(inkinput);
            }
        }

        /// <summary>
        /// Any size change with a non-zero size runs init, which rebuilds the grid and discards all
        /// ink and results.
        /// </summary>
        private void drawingCanvas_SizeChanged(object sender, SizeChangedEventArgs e) {
            if (ActualHeight == 0 || ActualWidth == 0) {
                return;
            }

            init();
        }
        #endregion

        #region Mouse Handlers for inkCanvas ;

        private void drawingCanvas_PreviewMouseDown(object sender, MouseButtonEventArgs e) {

            // Set before the stylus check, so it is also set for mouse events promoted from stylus
            // input.
            SharedDatas.Instance.IsMouseClick = true;

            // Mouse events promoted from stylus input are skipped because the stylus handlers
            // already process that contact.
            if (e.StylusDevice != null) {
                return;
            }

            isMouseLeave = false;
            // A new stroke cancels a pending showResult, so results appear only after a full
            // second without a new press.
            stopTimer();

            //调用公用的铅笔画
            Point pt = e.GetPosition(objectCanvas);
            // Picks the target cell from the press point in objectCanvas coordinates.
            InkCanvas_PointerPressed(sender, pt);

            OutputControl outCtrl = inputdynamicRenderer.GetOutputControl(MOUSE_ID);
            if (outCtrl != null) {
                // When a deletion gesture is active, the mouse layer is switched to red, its
                // points are dropped and Isusing is reset, so the gesture is drawn differently and
                // is never committed as ink.
                if (stylusPC != null) {
                    outCtrl.da.Color = Colors.Red;
                    outCtrl.da.IgnorePressure = true;
                    outCtrl.ChangePlugIns();
                    outCtrl.st = null;
                    System.Threading.Interlocked.Exchange(ref outCtrl.Isusing, 0);
                }

                if (outCtrl.st == null) {
                    outCtrl.st = new StylusPointCollection();
                }else{
                    outCtrl.st = new StylusPointCollection();
                }

                // The press point is recorded in drawingCanvas coordinates; addPenObjectToCanvas
                // converts it later.
                Point pt1 = e.MouseDevice.GetPosition(drawingCanvas);
                outCtrl.st.Add(new StylusPoint(pt1.X, pt1.Y));
            }
        }
        /// <summary>
        /// Points are appended only after a mouse down has started a collection on the mouse layer.
        /// </summary>
        private void drawingCanvas_PreviewMouseMove(object sender, MouseEventArgs e) {


            if (e.StylusDevice != null) {
                return;
            }

            OutputControl outCtrl;
            if (inputdynamicRenderer.outrendererDict.TryGetValue(MOUSE_ID, out outCtrl) && outCtrl != null) {
                if (outCtrl.st != null) {
                    Point pt = e.MouseDevice.GetPosition(drawingCanvas);
                    outCtrl.st.Add(new StylusPoint(pt.X, pt.Y));
                }
            }
        }
        private void drawingCanvas_PreviewMouseUp(object sender, MouseButtonEventArgs e) {

            if (e.StylusDevice != null) {
                return;
            }

            //调用公用的铅笔画
            if (objectCanvas.EditingMode == InkCanvasEditingMode.None){
                // A deletion gesture sets EditingMode to None, so releasing restores inking for
                // the next stroke.
                objectCanvas.EditingMode = InkCanvasEditingMode.Ink;
            }


            OutputControl outCtrl;
            if (inputdynamicRenderer.outrendererDict.TryGetValue(MOUSE_ID, out outCtrl) && outCtrl != null) {
                if (outCtrl.st != null) {
                    outCtrl.da = daMain;
                    Point pt = e.MouseDevice.GetPosition(drawingCanvas);
                    outCtrl.st.Add(new StylusPoint(pt.X, pt.Y));

                    // The stroke is committed only outside a deletion gesture. It must be
                    // committed before InkCanvas_PointerReleased below, because addInk takes the
                    // last stroke on objectCanvas as the new one.
                    if (stylusPC == null) {
                        addPenObjectToCanvas(outCtrl);
                    }
                }
            }

            // isMouseLeave is set when a stylus leaves the control; skipping here keeps that
            // contact's release from being processed twice.
            if (!isMouseLeave) {
                // Ends a deletion gesture: the live renderer goes back to black and the shortened
                // result is sent.
                if (stylusPC != null) {
                    stylusPC = null;
                    inputdynamicRenderer.DrawingAttributes.Color = Colors.Black;
                    if (mResult != null) {
                        string str = fixed_str.Insert(insert_pos, mResult);
                        ime.im.RequestReplace(str, 0);
                    }
                } else {
                    // A normal stroke ends here; it is filed under its cell and recognized, and
                    // the result timer restarts.
                    Point pt = e.GetPosition(objectCanvas);
                    InkCanvas_PointerReleased(sender, pt);
                }
            }
        }
        /// <summary>
        /// Leaving with a button held is handled like a release, so the stroke drawn so far is
        /// committed rather than lost.
        /// </summary>
        private void drawingCanvas_PreviewMouseLeave(object sender, MouseEventArgs e) {

            if (e.StylusDevice != null) {
                return;
            }

            //调用公用的铅笔画
            if (objectCanvas.EditingMode == InkCanvasEditingMode.None) {
                objectCanvas.EditingMode = InkCanvasEditingMode.Ink;
            }
            
            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed) {
                OutputControl outCtrl;
                if (inputdynamicRenderer.outrendererDict.TryGetValue(MOUSE_ID, out outCtrl) && outCtrl != null) {
                    if (outCtrl.st != null) {
                        outCtrl.da = daMain;
                        Point pt = e.MouseDevice.GetPosition(drawingCanvas);
                        outCtrl.st.Add(new StylusPoint(pt.X, pt.Y));

                        if (stylusPC == null) {
                            addPenObjectToCanvas(outCtrl);
                        }
                    }
                }


                if (!isMouseLeave) {
                    if (stylusPC != null) {
                        stylusPC = null;
                        inputdynamicRenderer.DrawingAttributes.Color = Colors.Black;

                        if (mResult != null) {
                            string str = fixed_str.Insert(insert_pos, mResult);
                            ime.im.RequestReplace(str, 0);
                        }
                    } else {
                        Point pt = e.GetPosition(objectCanvas);
                        InkCanvas_PointerReleased(sender, pt);
                    }
                }

            }

        }
        #endregion

        #region Stylus Handlers for inkCanvas ;
        
        /// <summary>
        /// Starts a stroke for the device's layer and decides whether this contact becomes the
        /// tracked one.
        /// </summary>
        private void drawingCanvas_StylusDown(object sender, StylusDownEventArgs e) {

            isMouseLeave = false;
            stopTimer();

            //调用公用的铅笔画
            Point pt = e.GetPosition(objectCanvas);
            
            OutputControl outCtrl;
            if (inputdynamicRenderer.outrendererDict.TryGetValue(e.StylusDevice.Id, out outCtrl) && outCtrl != null) {
                // A contact that lands while a deletion gesture is active resets the layer and
                // draws in red.
                if (stylusPC != null) {
                    
                    outCtrl.ChangePlugIns();
                    outCtrl.st = null;
                    System.Threading.Interlocked.Exchange(ref  outCtrl.Isusing,0);

                    outCtrl.dr.DrawingAttributes.Color = Colors.Red;
                    outCtrl.dr.DrawingAttributes.IgnorePressure = true;
                }

                outCtrl.da = daMain;

                // Points are collected in drawingCanvas coordinates, as for the mouse.
                outCtrl.st = new StylusPointCollection(e.GetStylusPoints(drawingCanvas));
                // The first contact becomes tracked. A later contact takes over only if it starts
                // higher up than the tracked one's start point. For example, with a tracked start
                // at Y=120, a new contact at Y=80 takes over, while one at Y=150 is drawn live but
                // dropped on release.
                if (mCurrentId == 0) {
                    mCurrentId = e.StylusDevice.Id;
                    mStartX = e.GetPosition(this).X;
                    mStartY = e.GetPosition(this).Y;
                    InkCanvas_PointerPressed(sender, pt);
                } else {
                    if (mStartY > e.GetPosition(this).Y) {
                        mCurrentId = e.StylusDevice.Id;
                        mStartX = e.GetPosition(this).X;
                        mStartY = e.GetPosition(this).Y;
                        InkCanvas_PointerPressed(sender, pt);
                    }
                }
            }
        }
        private void drawingCanvas_StylusMove(object sender, StylusEventArgs e) {

            OutputControl outCtrl;
            if (inputdynamicRenderer.outrendererDict.TryGetValue(e.StylusDevice.Id, out outCtrl) && outCtrl != null) {
                if (outCtrl.st != null) {
                    // Only the tracked contact accumulates points; other contacts keep the
                    // collection they started with.
                    if (mCurrentId == e.StylusDevice.Id) {
                        outCtrl.st.Add(new StylusPointCollection(e.GetStylusPoints(drawingCanvas)));
                    }
                }
            }
        }
        /// <summary>
        /// For the tracked contact, the stroke is committed, tracking is cleared, and the release
        /// or deletion-gesture end is handled, in that order.
        /// </summary>
        private void drawingCanvas_StylusUp(object sender, StylusEventArgs e) {

            OutputControl outCtrl;
            if (inputdynamicRenderer.outrendererDict.TryGetValue(e.StylusDevice.Id, out outCtrl) && outCtrl != null) {
                if (outCtrl.st != null) {
                    if (mCurrentId == e.StylusDevice.Id) {
                        outCtrl.da = daMain;
                        outCtrl.st.Add(new StylusPointCollection(e.GetStylusPoints(drawingCanvas)));

                        if (stylusPC == null) {
                           addPenObjectToCanvas(outCtrl);
                        }
                        
                        mCurrentId = 0;

                        if (!isMouseLeave) {
                            if (stylusPC != null) {
                                stylusPC = null;
                                outCtrl.dr.DrawingAttributes.Color = Colors.Black;
                                if (mResult != null)
                                {
                                    string str = fixed_str.Insert(insert_pos, mResult);
                                    ime.im.RequestReplace(str, 0);
                                }
                            } else {
                                Point pt = e.GetPosition(objectCanvas);
                                InkCanvas_PointerReleased(sender, pt);
                            }
                        }
                        // Restores inking after a deletion gesture, matching the mouse release
                        // path.
                        if (objectCanvas.EditingMode == InkCanvasEditingMode.None){
                            objectCanvas.EditingMode = InkCanvasEditingMode.Ink;
                        }
                    } else {
                        // A contact that is not tracked has its collected points discarded, so it
                        // leaves no stroke.
                        outCtrl.st = null;
                    }
                }
            }
        }
        /// <summary>
        /// Handled like StylusUp for the tracked contact. It also resets the layer and sets
        /// isMouseLeave, so a later up or mouse-up for the same contact does not run the release
        /// step again.
        /// </summary>
        private void drawingCanvas_StylusLeave(object sender, StylusEventArgs e) {
            OutputControl outCtrl;
            if (inputdynamicRenderer.outrendererDict.TryGetValue(e.StylusDevice.Id, out outCtrl) && outCtrl != null) {
                if (outCtrl.st != null) {
                    if (mCurrentId == e.StylusDevice.Id) {
                        outCtrl.da = daMain;
                        outCtrl.st.Add(new StylusPointCollection(e.GetStylusPoints(drawingCanvas)));

                        if (stylusPC == null) {
                            addPenObjectToCanvas(outCtrl);
                        }

                        mCurrentId = 0;
                        outCtrl.ChangePlugIns();
                        outCtrl.st = null;
                        System.Threading.Interlocked.Exchange(ref  outCtrl.Isusing,0);
                        if (!isMouseLeave) {
                            isMouseLeave = true;
                            if (stylusPC != null) {
                                stylusPC = null;
                                outCtrl.dr.DrawingAttributes.Color = Colors.Black;

                                if (mResult != null) {
                                    string str = fixed_str.Insert(insert_pos, mResult);
                                    ime.im.RequestReplace(str, 0);
                                }
                            } else {
                                Point pt = e.GetPosition(objectCanvas);
                                InkCanvas_PointerReleased(sender, pt);
                            }
                        }

                        if (objectCanvas.EditingMode == InkCanvasEditingMode.None) {
                            objectCanvas.EditingMode = InkCanvasEditingMode.Ink;
                        }
                    } else {
                        outCtrl.st = null;
                    }
                }
            }
        }

        #endregion

        #region Hardcore GestureHandler ;

        /// <summary>
        /// Commits a layer's collected points as one stroke. Each point is mapped through screen
        /// coordinates from the layer to objectCanvas, keeping its pressure factor, so any offset
        /// between the two elements is absorbed. The layer is reset afterwards. Callers check that
        /// the points are non-null first, and InkCanvas_PointerReleased relies on this stroke being
        /// the last one in objectCanvas.Strokes.
        /// </summary>
        private void addPenObjectToCanvas(OutputControl outCtrl) {
            DrawingAttributes da1 = outCtrl.da.Clone();
            da1.FitToCurve = true;

            StylusPointCollection keepPointList1 = new StylusPointCollection();
            foreach (StylusPoint point in outCtrl.st) {
                Point n = objectCanvas.PointFromScreen(outCtrl.PointToScreen(point.ToPoint()));
                keepPointList1.Add(new StylusPoint(n.X, n.Y, point.PressureFactor));
            }

            Stroke stroke = new Stroke(keepPointList1, da1);
            StrokeCollection sc1 = new StrokeCollection();
            sc1.Add(stroke);
            objectCanvas.Strokes.Add(sc1);

            outCtrl.ChangePlugIns();
            outCtrl.st = null;
            System.Threading.Interlocked.Exchange(ref  outCtrl.Isusing, 0);
        }
        #endregion


        #region TextInput ;

        /// <summary>
        /// Gives every one of the 36 slots a new empty collection, which drops earlier per-cell
        /// ink. Clearing Children removes the old grid lines but leaves Strokes untouched.
        /// </summary>
        private void initCanvas()
        {
            //文字用的各枠 ( Character's each box )
            for (int i = 0; i < IMARRY_MAX; i++)
            {
                charStroke[i] = new StrokeCollection();
            }

            //写字区の四角を書く ( Writing Area : Draw area of square )
            objectCanvas.Children.Clear();

            // Example: LineCount 2 gives a 4 x 4 grid. A 300 x 240 canvas then has cells of 75 x
            // 60 px.
            BASE_ROW_NUM = (int)ImeAssistViewModel.Instance.LineCount + 2;
            BASE_LINE_NUM = (int)ImeAssistViewModel.Instance.LineCount + 2;
            grid_handwriting.ColumnDefinitions.Clear();
            grid_handwriting.RowDefinitions.Clear();
            
            for (int i = 0; i < BASE_ROW_NUM; i++) {
                ColumnDefinition cd = new ColumnDefinition();
                grid_handwriting.ColumnDefinitions.Add(cd);
            }

            for (int i = 0; i < BASE_LINE_NUM; i++) {
                RowDefinition rd = new RowDefinition();
                grid_handwriting.RowDefinitions.Add(rd);
            }


            // Both canvases span the whole grid, while each result TextBox from showResult
            // occupies a single cell of the same grid.
            Grid.SetColumnSpan(objectCanvas, BASE_ROW_NUM);
            Grid.SetRowSpan(objectCanvas, BASE_LINE_NUM);
            Grid.SetColumnSpan(drawingCanvas, BASE_ROW_NUM);
            Grid.SetRowSpan(drawingCanvas, BASE_LINE_NUM);
            BASE_X_SIZE = (int)(inkCanvas_width / BASE_ROW_NUM);
            BASE_Y_SIZE = (int)(inkCanvas_height / BASE_LINE_NUM);

            createBox();
        }
        /// <summary>
        /// Draws the cell grid and a small cross at each cell centre on objectCanvas. With a 240 px
        /// height and 4 lines, horizontal lines fall at y = 60, 120, 180 and 240, with none at y =
        /// 0.
        /// </summary>
        private void createBox() {
            double width = inkCanvas_width / BASE_ROW_NUM;
            double height = inkCanvas_height / BASE_LINE_NUM;

            for (int i = 0; i < BASE_LINE_NUM; i++) {
                Line Line = new Line();
                Line.X1 = BASE_X + 0;
                Line.Y1 = BASE_Y + (i + 1) * height;
                Line.X2 = inkCanvas_width;
                Line.Y2 = BASE_Y + (i + 1) * height;
                Line.Stroke = new SolidColorBrush(Color.FromRgb(148, 148, 148));

                objectCanvas.Children.Add(Line);
            }

            // Draws BASE_ROW_NUM + 1 vertical lines. The last one is pulled in to width - 1, so it
            // stays inside the canvas: with 300 px and 4 columns they sit at x = 0, 75, 150, 225
            // and 299.
            for (int i = 0; i <= BASE_ROW_NUM; i++) {
                Line Line = new Line();
                Line.X1 = BASE_X + i * width;
                Line.Y1 = BASE_Y + 0;
                Line.X2 = Line.X1;
                Line.Y2 = inkCanvas_height;
                if (i == 0) {
                    Line.X1 = BASE_X + i * width;
                    Line.X2 = Line.X1;
                } else if (i == BASE_ROW_NUM) {
                    Line.X1 = inkCanvas_width - 1;
                    Line.X2 = Line.X1;
                }
                Line.Stroke = new SolidColorBrush(Color.FromRgb(148, 148, 148));

                objectCanvas.Children.Add(Line);
            }

            // Each cross is 20 px long and centred on its cell. For cell (0,0) of a 75 x 60 grid,
            // the horizontal arm runs from x = 27.5 to 47.5 at y = 30.
            for (int i = 0; i < BASE_LINE_NUM; i++) {
                for (int j = 0; j < BASE_ROW_NUM; j++) {
                    //十字線（横）(Grid of '+' (Horizontal))
                    Line Line = new Line();
                    Line.X1 = BASE_X + width / 2 - 10 + j * width;
                    Line.Y1 = BASE_Y + height / 2 + i * height;
                    Line.X2 = Line.X1 + 20;
                    Line.Y2 = Line.Y1;
                    Line.Stroke = new SolidColorBrush(Color.FromRgb(198, 198, 198));

                    objectCanvas.Children.Add(Line);

                    //十字線（縦）(Grid of '+' (Vertical))
                    Line = new Line();
                    Line.X1 = BASE_X + width / 2 + j * width;
                    Line.Y1 = BASE_Y + height / 2 - 10 + i * height;
                    Line.X2 = Line.X1;
                    Line.Y2 = Line.Y1 + 20;
                    Line.Stroke = new SolidColorBrush(Color.FromRgb(198, 198, 198));

                    objectCanvas.Children.Add(Line);
                }
            }
        }

        #endregion

        #region Recognize text;

        // 初始化AnalysisHintNode ;
        private void initAnalyzer() {
            // One short vertical stroke is run through the row and cell analyzers, and each is
            // then disposed and replaced, so no stroke from this pass reaches real recognition.
            StylusPoint sp1 = new StylusPoint(100, 100);
            StylusPoint sp2 = new StylusPoint(100, 200);
            StylusPointCollection spc = new StylusPointCollection(new StylusPoint[] { sp1, sp2 });
            //以上5行无用的代码(为了解决recognizerDriverLib错误);

            Stroke stroke = new Stroke(spc);
            mInkAnalyzer.AddStroke(stroke);
            mInkAnalyzer.BackgroundAnalyze();
            mInkAnalyzer.Dispose();
            mInkAnalyzer = new InkAnalyzer();
            mInkAnalyzer2.AddStroke(stroke);
            mInkAnalyzer2.BackgroundAnalyze();
            mInkAnalyzer2.Dispose();
            mInkAnalyzer2 = new InkAnalyzer();
        }

        /// <summary>
        /// Only in Ink mode is the press mapped to a cell. Example with 75 x 60 cells in 4 columns:
        /// (160, 130) gives column 2, row 2 and curIndex 10. The bounds use the truncated sizes, so
        /// a press in leftover pixels past the last full cell counts as outside.
        /// </summary>
        public void InkCanvas_PointerPressed(object sender, Point pt) {

            if (objectCanvas.EditingMode.Equals(InkCanvasEditingMode.Ink)) {
                // 文字認識用 ;记录按了按键的情况;
                _previousContactPt = pt;
                //((( 鼠标点击位置
                x1 = _previousContactPt.X;        //按下时刻x坐标 
                y1 = _previousContactPt.Y;        //按下时刻y坐标 
                //))) 

                if (x1 < BASE_X || y1 < BASE_Y || x1 >= (BASE_X_SIZE * BASE_ROW_NUM) || y1 >= (BASE_Y_SIZE * BASE_LINE_NUM)) {
                    curIndex = -1;
                } else {
                    int x_Num = (int)(x1 - BASE_X) / BASE_X_SIZE;        //x方向 
                    int y_Num = (int)(y1 - BASE_Y) / BASE_Y_SIZE;        //y方向 
                    curIndex = x_Num + y_Num * BASE_ROW_NUM;
                }
            }

            // rewriteMode survives a press only while some cell still holds strokes. Once every
            // shown character has been deleted, the next stroke goes back to row recognition.
            if (rewriteMode) {

                rewriteMode = false;
                for (int j = 0; j < IMARRY_MAX; j++) {
                    if (charStroke[j].Count != 0) {
                        rewriteMode = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// In Ink mode, a stroke whose press landed in a cell is filed and recognized. curIndex is
        /// reset and the timer restarted even when the press was outside the grid.
        /// </summary>
        public void InkCanvas_PointerReleased(object sender, Point pt) {

            if (objectCanvas.EditingMode.Equals(InkCanvasEditingMode.Ink)) { //Pen模式の時
                if (curIndex > -1) {
                    addInk();             //选择图层 
                    recognizeChar(curIndex);
                }
                curIndex = -1;
                setTimer();
            }
        }

        //PenControl用的Stroke插入charStroke中;
        private void addInk() {
            // Relies on the stroke just committed by addPenObjectToCanvas being the last one in
            // objectCanvas.Strokes.
            if (curIndex < 0) {
                return;
            }
            charStroke[curIndex].Add(objectCanvas.Strokes.Last());
        }

        //将charStroke中的stroke从PenControl中移除;
        private void removeInk() {
            // Removes the cell's strokes from objectCanvas, then also drops whatever stroke is
            // last on the canvas after that, and empties the cell.
            if (curIndex < 0) {
                return;
            }
            objectCanvas.Strokes.Remove(charStroke[curIndex]);
            objectCanvas.Strokes.RemoveAt(objectCanvas.Strokes.Count - 1);
            //清空charStroke
            charStroke[curIndex].Clear();
        }

        // 文字認識機能 ;
        private void recognizeChar(int index) {
            recognizeChar_WithoutSpace(index);
        }
        /** 空白を認識しない場合 **/
        private void recognizeChar_WithoutSpace(int index) {

            // In rewriteMode only the touched cell is sent to mInkAnalyzer3, and ResultsAvailable3
            // splices its text into mResult. If the analysis cannot start, the cell's slot is
            // cleared and the queue front is dropped when the row analyzer is idle.
            if (rewriteMode) {
                mInkAnalyzer3.Dispose();
                mInkAnalyzer3 = new InkAnalyzer();
                mInkAnalyzer3.ResultsUpdated += new ResultsUpdatedEventHandler(ResultsAvailable3);

                // Each analyzer sends its strokes to a custom recognizer node identified by the
                // same fixed Guid.
                CustomRecognizerNode customRecognizerNode = mInkAnalyzer3.CreateCustomRecognizer(new Guid("6d4087d7-61d2-495f-9293-5b7b1c3fceab"));

                AnalysisHintNode hint = mInkAnalyzer3.CreateAnalysisHint();
                // The guide describes a single row and column whose box is one cell, BASE_X_SIZE
                // by BASE_Y_SIZE, at the grid origin, with the midline at half the cell height.
                hint.Guide = new InkRecognizerGuide(1, 1, BASE_Y_SIZE / 2, BASE_X, BASE_Y, BASE_X_SIZE, BASE_Y_SIZE, 0, 0, BASE_X_SIZE, BASE_Y_SIZE);
                hint.Location.MakeInfinite();

                charNum = 0;

                // First cell of the touched row. For example, index 10 in a 4-column grid gives 8.
                int rowStart = index / BASE_ROW_NUM * BASE_ROW_NUM;

                if (charStroke[index].Count != 0) {
                    mInkAnalyzer3.AddStrokesToCustomRecognizer(charStroke[index], customRecognizerNode);
                }

                lineList.Add(rowStart);
                indexList.Add(index);
                if (!mInkAnalyzer3.BackgroundAnalyze()) {
                    resultString2[index] = null;
                    if (!mInkAnalyzer.IsAnalyzing) {
                        lineList.RemoveAt(0);
                        indexList.RemoveAt(0);
                    }
                }

            } else {

                // When the running row analysis is for the same row as the queue front, it is
                // aborted, because this request covers that row again. The front entry is dropped
                // only if the cell analyzer is idle too.
                if (mInkAnalyzer.IsAnalyzing) {
                    if (index / BASE_ROW_NUM * BASE_ROW_NUM == lineList.First()) {
                        mInkAnalyzer.Abort();
                        mInkAnalyzer.Dispose();
                        if (!mInkAnalyzer2.IsAnalyzing) {
                            lineList.RemoveAt(0);
                            indexList.RemoveAt(0);
                        }
                    }
                }

                // Likewise, a running cell analysis for the same cell as the queue front is
                // aborted before being replaced.
                if (mInkAnalyzer2.IsAnalyzing) {
                    if (index == indexList.First()) {
                        mInkAnalyzer2.Abort();
                        mInkAnalyzer2.Dispose();
                        if (!mInkAnalyzer.IsAnalyzing) {
                            lineList.RemoveAt(0);
                            indexList.RemoveAt(0);
                        }
                    }
                }

                // Both analyzers are replaced and given fresh handlers on every request, so at
                // most one row analysis and one cell analysis are attached at a time.
                mInkAnalyzer.Dispose();
                mInkAnalyzer2.Dispose();
                mInkAnalyzer = new InkAnalyzer();
                mInkAnalyzer2 = new InkAnalyzer();
                mInkAnalyzer.ResultsUpdated += new ResultsUpdatedEventHandler(ResultsAvailable);
                mInkAnalyzer2.ResultsUpdated += new ResultsUpdatedEventHandler(ResultsAvailable2);

                CustomRecognizerNode customRecognizerNode = mInkAnalyzer.CreateCustomRecognizer(new Guid("6d4087d7-61d2-495f-9293-5b7b1c3fceab"));
                CustomRecognizerNode customRecognizerNode2 = mInkAnalyzer2.CreateCustomRecognizer(new Guid("6d4087d7-61d2-495f-9293-5b7b1c3fceab"));

                // Only the cell analyzer receives the one-cell guide hint; the row analyzer reads
                // the row without one.
                AnalysisHintNode hint = mInkAnalyzer2.CreateAnalysisHint();
                hint.Guide = new InkRecognizerGuide(1, 1, BASE_Y_SIZE / 2, BASE_X, BASE_Y, BASE_X_SIZE, BASE_Y_SIZE, 0, 0, BASE_X_SIZE, BASE_Y_SIZE);
                hint.Location.MakeInfinite();

                charNum = 0;

                //((( 以行为单位认识
                int rowStart = index / BASE_ROW_NUM * BASE_ROW_NUM;
                // Collects every filled cell of the row. For example, with index 6 in 4 columns,
                // cells 4 to 7 are scanned; if cells 4 and 6 hold ink, charNum becomes 2.
                for (int i = 0; i < BASE_ROW_NUM; i++) {
                    if (charStroke[(index / BASE_ROW_NUM * BASE_ROW_NUM + i)].Count != 0) {
                        mInkAnalyzer.AddStrokesToCustomRecognizer(charStroke[rowStart + i], customRecognizerNode);
                        charNum++;
                    }
                }
                //))) 以行为单位认识
                if (charStroke[index].Count != 0) {
                    mInkAnalyzer2.AddStrokesToCustomRecognizer(charStroke[index], customRecognizerNode2);
                }

                // The queue entry is appended before analysis starts, because both result handlers
                // read the front entries.
                lineList.Add(rowStart);
                indexList.Add(index);

                //((( 以行为单位认识
                if (!mInkAnalyzer.BackgroundAnalyze()) {
                    resultString[rowStart] = null;
                    mResult = null;

                    for (int i = 0; i < IMARRY_MAX; i++) {
                        mResult += resultString[i];
                    }

                    if (mResult != null) {
                        string str = fixed_str.Insert(insert_pos, mResult);
                    }
                }


                //))) 以行为单位认识
                //((( 以字符为单位认识
                if (!mInkAnalyzer2.BackgroundAnalyze()) {
                    // If cell analysis cannot start, its slot is cleared. The queue front is
                    // dropped only when the row analyzer is idle, and the Count checks keep an
                    // empty queue from throwing.
                    resultString2[index] = null;
                    if (!mInkAnalyzer.IsAnalyzing) {
                        if (lineList.Count > 0) {
                            lineList.RemoveAt(0);
                        }
                        if (indexList.Count > 0) {
                            indexList.RemoveAt(0);
                        }
                    }

                }
            }
            //))) 以字符为单位认识 ; 
        }

        // Row result: the characters of the front request's row.
        private void ResultsAvailable(object sender, ResultsUpdatedEventArgs e) {
            // Stores the row text under the front row start, then rebuilds mResult by joining all
            // 36 slots in index order. Null slots add nothing, and joining null strings yields an
            // empty string, so mResult is non-null afterwards. For example, rows starting at 0 and
            // 4 holding "ab" and "c" give "abc".
            int rowStart = lineList.First();

            resultString[rowStart] = (sender as InkAnalyzer).GetRecognizedString();
            mResult = null;
            for (int i = 0; i < IMARRY_MAX; i++) {
                mResult += resultString[i];
            }

            // When the cell analysis is still running, its handler drops the queue entry instead.
            if (!mInkAnalyzer2.IsAnalyzing) {
                if (lineList.Count > 0) {
                    lineList.RemoveAt(0);
                }
                if (indexList.Count > 0) {
                    indexList.RemoveAt(0);
                }
            }
        }

        // Cell result: the character of the front request's cell, used by showResult when the
        // row results do not give one character per filled cell.
        private void ResultsAvailable2(object sender, ResultsUpdatedEventArgs e) {
            // Reads the front cell index, which matches this result only while requests finish in
            // the order they were queued.
            int index = indexList.First();

            resultString2[index] = (sender as InkAnalyzer).GetRecognizedString();

            if (!mInkAnalyzer.IsAnalyzing) {
                if (lineList.Count > 0) {
                    lineList.RemoveAt(0);
                }
                if (indexList.Count > 0) {
                    indexList.RemoveAt(0);
                }
            }
        }

        // 以字符为单位认识; ;
        private void ResultsAvailable3(object sender, ResultsUpdatedEventArgs e) {
            // Splices the single-cell result into mResult at the rank of the cell among filled
            // cells.
            int rowStart = lineList.First();
            int index = indexList.First();

            //stringの元に推定結果をセット ;
            String hintResult = (sender as InkAnalyzer).GetRecognizedString();
            int charCount = 0; ;
            int strokeCount = 0;
            // strokeCount counts filled cells, not strokes.
            for (int j = 0; j < IMARRY_MAX; j++) {
                if (charStroke[j].Count != 0) {
                    strokeCount++;
                }
            }

            for (int i = 0; i < IMARRY_MAX; i++) {
                if (charStroke[i].Count != 0) {
                    charCount++;
                    if (i == index) {
                        // Example: filled cells 0, 2 and 5 with mResult "abc". Rewriting cell 2
                        // gives charCount 2, so position 1 is replaced. If cell 5 has just been
                        // filled and mResult is "ab", the lengths differ and the text is inserted
                        // at position 2. A hint longer than one character breaks the length match
                        // that showResult checks.
                        if (mResult.Length != strokeCount) {
                            mResult = mResult.Insert(charCount - 1, hintResult);
                        } else {
                            mResult = mResult.Remove(charCount - 1, 1);
                            mResult = mResult.Insert(charCount - 1, hintResult);
                        }
                    }
                }
            }

            if (mResult != null) {
                string str = fixed_str.Insert(insert_pos, mResult);
            }

            // The queue front is dropped only when the row analyzer is idle.
            if (!mInkAnalyzer.IsAnalyzing) {
                if (lineList.Count > 0) {
                    lineList.RemoveAt(0);
                }
                if (indexList.Count > 0) {
                    indexList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Resets strokes, the queue, the per-cell ink, both result arrays and the three analyzers,
        /// and removes the shown TextBoxes, but keeps the grid layout.
        /// </summary>
        public void clear() {
            stopTimer();
            rewriteMode = false;
            isMouseLeave = false;

            objectCanvas.Strokes.Clear();

            lineList.Clear();
            indexList.Clear();
            fixed_str = "";
            insert_pos = 0;

            // Stepping i back after RemoveAt keeps the element that moves into slot i from being
            // skipped.
            for ( int i = 0; i < grid_handwriting.Children.Count ; i++ ) {
                if ( grid_handwriting.Children[i].GetType() == typeof( TextBox ) ) {
                    grid_handwriting.Children.RemoveAt( i );
                    i--;
                }
            }

            foreach (StrokeCollection strokes in charStroke)
            {
                strokes.Clear();
            }

            for (int i = 0; i < resultString.Count(); i++)
            {
                resultString[i] = null;
            }

            for (int i = 0; i < resultString2.Count(); i++)
            {
                resultString2[i] = null;
            }

            // The new analyzers carry no ResultsUpdated handlers until recognizeChar wires them
            // up.
            mInkAnalyzer.Dispose();
            mInkAnalyzer = new InkAnalyzer();
            mInkAnalyzer2.Dispose();
            mInkAnalyzer2 = new InkAnalyzer();
            mInkAnalyzer3.Dispose();
            mInkAnalyzer3 = new InkAnalyzer();
        }
        /// <summary>
        /// Activating rebuilds the grid before clearing, so the slot collections that clear empties
        /// are the new ones. Deactivating only hides the control and keeps its ink.
        /// </summary>
        public void activate(bool bActive) {
            if (bActive) {
                this.Visibility = Visibility.Visible;

                initCanvas();
                clear();

            } else {
                this.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Aborts any running analysis and disposes all three analyzers without replacing them.
        /// </summary>
        public void AnalyzeFinish() {
            if (mInkAnalyzer.IsAnalyzing) {
                mInkAnalyzer.Abort();
            }
            mInkAnalyzer.Dispose();
            if (mInkAnalyzer2.IsAnalyzing) {
                mInkAnalyzer2.Abort();
            }
            mInkAnalyzer2.Dispose();
            if (mInkAnalyzer3.IsAnalyzing) {
                mInkAnalyzer3.Abort();
            }
            mInkAnalyzer3.Dispose();
        }
        #endregion

        #region Timer ;
        /// <summary>
        /// The timer is created once. Each later call stops and restarts it, so showResult fires
        /// 1000 ms after the last release: releases at 0.0 s and 0.6 s give a tick at 1.6 s.
        /// </summary>
        private void setTimer() {
            if (timer != null) {
                timer.Stop();
            } else {
                timer = new System.Windows.Forms.Timer();
                timer.Enabled = true;
                timer.Interval = 1000;
                timer.Tick += new System.EventHandler(showResult);
            }
            timer.Start();
        }

        private void stopTimer() {
            if (timer != null) {
                timer.Stop();
            }
        }

        // 在输出区进行结果预览

        private void showResult(object sender, EventArgs e) {
            // Stopping first makes each countdown show results only once.
            stopTimer();

            for ( int i = 0; i < grid_handwriting.Children.Count ; i++ ) {
                if ( grid_handwriting.Children[i].GetType() == typeof( TextBox ) ) {
                    grid_handwriting.Children.RemoveAt( i );
                    i--;
                }
            }

            int shownCount = 0;

            foreach (Stroke BaseStroke in objectCanvas.Strokes)
            {
                // Dims committed ink to translucent black so the red characters stand out. These
                // strokes use clones made in addPenObjectToCanvas, so daMain keeps its colour.
                BaseStroke.DrawingAttributes.Color = Color.FromArgb(100, 0, 0, 0);
            }

            // Counts filled cells locally, hiding the field of the same name.
            int charNum = 0;
            for (int i = 0; i < IMARRY_MAX; i++)
            {
                if (charStroke[i].Count != 0)
                {
                    charNum++;
                }
            }

            //当前获取到的字符结果比识别时纪录的字符数还少的话，放弃
            if (mResult == null || mResult.Length != charNum)
            {
                // Falls back to the per-cell results joined in index order. For example, with 3
                // filled cells and mResult "ab", a cell result of "abc" is used. If that also
                // fails to match, clear wipes all ink and nothing is shown.
                if (string.Concat(resultString2).Length == charNum)
                {
                    mResult = string.Concat(resultString2);
                }
                else
                {
                    clear();
                    return;
                }
            }

            //以上不要修改。⇨会导致没有取得识别结果的情况，
            for (int i = 0; i < IMARRY_MAX; i++)
            {
                if (charStroke[i].Count != 0)
                {
                    TextBox precursorTextBox = new TextBox();
                    // shownCount counts the filled cells already shown, so the nth filled cell gets
                    // the nth character of mResult.
                    precursorTextBox.Text = mResult[shownCount].ToString();
                    // Each TextBox fills one cell, with its font at half the cell width.
                    precursorTextBox.Width = BASE_X_SIZE;
                    precursorTextBox.Height = BASE_Y_SIZE;
                    precursorTextBox.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    precursorTextBox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    precursorTextBox.FontSize = BASE_X_SIZE / 2;
                    precursorTextBox.Foreground = new SolidColorBrush(Color.FromArgb(180, 255, 0, 0));

                    // These handlers drive the deletion gesture. The stylus ones pass true so they
                    // still run if the TextBox marks the event handled.
                    precursorTextBox.PreviewMouseDown += new MouseButtonEventHandler(TextBoxMouseDownHandler);
                    precursorTextBox.PreviewMouseMove += new MouseEventHandler(TextBoxMouseMoveHandler);
                    precursorTextBox.PreviewMouseUp += new MouseButtonEventHandler(TextBoxMouseUpHandler);
                    precursorTextBox.AddHandler(StylusDownEvent, new StylusDownEventHandler(TextBoxStylusDownHandler), true);
                    precursorTextBox.AddHandler(StylusMoveEvent, new StylusEventHandler(TextBoxStylusMoveHandler), true);
                    precursorTextBox.AddHandler(StylusUpEvent, new StylusEventHandler(TextBoxStylusUpHandler), true);

                    // Example: index 6 in 4 columns goes to row 1, column 2.
                    int yIndex = i / BASE_ROW_NUM;
                    int xIndex = (i % BASE_ROW_NUM);
                    precursorTextBox.Background = new SolidColorBrush(Color.FromArgb(0, 255, 255, 255));

                    System.Windows.Controls.Panel.SetZIndex(precursorTextBox, 2); // TextBox must over the canvas ;
                    Grid.SetRow(precursorTextBox, yIndex);
                    Grid.SetColumn(precursorTextBox, xIndex);
                    precursorTextBox.IsReadOnly = true;
                    precursorTextBox.IsManipulationEnabled = false;
                    precursorTextBox.BorderThickness = new Thickness(0, 0, 0, 0);
 
                    grid_handwriting.Children.Add(precursorTextBox);

                    shownCount++;
                }
            }
            // Per-request results are cleared once shown. Setting rewriteMode sends later strokes
            // to single-cell recognition and splicing.
            for (int i = 0; i < resultString.Count(); i++)
            {
                resultString[i] = null;
            }

            for (int i = 0; i < resultString2.Count(); i++)
            {
                resultString2[i] = null;
            }

            rewriteMode = true;
            // The assembled string is sent after the display is built.
            if (mResult != null) {
                string str = fixed_str.Insert(insert_pos, mResult);
                ime.im.RequestReplace(str, 0);
            }
        }

        #endregion
        #region TextSelection();
        /// <summary>
        /// A stylus press on a shown character starts a deletion gesture with its first point.
        /// EditingMode None stops objectCanvas from inking until a release restores it.
        /// </summary>
        private void TextBoxStylusDownHandler(object sender, StylusDownEventArgs e) {
            isMouseLeave = false;
            if (stylusPC == null) {
                stylusPC = new StylusPointCollection();
                Point pt = e.GetPosition(objectCanvas);
                stylusPC.Add(new StylusPoint(pt.X, pt.Y));
            }

            if (objectCanvas.EditingMode != InkCanvasEditingMode.None)
            {
                objectCanvas.EditingMode = InkCanvasEditingMode.None;
            }
        }

        /// <summary>
        /// A mouse press starts the gesture without points and turns the live renderer red, so the
        /// drag is visibly not handwriting.
        /// </summary>
        private void TextBoxMouseDownHandler(object sender, MouseButtonEventArgs e) {

            if (e.StylusDevice != null) {
                return;
            }

            isMouseLeave = false;
            if (stylusPC == null) {
                stylusPC = new StylusPointCollection();
                Point pt = e.GetPosition(objectCanvas);
                inputdynamicRenderer.DrawingAttributes.Color = System.Windows.Media.Colors.Red;
                inputdynamicRenderer.DrawingAttributes.IgnorePressure = true;
            }
        }

        /// <summary>
        /// While a button is held during a gesture, every character the pointer crosses is removed
        /// with its cell's strokes.
        /// </summary>
        private void TextBoxMouseMoveHandler(object sender, MouseEventArgs e) {
            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed) {

                if (e.StylusDevice != null) {
                    return;
                }

                if (stylusPC != null) {
                    grid_handwriting.Children.Remove(sender as TextBox);

                    // Grid row and column are attached properties, so they can still be read after
                    // the TextBox has left the grid.
                    int xIndex = Grid.GetColumn(sender as TextBox);
                    int yIndex = Grid.GetRow(sender as TextBox);

                    // The character's position in mResult is the number of filled cells before it.
                    // For example, cell 6 with cells 0 and 3 filled gives position 2.
                    int elementPos = (yIndex * BASE_ROW_NUM + xIndex);
                    int charCount = 0;
                    for (int i = 0; i < IMARRY_MAX; i++) {
                        if (i == elementPos) {
                            break;
                        }
                        if (charStroke[i].Count != 0) {
                            charCount++;
                        }
                    }
                    // Requiring the cell to still hold strokes means a repeated event on the same
                    // TextBox removes no second character.
                    if (charStroke[elementPos].Count != 0) {
                        objectCanvas.Strokes.Remove(charStroke[elementPos]);
                        charStroke[elementPos].Clear();
                        mResult = mResult.Remove(charCount, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the character under the release point. The control-level release handler then
        /// ends the gesture and sends the shortened text.
        /// </summary>
        private void TextBoxMouseUpHandler(object sender, MouseButtonEventArgs e) {

            if (e.StylusDevice != null) {
                return;
            }
            
            if (stylusPC != null) {

                grid_handwriting.Children.Remove(sender as TextBox);

                int xIndex = Grid.GetColumn(sender as TextBox);
                int yIndex = Grid.GetRow(sender as TextBox);

                int elementPos = (yIndex * BASE_ROW_NUM + xIndex);
                int charCount = 0;
                for (int i = 0; i < IMARRY_MAX; i++) {
                    if (i == elementPos) {
                        break;
                    }
                    if (charStroke[i].Count != 0) {
                        charCount++;
                    }
                }

                if (charStroke[elementPos].Count != 0) {
                    objectCanvas.Strokes.Remove(charStroke[elementPos]);
                    charStroke[elementPos].Clear();
                    mResult = mResult.Remove(charCount, 1);
                }
            }
        }

        /// <summary>
        /// Stylus counterpart of TextBoxMouseMoveHandler; it runs whenever a gesture is active,
        /// without a button check.
        /// </summary>
        private void TextBoxStylusMoveHandler(object sender, StylusEventArgs e) {

            if (stylusPC != null) {

                grid_handwriting.Children.Remove(sender as TextBox);

                int xIndex = Grid.GetColumn(sender as TextBox);
                int yIndex = Grid.GetRow(sender as TextBox);

                int elementPos = (yIndex * BASE_ROW_NUM + xIndex);
                int charCount = 0;
                for (int i = 0; i < IMARRY_MAX; i++) {
                    if (i == elementPos) {
                        break;
                    }
                    if (charStroke[i].Count != 0) {
                        charCount++;
                    }
                }

                if (charStroke[elementPos].Count != 0) {
                    objectCanvas.Strokes.Remove(charStroke[elementPos]);
                    charStroke[elementPos].Clear();
                    mResult = mResult.Remove(charCount, 1);
                }
            }
        }

        /// <summary>
        /// Stylus counterpart of TextBoxMouseUpHandler, deleting the character under the lifted
        /// contact.
        /// </summary>
        private void TextBoxStylusUpHandler(object sender, StylusEventArgs e) {

            if (stylusPC != null) {

                grid_handwriting.Children.Remove(sender as TextBox);

                int xIndex = Grid.GetColumn(sender as TextBox);
                int yIndex = Grid.GetRow(sender as TextBox);

                int elementPos = (yIndex * BASE_ROW_NUM + xIndex);
                int charCount = 0;
                for (int i = 0; i < IMARRY_MAX; i++) {
                    if (i == elementPos) {
                        break;
                    }
                    if (charStroke[i].Count != 0) {
                        charCount++;
                    }
                }

                if (charStroke[elementPos].Count != 0) {
                    objectCanvas.Strokes.Remove(charStroke[elementPos]);
                    charStroke[elementPos].Clear();
                    mResult = mResult.Remove(charCount, 1);
                }
            }
        }
        #endregion
    }
}
