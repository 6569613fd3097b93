using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Smart text input panel: the editor, the candidate area and the input pads.
    /// The children reach each other and the InputManager through it.
    /// </summary>
    public partial class ImeAssistControl : UserControl
    {
        public InputManager im;

        public ImeAssistControl()
        {
            InitializeComponent();

            // The editor first: its SetImeRef builds the selection drawing the others use.
            editorControl.SetImeRef(this);
            char_selection_area.SetImeRef(this);
            char_selection_area.editor = editorControl;
            editorOpControl.SetImeRef(this);
            candControl.SetImeRef(this);
            tenkeyControl.SetImeRef(this);
            qwertyInputControl.SetImeRef(this);
            markControl.SetImeRef(this);
            handWritingControl.SetImeRef(this);
            flickControl.SetImeRef(this);
            charaSelect.SetImeRef(this);

            // InputManager's constructor reaches the children, so it comes last.
            im = new InputManager(this);
        }

        /// <summary>
        /// Applies the default input settings when the panel is opened. RESTORE keeps what was
        /// used last; on the first opening that is the ten-key pad, hiragana and the editor.
        /// </summary>
        public void ResetControl()
        {
            ImeAssistViewModel vm = ImeAssistViewModel.Instance;

            switch (vm.DefaultStringInputMode)
            {
                case EditType.EDIT:
                    im.inputMode = InputManager.InputMode.EDIT;
                    break;
                case EditType.CONFIRM:
                    // Conversion only: each confirmed text is sent at once.
                    im.inputMode = InputManager.InputMode.SINGLE;
                    break;
                case EditType.DIRECT:
                    im.inputMode = InputManager.InputMode.DIRECT;
                    break;
                default:
                    if (im.inputMode == 0)
                    {
                        im.inputMode = InputManager.InputMode.EDIT;
                    }
                    break;
            }

            KeyType keyType = vm.DefaultStringInput;
            if (keyType == KeyType.RESTORE)
            {
                keyType = (im.keyType == KeyType.RESTORE) ? KeyType.TENKEY : im.keyType;
            }
            CharacterType charType = vm.DefaultStringType;
            if (charType == CharacterType.RESTORE)
            {
                charType = (im.charType == CharacterType.RESTORE) ? CharacterType.HIRA : im.charType;
            }

            tenkeyControl.ResetControl();
            im.ChangeKeyType(keyType);
            // Layout puts the pads back to hiragana, so the character type is set after it.
            Layout();
            im.ChangeCharType(charType);
        }

        /// <summary>
        /// Lays the panel out for the current orientation and input mode.
        /// </summary>
        public void Layout()
        {
            im.Layout();
            editorControl.Layout();
            char_selection_area.Layout();
            candControl.Layout();
            inputPartsCanvas.Height = candControl.scrollView.Height;
            tenkeyControl.Layout();
            qwertyInputControl.Layout();
            markControl.Layout();
            charaSelect.Layout();
        }

        /// <summary>
        /// Called by InputManager after every change of the input.
        /// </summary>
        public void Reset()
        {
            // A key preview does not outlive the input it showed.
            HidePopupKey();
        }

        /// <summary>
        /// Stops the timers and workers and drops the text before the panel is closed.
        /// </summary>
        public void CloseBeforeProc()
        {
            HidePopupKey();
            flickControl.Hide();
            charaSelect.Close();
            tenkeyControl.StopTimer();
            tenkeyControl.Finish();
            candControl.Finish();
            editorControl.Finish();
            char_selection_area.threadEnd = true;
            handWritingControl.drawingControl.AnalyzeFinish();
        }

        /// <summary>
        /// Shows the key preview: the image at (x, y) from the pressed key, w by h.
        /// </summary>
        public void ShowPopupKey(Button button, int x, int y, int w, int h, BitmapImage image)
        {
            Point pos = button.TranslatePoint(new Point(x, y), popupKeyCanvas);
            Canvas.SetLeft(popupKeyImage, pos.X);
            Canvas.SetTop(popupKeyImage, pos.Y);
            popupKeyImage.Width = w;
            popupKeyImage.Height = h;
            popupKeyImage.Source = image;
            popupKeyImage.Visibility = Visibility.Visible;
        }

        public void HidePopupKey()
        {
            popupKeyImage.Visibility = Visibility.Collapsed;
            popupKeyImage.Source = null;
        }

        public Button GetOutputButton()
        {
            return outputButton;
        }

        /// <summary>
        /// Sends the text to the application.
        /// </summary>
        private void OutputButton_Click(object sender, RoutedEventArgs e)
        {
            im.RequestOutput();
        }
    }
}
