// Stand-in until the keyboard files come into the build; removed with them.
using System.Windows.Controls;

namespace UiControls
{
    public class ImeAssistControl : UserControl
    {
        public void ResetControl()
        {
        }

        public void CloseBeforeProc()
        {
        }

        public void Layout()
        {
        }
    }
}
