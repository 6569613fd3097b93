using System.Windows.Controls;

namespace UiControls
{
    /// <summary>
    ///     MobileSettingControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MobileSettingControl : UserControl
    {
        /// <summary>
        /// An empty settings panel whose XAML holds a single blank Grid.
        /// </summary>
        public MobileSettingControl()
        {
            InitializeComponent();
        }
    }
}
