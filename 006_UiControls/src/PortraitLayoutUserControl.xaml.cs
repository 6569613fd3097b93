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
            AddPage(SubPageGrid, control);
        }

        public void RemoveSubPage(Control control)
        {
            RemovePage(control);
        }

        public void AddLargeSubPage2(Control control)
        {
            AddPage(LargeSubPageGrid, control);
        }

        public void RemoveLargeSubPage2(Control control)
        {
            RemovePage(control);
        }

        private void AddPage(Grid layer, Control control)
        {
            Panel parent = control.Parent as Panel;
            if (parent != null)
            {
                parent.Children.Remove(control);
            }
            layer.Children.Add(control);
            UpdateSubPageState();
        }

        /// <summary>
        /// Removes the page from whichever layer holds it.
        /// </summary>
        private void RemovePage(Control control)
        {
            if (control == null)
            {
                return;
            }
            if (SubPageGrid.Children.Contains(control))
            {
                SubPageGrid.Children.Remove(control);
            }
            else if (LargeSubPageGrid.Children.Contains(control))
            {
                LargeSubPageGrid.Children.Remove(control);
            }
            UpdateSubPageState();
        }

        private void UpdateSubPageState()
        {
            int count = SubPageGrid.Children.Count;
            PageChangeViewModel.Instance.SubPageVisibility = (count > 0) ? Visibility.Visible : Visibility.Hidden;
            PageChangeViewModel.Instance.SubPageControl = (count > 0) ? SubPageGrid.Children[count - 1] as ContentControl : null;
        }

        public void AddImePage(ImeAssistControl control)
        {
            AddPage(ImeGrid, control);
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
            UpdateSubPageState();
        }

        public void ImeAssistantStart()
        {
            PageManager.Instance.AddDirectImePage();
        }
    }
}
