/*
 * Hosts an InkPresenter whose visuals are fed by a DynamicRenderer subclass attached as a stylus
 * plug-in, so strokes are drawn live with a copy of the caller's drawing attributes. The plug-in
 * can be swapped for a fresh renderer. The renderer exposes wrappers so other code can push raw
 * stylus input into its down, move, up and leave handlers.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace UiControls
{
    internal class OutputControl:UserControl
    {
        public System.Windows.Ink.DrawingAttributes da = new System.Windows.Ink.DrawingAttributes();
        public InkPresenter ip;
        public OutputRenderer dr;
        public int Isusing;
        public StylusPointCollection st;
        public int CtrlId;
        public bool IsDrawing = false;
     
        public OutputControl(System.Windows.Ink.DrawingAttributes daMain)
        {
            ip = new InkPresenter();
            this.Content = ip;
            dr = new OutputRenderer();
            // Cloned so later changes to the caller's attributes do not alter this control; every
            // renderer AddPlugIns creates reuses this same clone.
            da = daMain.Clone();
            dr.DrawingAttributes = da;
            this.StylusPlugIns.Add(dr);
            ip.AttachVisuals(dr.RootVisual, dr.DrawingAttributes);
        }
        
        /// <summary>
        /// Order matters: the old renderer's visuals must be detached while dr still points at it,
        /// because AddPlugIns overwrites dr with the new renderer.
        /// </summary>
        public void ChangePlugIns()
        {
            RemovePlugIns();
            AddPlugIns();
        }

        public void RemovePlugIns()
        {
            //表示していたビジュアルを削除
            ip.DetachVisuals(dr.RootVisual);
            //OutputRendererを削除
            this.StylusPlugIns.Remove(dr);
        }

        public void AddPlugIns()
        {
            //OutputRendererの追加
            OutputRenderer mOutputRenderer = new OutputRenderer();
            this.StylusPlugIns.Add(mOutputRenderer);
            dr = mOutputRenderer;
            dr.DrawingAttributes = da;
            //描画できるように設定
            ip.AttachVisuals(dr.RootVisual, dr.DrawingAttributes);
        }

        /// <summary>
        /// True when any stylus plug-in is registered on this control, not only this control's
        /// renderer.
        /// </summary>
        public bool isPlugInsAdded()
        {
            if (this.StylusPlugIns.Count > 0)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Down, move, up and leave wrappers skip null input. OnStylusEnter and OnStylusLeave are
    /// overridden empty, so the base renderer's handling for those events does not run, including
    /// when reached through CallOnStylusLeave.
    /// </summary>
    internal class OutputRenderer : System.Windows.Input.StylusPlugIns.DynamicRenderer
    {
        public void CallOnStylusDown(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput)
        {

            if (rawStylusInput != null)
            {
                // A NullReferenceException raised in this block is swallowed, so the down call
                // then simply has no effect.
                try
                {
                    System.Windows.Input.StylusPointCollection emptyPoints = new System.Windows.Input.StylusPointCollection(rawStylusInput.GetStylusPoints().Description);
                    OnStylusDown(rawStylusInput);
                }
                catch (System.NullReferenceException)
                {

                }

            }
        }

        public void CallOnStylusMove(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput)
        {
            if (rawStylusInput != null)
            {
                OnStylusMove(rawStylusInput);
            }
        }

        public void CallOnStylusUp(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput)
        {
            if (rawStylusInput != null)
            {
                OnStylusUp(rawStylusInput);
            }
        }

        public void CallOnStylusLeave(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput, bool confirmed)
        {
            if (rawStylusInput != null)
            {
                OnStylusLeave(rawStylusInput, confirmed);
            }
        }

        protected override void OnStylusUp(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput)
        {
            base.OnStylusUp(rawStylusInput);
        }
        protected override void OnStylusEnter(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput, bool confirmed)
        {
        }
        protected override void OnStylusLeave(System.Windows.Input.StylusPlugIns.RawStylusInput rawStylusInput, bool confirmed)
        {
        }
    }

}
