/*
 * Shows a text entry of up to 30 characters as a row of pre-built buttons, one character per
 * button, in a horizontally scrolling panel that also holds a cursor image. InputChar inserts text
 * at the cursor, refills the buttons in order, moves the cursor image, widens and scrolls the
 * panel, and colours the last inserted character red. A one-second WinForms timer, sharing
 * highlightIndex with SetHighlight, turns that character back to WhiteSmoke. Tapping or clicking a
 * character button moves the cursor after it. Init, run by the constructor, must run first because
 * it sets up the button collection, button count and cursor image.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Linq;
using Timer = System.Windows.Forms.Timer;

namespace UiControls
{
    public partial class InputControl : System.Windows.Controls.UserControl
    {
        public InputManager im;
        /// <summary>
        /// Live Children collection of panel_input_text, holding both the character buttons and the
        /// cursor image; the order of the buttons is the order of the displayed characters.
        /// </summary>
        private UIElementCollection charButtons;
        private Image cursorImage;

        /// <summary>
        /// Number of Button children counted in Init; no more characters than this can be
        /// displayed.
        /// </summary>
        private int buttonCount;
        public String currentString;
        private int buttonSize; // pixel

        /// <summary>
        /// Insertion point in currentString, which SetCursorPos also uses as the child position of
        /// the cursor image.
        /// </summary>
        private int cursorIndex;
        /// <summary>
        /// Subtracted from highlight indexes and added to the cursor position; Init resets it to 0.
        /// </summary>
        private int cursorViewOffset;

        private bool isTouch;
        private double scrollPos;

        private Timer timer;
        private int highlightIndex;

        private static int MAX_TEXT_LEN = 30;
        private static int MAX_TEXT_LEN_HALF = MAX_TEXT_LEN / 2;

        // ■ IME
        public ImeAssistControl ime { get; set; }

        public InputControl()
        {
            InitializeComponent();

            Init();
        }

        public void Init()
        { 
            isTouch  = false;
            scrollPos = 0;

            currentString = "";
            cursorIndex = 0;
            cursorViewOffset = 0;

            buttonSize = 50;
            // The anonymous object captures buttonSize once for XAML bindings, so a later change
            // to buttonSize does not reach them.
            this.DataContext = new {
                ButtonSize = buttonSize,
            };

            buttonCount = 0;

            charButtons = panel_input_text.Children;
            panel_input_text.Width = panel_input_text.MinWidth;
            foreach (UIElement element in charButtons)
            {
                // Exact type comparison, so subclasses of Button or Image are neither counted nor
                // taken as the cursor.
                if (element.GetType() == typeof(Button))
                {
                    Button btn = element as Button;
                    btn.Visibility = Visibility.Collapsed;
                    btn.Content = "";
                    buttonCount++;
                }
                else if (element.GetType() == typeof(Image))
                {
                    cursorImage = element as Image;
                }
            }
            // With cursorIndex 0 this moves the cursor image to the start of the row, and
            // StopTimer cancels any pending highlight reset.
            SetCursorPos();
            StopTimer();
        }

        /// <summary>
        /// Returns false and changes nothing when str is empty or the result would exceed 30
        /// characters.
        /// </summary>
        public bool InputChar(string str)
        {
            // 入力が空
            if (str.Length == 0)
            {
                return false;
            }

            // すでに最大文字数を超える文字列が入力されている
            if (currentString.Length + str.Length > MAX_TEXT_LEN)
            {
                return false;
            }

            // For example, "AB" with the cursor at 1 and input "X" becomes "AXB" with the cursor
            // at 2.
            currentString = currentString.Insert(cursorIndex, str);
            cursorIndex += str.Length;
            int len = currentString.Length;

            // 入力後のことを考離する

            // 入力後の文字数 > 最大文字数
            if (len > MAX_TEXT_LEN)
            {
                if (cursorIndex < MAX_TEXT_LEN_HALF)
                {
                    currentString = currentString.Substring(0, MAX_TEXT_LEN);
                    len = currentString.Length;
                }
                else
                {
                    cursorViewOffset = cursorIndex - MAX_TEXT_LEN_HALF;
                    len -= cursorViewOffset;
                    cursorIndex = MAX_TEXT_LEN_HALF;

                    if (len < MAX_TEXT_LEN)
                    {
                        currentString = currentString.Substring(cursorViewOffset, len);
                        len = MAX_TEXT_LEN;
                    }
                }
            }

            // 表示文字数 > ボタン数
            if (len > buttonCount)
            {
                // Only buttonCount buttons exist, so characters beyond them are not displayed.
                len = buttonCount;
            }

            int index = 0;
            foreach (UIElement element in charButtons)
            {
                if (element.GetType() == typeof(Button))
                {
                    Button button = element as Button;

                    if (len > 0)
                    {
                        // Every shown button is reset to WhiteSmoke, which clears an earlier red
                        // highlight before the new one is set.
                        button.Foreground = Brushes.WhiteSmoke;
                        button.Visibility = Visibility.Visible;
                        button.Content = currentString.ElementAt(index);
                        len--;
                        index++;
                    }
                    else
                    {
                        button.Visibility = Visibility.Collapsed;
                        button.Content = "";
                    }
                }
            }

            // Cursor and scroll are updated before the highlight; cursorIndex - 1 is the last
            // character just inserted.
            SetCursorPos();
            RecalcScroll();

            SetHighlight(cursorIndex - 1, true);

            return true;
        }

        /// <summary>
        /// Counts only Button children from 0, so an index outside that range colours nothing; with
        /// needTimer, the colour is reset after one second.
        /// </summary>
        public void SetHighlight(int index, bool needTimer)
        {
            if (cursorViewOffset > 0)
            {
                index -= cursorViewOffset;
                if (index < 0 || index > MAX_TEXT_LEN)
                {//文字列が途中で切れるため左はずれの時表示できないのを防ぐ
                    return;
                }
            }
            int i = 0;
            foreach (UIElement element in charButtons)
            {
                if (element.GetType() == typeof(Button))
                {
                    Button button = element as Button;
                    if (i++ == index)
                    {
                        button.Foreground = Brushes.Red;
                        if (needTimer)
                        {
                            SetTimerForHighlight(index);
                        }
                    }
                }
            }
        }

        private void SetCursorPos()
        {
            // The offset is added into cursorIndex itself before the image is reinserted at that
            // child position.
            cursorIndex += cursorViewOffset;

            charButtons = panel_input_text.Children;
            charButtons.Remove(cursorImage);
            charButtons.Insert(cursorIndex, cursorImage);
        }

        /// <summary>
        /// For 10 characters and buttonSize 50, strLen is 12, so the panel is 600 wide and a cursor
        /// at 10 scrolls to 200; under 5 characters the panel is 400 wide and unscrolled.
        /// </summary>
        private void RecalcScroll()
        {
            int curLen = 6;
            int strLen = currentString.Length + 2;

            if (strLen > curLen)
            {
                panel_input_text.Width = strLen * buttonSize;
                scrollPos = (cursorIndex - curLen) * buttonSize;
            }
            else
            {
                panel_input_text.Width = (curLen + 2) * buttonSize;
                scrollPos = 0;
            }

            scroll_input_text.ScrollToHorizontalOffset(scrollPos);
        }

        private void Scroll_TouchDown(object sender, TouchEventArgs e)
        {
            isTouch = true;
            // The offset at touch start lets TouchUp tell a tap from a scroll drag.
            scrollPos = scroll_input_text.HorizontalOffset;
        }

        private void Scroll_TouchUp(object sender, TouchEventArgs e)
        {
            if (isTouch)
            {
                double diff = scroll_input_text.HorizontalOffset - scrollPos;
                // Movement under 5 units counts as a tap and is handled like a click.
                if (Math.Abs(diff) < 5.0)
                {
                    InputText_Click(sender, e);
                }
                isTouch = false;
            }
        }

        private void InputText_Click(object sender, RoutedEventArgs e)
        {
            // The cast requires the handler to be attached to a Button.
            Button btn = (Button)sender;
            int index = 0;
            foreach (UIElement element in charButtons)
            {
                if (element.GetType() == typeof(Button))
                {
                    index++;
                    if (element.Equals(btn))
                    {
                        // The count is one-based, so clicking the third button sets cursorIndex to
                        // 3, placing the cursor after that character.
                        cursorIndex = index;
                        SetCursorPos();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The timer and its Tick handler are created only once; later calls stop and restart it so
        /// the full second starts again.
        /// </summary>
        private void StartTimer()
        {
            if (timer == null)
            {
                timer = new Timer();
                timer.Enabled = true;
                timer.Interval = 1000;
                timer.Tick += new EventHandler(this.TickTime);
            }
            else
            {
                timer.Stop();
            }
            timer.Start();
        }

        private void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// One-shot: the timer is stopped before the stored character is reset.
        /// </summary>
        private void TickTime(object sender, EventArgs e)
        {
            StopTimer();
            ResetHighlight(highlightIndex);
        }

        /// <summary>
        /// A newer highlight replaces the pending index, so the one-second reset applies only to
        /// the latest character.
        /// </summary>
        private void SetTimerForHighlight(int index)
        {
            StopTimer();
            highlightIndex = index;
            StartTimer();
        }

        /// <summary>
        /// Restores WhiteSmoke on the index-th Button child (from 0) and stops at the first match.
        /// </summary>
        public void ResetHighlight(int index)
        {
            int i = 0;
            foreach (UIElement element in charButtons)
            {
                if (element.GetType() == typeof(Button))
                {
                    Button button = element as Button;
                    if (i++ == index)
                    {
                        button.Foreground = Brushes.WhiteSmoke;
                        return;
                    }
                }
            }
        }
    }
}
