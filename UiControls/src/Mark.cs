using System.Windows.Media.Imaging;

namespace UiControls
{
    /// <summary>
    /// One key of the symbol pad: the text it types, its key face and its preview image.
    /// </summary>
    public class Mark
    {
        public string text;
        public BitmapImage normal;
        public BitmapImage popup;

        public Mark(string text, BitmapImage normal, BitmapImage popup)
        {
            this.text = text;
            this.normal = normal;
            this.popup = popup;
        }
    }
}
