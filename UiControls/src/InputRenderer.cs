/*
 * Routes stylus input, as a WPF DynamicRenderer plug-in, to OutputControl objects chosen per
 * stylus device id, replaying each down, move and up through that control's dr so that several
 * pens can draw at once. GetOutputControl maps a device id to a control, claiming a free one from
 * outrendererDict when the id is new. AddStylusPointtoStroke and EndStroke pick that control and
 * decide whether an event goes on. Events with device id 0 on the canvas's UI thread fall through
 * to the base renderer. Controls share the Isusing flag, updated with Interlocked: 0 is free, 1 is
 * claimed and 2 is a stroke in progress.
 */
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Input.StylusPlugIns;
using System.Windows.Forms;
using System.Windows;
using System.Collections.Concurrent;
using System.Threading;

namespace UiControls
{
    internal class InputRenderer : DynamicRenderer
    {
        /// <summary>
        /// Must be set before any stylus event arrives, since every handler reads its Dispatcher to
        /// tell the UI thread from the stylus thread.
        /// </summary>
        public DrawingCanvas drawingCanvas;
        public InkCanvas ObjectCanvas;
        public DrawingAttributes da;
        /// <summary>
        /// Keyed by stylus device id. A control claimed for a new id is added under that id while
        /// its earlier key stays, so one control can appear under several ids.
        /// </summary>
        public ConcurrentDictionary<int, OutputControl> outrendererDict = new ConcurrentDictionary<int, OutputControl>();
        public InputRenderer()
        {
            da = new DrawingAttributes();
            da.Width = 5;
            da.Height = 5;
            da.Color = Colors.Red;
        }
        /// <summary>
        /// Returns true when the event should be handled. On the UI thread, device id 0 gives true
        /// with a null control, which means the base renderer handles it. Off the UI thread, id 0
        /// is dropped. Any other id needs a found or claimed control, else false.
        /// </summary>
        private bool AddStylusPointtoStroke (RawStylusInput rawStylusInput, out OutputControl outCtrl)
        {
            outCtrl = null;
            if (drawingCanvas.Dispatcher.CheckAccess())
            {
                if (rawStylusInput.StylusDeviceId == 0)
                {
                    return true;
                }
                outCtrl = GetOutputControl(rawStylusInput.StylusDeviceId);
                if (outCtrl == null)
                {
                    return false;
                }
            }
            else
            {
                if (rawStylusInput.StylusDeviceId == 0)
                {
                    return false;
                }
                outCtrl = GetOutputControl(rawStylusInput.StylusDeviceId);
                if (outCtrl == null)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Makes the same choice as AddStylusPointtoStroke, except that off the UI thread with
        /// IsUpEvent false it returns true with a null control and looks nothing up. Both callers
        /// in this class pass true.
        /// </summary>
        private bool EndStroke(RawStylusInput rawStylusInput, out OutputControl outCtrl, bool IsUpEvent)
        {
            outCtrl = null;
            if (drawingCanvas.Dispatcher.CheckAccess())
            {
                if (rawStylusInput.StylusDeviceId == 0)
                {
                    return true;
                }
                outCtrl = GetOutputControl(rawStylusInput.StylusDeviceId);
                if (outCtrl == null)
                {
                    return false;
                }
            }
            else
            {
                if (rawStylusInput.StylusDeviceId == 0)
                {
                    return false;
                }
                if (IsUpEvent)
                {
                    outCtrl = GetOutputControl(rawStylusInput.StylusDeviceId);
                    if (outCtrl == null)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// For a mapped id, returns its control and sets Isusing to 1 unless a stroke is open (2).
        /// For a new id, it scans for a control whose Isusing goes from 0 to 1, maps the id to it
        /// and returns it. It returns null if no control is free.
        /// </summary>
        public OutputControl GetOutputControl(int StylusDeviceId)
        {

            OutputControl outCtrl = null;
            if (this.outrendererDict.TryGetValue(StylusDeviceId, out outCtrl))
            {
                if (outCtrl.Isusing != 2)
                {
                    Interlocked.Exchange(ref outCtrl.Isusing, 1);
                }

            }
            else
            {
                foreach (int pre in this.outrendererDict.Keys)
                {
                    OutputControl preOutCtrl;
                    if (this.outrendererDict.TryGetValue(pre, out preOutCtrl))
                    {
                        // CompareExchange makes the claim atomic, so two devices arriving together
                        // on different threads cannot both take the same free control.
                        if (Interlocked.CompareExchange(ref preOutCtrl.Isusing, 1, 0) == 0)
                        {
                            outCtrl = preOutCtrl;
                            this.outrendererDict[StylusDeviceId] = preOutCtrl;
                            break;
                        }
                    }
                }
            }
            return outCtrl;
        }
        protected override void OnStylusDown(RawStylusInput rawStylusInput)
        {
          this.Filter(rawStylusInput);
             
            OutputControl outCtrl;
            if (this.AddStylusPointtoStroke(rawStylusInput,out outCtrl))
            {
                // Null here only for device id 0 on the UI thread, which the base renderer draws.
                if (outCtrl == null)
                {
                    base.OnStylusDown(rawStylusInput);
                    return;
                }
                 
                // A new down while the control is still drawing first closes the open stroke, so
                // its dr never gets two downs in a row.
                if (outCtrl.IsDrawing)
                {
                    outCtrl.dr.CallOnStylusUp(rawStylusInput);
                }
                 outCtrl.dr.CallOnStylusDown(rawStylusInput);
                 outCtrl.IsDrawing = true;
                 // Setting 2 marks the stroke open. GetOutputControl then leaves Isusing alone,
                 // and moves are forwarded directly.
                 Interlocked.Exchange(ref outCtrl.Isusing, 2);
            }
        }
        protected override void OnStylusMove(RawStylusInput rawStylusInput)
        {
            Filter(rawStylusInput);
            OutputControl outCtrl;
            if (this.AddStylusPointtoStroke(rawStylusInput, out outCtrl))
            {
                if (outCtrl == null)
                {
                    base.OnStylusMove(rawStylusInput);
                    return;
                }
                 
                // A move on a control not yet at 2, such as one just claimed by a pen already in
                // contact, opens the stroke with a down first.
                if (outCtrl.Isusing == 2)
                { 
                    outCtrl.dr.CallOnStylusMove(rawStylusInput);
                }
                else
                {
                    outCtrl.dr.CallOnStylusDown(rawStylusInput);
                    Interlocked.Exchange(ref outCtrl.Isusing, 2);
                }

            }
            
        }
        protected override void OnStylusUp(RawStylusInput rawStylusInput)
        {
            Filter(rawStylusInput);
            OutputControl outCtrl;
            if (this.EndStroke(rawStylusInput, out outCtrl, true))
            {
                if (outCtrl == null)
                {
                    // Base handling happens only on the UI thread. The boxed 0 comes back in
                    // OnStylusUpProcessed to release mouse capture.
                    if (drawingCanvas.Dispatcher.CheckAccess())
                    {
                        rawStylusInput.NotifyWhenProcessed((object)0);
                        base.OnStylusUp(rawStylusInput);
                    }
                }
                else
                {
                    // The id passed here is nonzero, so OnStylusUpProcessed only hands it on to
                    // the base renderer.
                    rawStylusInput.NotifyWhenProcessed(rawStylusInput.StylusDeviceId);
                    outCtrl.dr.CallOnStylusUp(rawStylusInput);
                    outCtrl.IsDrawing = false;
                }
            }
        }
        /// <summary>
        /// The body is empty, so enter events never reach the base renderer.
        /// </summary>
        protected override void OnStylusEnter(RawStylusInput rawStylusInput, bool confirmed)
        {
        }
        protected override void OnStylusLeave(RawStylusInput rawStylusInput, bool confirmed)
        {
            Filter(rawStylusInput);
            OutputControl outCtrl;
            // Only the base-handled case reacts to a leave. A control found for the device gets no
            // up call, and its stroke is left as it is.
            if (this.EndStroke(rawStylusInput, out outCtrl, true))
            {
                if (outCtrl == null)
                {
                    if (drawingCanvas.Dispatcher.CheckAccess())
                    {
                        base.OnStylusLeave(rawStylusInput, confirmed);
                    }
                }
            }
        }
        protected override void OnStylusDownProcessed(object callbackData, bool targetVerified)
        {
            base.OnStylusDownProcessed(callbackData, targetVerified);
        }
        /// <summary>
        /// Runs after an up event is processed. callbackData 0, set in OnStylusUp for base-handled
        /// input, releases mouse capture through Mouse.Capture(null).
        /// </summary>
        protected override void OnStylusUpProcessed(object callbackData, bool targetVerified)
        {
            if (callbackData is int)
            {
                int? deviceId = callbackData as int?;
                if (deviceId == 0)
                {
                    Mouse.Capture(null);
                }
            }
            base.OnStylusUpProcessed(callbackData, targetVerified);
        }
        private void Filter(RawStylusInput rawStylusInput)
        {
            
        }
    }
}
