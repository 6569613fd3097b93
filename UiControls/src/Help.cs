using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace UiControls
{
    /// <summary>
    /// General help opened from the admin menu: the Howto pager over the scene and link tutorials,
    /// shown whatever their "don't show again" state, without that check box.
    /// </summary>
    public class Help : Howto
    {
        public Help()
            : base(new HowToData
            {
                hasNextButton = true,
                displayCheckbox = false,
                isForceDisplay = true,
                images = new List<BitmapImage>
                {
                    new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/Tutorial/Scene/scene_tuto.png")),
                    new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/Tutorial/Link/link_tuto.png"))
                }
            })
        {
        }
    }
}
