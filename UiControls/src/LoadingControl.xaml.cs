/*
 * WPF user control whose constructor loads its markup-defined visual tree.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VmControls;

namespace UiControls
{
    public partial class LoadingControl : UserControl
    {
        public LoadingControl()
        {
            // Creates the markup's elements; named fields are null before this call.
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
