using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Flick guide shown around a pressed ten-key key, and the flick menus of the character-type
    /// and keyboard keys of both pads.
    /// </summary>
    public partial class FlickControl : UserControl
    {
        /// <summary>
        /// The value indexes a key's flick list (centre, left, up, right, down), so the order
        /// matters. NONE and CENTER are the same: no flick.
        /// </summary>
        public enum DIRECTION
        {
            NONE = 0,
            CENTER = 0,
            LEFT = 1,
            TOP = 2,
            RIGHT = 3,
            BOTTOM = 4
        }

        public enum FLICK_TYPE
        {
            CHAR,   // character key
            TYPE,   // character-type key
            KEY     // keyboard key
        }

        private const string ASSET_PATH = "pack://application:,,,/Assets;component/Image/ImeAssist/";

        // Cell offsets of each direction, in key sizes (centre, left, up, right, down)
        private static readonly int[] CELL_COLUMN = { 0, -1, 0, 1, 0 };
        private static readonly int[] CELL_ROW = { 0, 0, -1, 0, 1 };

        // Character-type key: a tap steps through TYPE_TOGGLE, a flick picks from TYPE_FLICK
        private static readonly CharacterType[] TYPE_TOGGLE = { CharacterType.HIRA, CharacterType.HAN_EI, CharacterType.HAN_SU };
        private static readonly CharacterType[] TYPE_FLICK = { CharacterType.HIRA, CharacterType.HAN_KATA, CharacterType.ZEN_EI, CharacterType.ZEN_SU, CharacterType.ZEN_KATA };

        // Keyboard key: a tap toggles ten-key and QWERTY, a flick picks from KEY_FLICK
        private static readonly KeyType[] KEY_FLICK = { KeyType.TENKEY, KeyType.KIGOU, KeyType.TEGAKI, KeyType.TENKEY, KeyType.QWERTY };

        // Image folder of the ten-key guides per character type (as the key images)
        private static readonly Dictionary<CharacterType, string> GUIDE_FOLDER = new Dictionary<CharacterType, string>
        {
            {CharacterType.HIRA, "hira"}, {CharacterType.ZEN_KATA, "zenkana"}, {CharacterType.HAN_KATA, "hankana"},
            {CharacterType.ZEN_EI, "zenei"}, {CharacterType.HAN_EI, "hanei"}, {CharacterType.ZEN_SU, "zensu"}, {CharacterType.HAN_SU, "hansu"},
        };

        private ImeAssistControl ime;
        private readonly Dictionary<string, BitmapImage> guideImages = new Dictionary<string, BitmapImage>();

        // Position and size of the key the guide is shown for
        private Point keyOrigin;
        private Size keySize;

        public FlickControl()
        {
            InitializeComponent();
        }

        public void SetImeRef(ImeAssistControl _ime)
        {
            this.ime = _ime;
        }

        /// <summary>
        /// Shows the guide around the ten-key key at place (0-11). focus picks the key's
        /// alternate guide (T10 while editing).
        /// </summary>
        public void Show(int place, FLICK_TYPE type, bool focus)
        {
            Button key = ime.tenkeyControl.FindName("T" + (place + 1) + "Button") as Button;
            string guide;
            if (type == FLICK_TYPE.CHAR)
            {
                string folder;
                if (!GUIDE_FOLDER.TryGetValue(ime.im.charType, out folder))
                {
                    folder = "hira";
                }
                guide = "tenkey\\" + folder + "\\T" + (place + 1).ToString("00") + (focus ? "_04.png" : "_02.png");
            }
            else
            {
                guide = GetSystemGuide(type);
            }
            ShowGuide(key, guide);
        }

        public void SetHighlight(DIRECTION direction)
        {
            int index = (int)direction;
            Canvas.SetLeft(HighlightBorder, keyOrigin.X + CELL_COLUMN[index] * keySize.Width);
            Canvas.SetTop(HighlightBorder, keyOrigin.Y + CELL_ROW[index] * keySize.Height);
        }

        public void Hide()
        {
            // Hidden, not Collapsed: the overlay keeps its layout, so key positions translate
            // into it on the next Show.
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Direction of a point given relative to a key of width x height. Inside the key is
        /// the centre; outside, the nearest of the directions the key has: the first divNum
        /// entries of centre, left, up, right, down. The result is always below divNum
        /// (or CENTER).
        /// </summary>
        public static DIRECTION GetFlickDirection(double x, double y, double width, double height, int divNum)
        {
            if (divNum <= 1 || (0 <= x && x <= width && 0 <= y && y <= height))
            {
                return DIRECTION.CENTER;
            }
            // Offsets in key sizes, so leaving the key through an edge gives that edge's side
            double dx = (x - width / 2) / width;
            double dy = (height / 2 - y) / height;
            double angle = Math.Atan2(dy, dx) * 180.0 / Math.PI;

            DIRECTION[] directions = { DIRECTION.RIGHT, DIRECTION.TOP, DIRECTION.LEFT, DIRECTION.BOTTOM };
            double[] angles = { 0.0, 90.0, 180.0, 270.0 };
            DIRECTION result = DIRECTION.CENTER;
            double best = double.MaxValue;
            for (int i = 0; i < directions.Length; i++)
            {
                if ((int)directions[i] >= divNum)
                {
                    continue;
                }
                double diff = Math.Abs(angle - angles[i]) % 360.0;
                diff = Math.Min(diff, 360.0 - diff);
                if (diff < best)
                {
                    best = diff;
                    result = directions[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the menu of the character-type or keyboard key.
        /// </summary>
        public void SystemFlickMouseDownSub(FLICK_TYPE type)
        {
            if (type == FLICK_TYPE.CHAR)
            {
                return;
            }
            ShowGuide(GetSystemKey(type), GetSystemGuide(type));
        }

        /// <summary>
        /// Follows the pointer over the open menu and returns the direction it points to.
        /// </summary>
        public DIRECTION SystemFlickMouseMoveSub(DIRECTION current, double x, double y, double width, double height)
        {
            if (this.Visibility != Visibility.Visible)
            {
                return current;
            }
            DIRECTION direction = GetFlickDirection(x, y, width, height, TYPE_FLICK.Length);
            SetHighlight(direction);
            return direction;
        }

        /// <summary>
        /// Closes the menu; a flick picks the character type or keyboard of its direction.
        /// </summary>
        public void SystemFlickMouseUpSub(FLICK_TYPE type, DIRECTION direction)
        {
            Hide();
            if (direction == DIRECTION.CENTER)
            {
                return;
            }
            if (type == FLICK_TYPE.TYPE)
            {
                ime.im.ChangeCharType(TYPE_FLICK[(int)direction]);
            }
            else if (type == FLICK_TYPE.KEY)
            {
                ime.im.ChangeKeyType(KEY_FLICK[(int)direction]);
            }
        }

        /// <summary>
        /// A tap (no flick): the character-type key steps to the next type, the keyboard key
        /// toggles ten-key and QWERTY. A flick was already handled on release.
        /// </summary>
        public void SystemFlickClickSub(FLICK_TYPE type, DIRECTION direction)
        {
            if (direction != DIRECTION.CENTER)
            {
                return;
            }
            if (type == FLICK_TYPE.TYPE)
            {
                int index = Array.IndexOf(TYPE_TOGGLE, ime.im.charType);
                ime.im.ChangeCharType(TYPE_TOGGLE[(index + 1) % TYPE_TOGGLE.Length]);
            }
            else if (type == FLICK_TYPE.KEY)
            {
                ime.im.ChangeKeyType(ime.im.keyType == KeyType.QWERTY ? KeyType.TENKEY : KeyType.QWERTY);
            }
        }

        // The pad key that opens the menu: S3/S4 on the ten-key pad, S4/S3 on the QWERTY pad
        private FrameworkElement GetSystemKey(FLICK_TYPE type)
        {
            if (ime.im.keyType == KeyType.QWERTY)
            {
                return (type == FLICK_TYPE.TYPE) ? ime.qwertyInputControl.S4Button : ime.qwertyInputControl.S3Button;
            }
            return (type == FLICK_TYPE.TYPE) ? ime.tenkeyControl.S3Button : ime.tenkeyControl.S4Button;
        }

        private string GetSystemGuide(FLICK_TYPE type)
        {
            return (type == FLICK_TYPE.TYPE) ? "tenkey\\sys\\S03_02.png" : "tenkey\\sys\\S04_02.png";
        }

        private void ShowGuide(FrameworkElement key, string guide)
        {
            if (key == null)
            {
                return;
            }
            this.Visibility = Visibility.Visible;
            keyOrigin = key.TranslatePoint(new Point(0, 0), FlickCanvas);
            keySize = new Size(key.ActualWidth, key.ActualHeight);

            BitmapImage image;
            if (!guideImages.TryGetValue(guide, out image))
            {
                image = new BitmapImage(new Uri(ASSET_PATH + guide));
                guideImages[guide] = image;
            }
            GuideImage.Source = image;
            GuideImage.Width = keySize.Width * 3;
            GuideImage.Height = keySize.Height * 3;
            Canvas.SetLeft(GuideImage, keyOrigin.X - keySize.Width);
            Canvas.SetTop(GuideImage, keyOrigin.Y - keySize.Height);
            HighlightBorder.Width = keySize.Width;
            HighlightBorder.Height = keySize.Height;
            SetHighlight(DIRECTION.CENTER);
        }
    }
}
