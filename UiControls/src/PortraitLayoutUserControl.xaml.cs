using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// The strip along the bottom of an upright screen: main page, sub page stack, input assist
    /// area and large layer.
    /// </summary>
    public partial class PortraitLayoutUserControl : UserControl
    {
        public PortraitLayoutUserControl()
        {
            InitializeComponent();

            LayoutRoot.DataContext = PageChangeViewModel.Instance;
        }

        public void AddSubPage(Control control)
        {
            LandscapeLayoutControl.AddPage(SubPageGrid, SubPageGrid, control);
        }

        /// <summary>
        /// Removes the page from whichever layer holds it.
        /// </summary>
        public void RemoveSubPage(Control control)
        {
            LandscapeLayoutControl.RemovePage(SubPageGrid, LargeSubPageGrid, control);
        }

        public void AddLargeSubPage2(Control control)
        {
            LandscapeLayoutControl.AddPage(SubPageGrid, LargeSubPageGrid, control);
        }

        public void RemoveLargeSubPage2(Control control)
        {
            LandscapeLayoutControl.RemovePage(SubPageGrid, LargeSubPageGrid, control);
        }

        public void AddImePage(ImeAssistControl control)
        {
            LandscapeLayoutControl.AddPage(SubPageGrid, ImeGrid, control);
            ImeGrid.Visibility = Visibility.Visible;
        }

        public void RemoveImePage(ImeAssistControl control)
        {
            ImeGrid.Children.Remove(control);
            ImeGrid.Visibility = Visibility.Collapsed;
        }

        public void AddDirectImePage(ImeAssistControl control)
        {
            AddImePage(control);
            MainPageGrid.Visibility = Visibility.Collapsed;
        }

        public void RemoveDirectImePage(ImeAssistControl control)
        {
            RemoveImePage(control);
            MainPageGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Back to the main page: the sub pages are closed.
        /// </summary>
        public void SetSceneToggleButton()
        {
            SubPageGrid.Children.Clear();
            LandscapeLayoutControl.UpdateSubPageState(SubPageGrid);
        }

        public void ImeAssistantStart()
        {
            PageManager.Instance.AddDirectImePage();
        }
    }
}
