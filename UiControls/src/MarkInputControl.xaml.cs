/*
 * Runs a paged on-screen pad of symbol keys, built on two fixed lists of marks: 51 half-width and
 * 389 full-width. Each mark pairs the text to type with a key image and a larger popup image, and
 * the pad shows thirty of them at a time on keys that Init builds once. Layout, the full/half
 * toggle and the page buttons only change which list and page ShowPage paints onto those same
 * thirty keys. Pressing a key shows its popup through the ImeAssistControl passed to SetImeRef,
 * and a click, or a touch released on the key, sends the mark's text to ime.im.RequestInput.
 * touchId and prevTouchButton track the one finger being followed, with touchId equal to 1 meaning
 * no finger, and the mouse handlers stand aside while a finger is held; SetImeRef must come before
 * Layout or any key press, since those paths read ime.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace UiControls
{
    /// <summary>
    /// MarkInputConrol.xaml の相互作用ロジック
    /// </summary>
    public partial class MarkInputControl : UserControl
    {
        // Touch ID
        private int touchId = 1;

        // 半角記号リスト
        private List<Mark> MARK_HAN = new List<Mark>()
        {
            new Mark(" ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_01_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_01.png"))),
            new Mark("!", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_02_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_02.png"))),
            new Mark("\"", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_03_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_03.png"))),
            new Mark("#", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_04_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_04.png"))),
            new Mark("$", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_05_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_05.png"))),
            new Mark("%", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_06_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_06.png"))),
            new Mark("&", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_07_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_07.png"))),
            new Mark("'", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_08_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_08.png"))),
            new Mark("(", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_09_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_09.png"))),
            new Mark(")", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_10_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_10.png"))),
            new Mark("*", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_11_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_11.png"))),
            new Mark("+", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_12_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_12.png"))),
            new Mark(",", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_13_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_13.png"))),
            new Mark("-", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_14_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_14_02.png"))),
            new Mark(".", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_15_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_15.png"))),
            new Mark("/", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_16_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_16.png"))),
            new Mark(":", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_17_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_17.png"))),
            new Mark(";", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_18_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_18.png"))),
            new Mark("<", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_19_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_19.png"))),
            new Mark("=", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_20_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_20.png"))),
            new Mark(">", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_21_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_21.png"))),
            new Mark("?", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_22_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_22.png"))),
            new Mark("@", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_23_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_23.png"))),
            new Mark("[", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_24_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_24.png"))),
            new Mark("\\", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_25_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_25.png"))),
            new Mark("]", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_26_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_26.png"))),
            new Mark("^", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_27_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_27.png"))),
            new Mark("_", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_28_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_28.png"))),
            new Mark("`", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_29_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_29.png"))),
            new Mark("{", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_30_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_30.png"))),
            new Mark("|", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_31_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_31.png"))),
            new Mark("}", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_32_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_32.png"))),
            new Mark("~", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_33_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_33.png"))),
            new Mark("｡", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_34_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_34.png"))),
            new Mark("｢", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_35_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_35.png"))),
            new Mark("｣", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_36_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_36.png"))),
            new Mark("､", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_37_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_37.png"))),
            new Mark("･", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_38_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_38.png"))),
            new Mark("ｰ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_39_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_39.png"))),
            new Mark("ﾞ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_40_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_40.png"))),
            new Mark("ﾟ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_41_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_41.png"))),
            new Mark("1", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_42_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_42.png"))),
            new Mark("2", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_43_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_43.png"))),
            new Mark("3", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_44_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_44.png"))),
            new Mark("4", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_45_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_45.png"))),
            new Mark("5", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_46_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_46.png"))),
            new Mark("6", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_47_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_47.png"))),
            new Mark("7", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_48_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_48.png"))),
            new Mark("8", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_49_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_49.png"))),
            new Mark("9", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_50_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_50.png"))),
            new Mark("0", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\normal\\halfmark_51_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\hankaku\\popup\\halfmark_51.png")))
        };

        // 全角記号リスト
        private List<Mark> MARK_ZEN = new List<Mark>()
        {
            new Mark("　", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_000_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_000_02.png"))),
            new Mark("、", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_001_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_001_02.png"))),
            new Mark("。", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_002_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_002_02.png"))),
            new Mark("，", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_003_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_003_02.png"))),
            new Mark("．", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_004_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_004_02.png"))),
            new Mark("・", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_005_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_005_02.png"))),
            new Mark("：", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_006_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_006_02.png"))),
            new Mark("；", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_007_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_007_02.png"))),
            new Mark("？", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_008_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_008_02.png"))),
            new Mark("！", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_009_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_009_02.png"))),
            new Mark("゛", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_010_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_010_02.png"))),
            new Mark("゜", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_011_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_011_02.png"))),
            new Mark("´", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_012_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_012_02.png"))),
            new Mark("｀", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_013_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_013_02.png"))),
            new Mark("¨", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_014_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_014_02.png"))),
            new Mark("＾", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_015_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_015_02.png"))),
            new Mark("￣", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_016_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_016_02.png"))),
            new Mark("＿", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_017_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_017_02.png"))),
            new Mark("ヽ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_018_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_018_02.png"))),
            new Mark("ヾ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_019_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_019_02.png"))),
            new Mark("ゝ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_020_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_020_02.png"))),
            new Mark("ゞ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_021_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_021_02.png"))),
            new Mark("〃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_022_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_022_02.png"))),
            new Mark("仝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_023_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_023_02.png"))),
            new Mark("々", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_024_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_024_02.png"))),
            new Mark("〆", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_025_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_025_02.png"))),
            new Mark("〇", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_026_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_026_02.png"))),
            new Mark("ー", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_027_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_027_02.png"))),
            new Mark("―", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_028_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_028_02.png"))),
            new Mark("‐", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_029_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_029_02.png"))),
            new Mark("／", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_030_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_030_02.png"))),
            new Mark("＼", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_031_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_031_02.png"))),
            new Mark("～", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_032_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_032_02.png"))),
            new Mark("∥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_033_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_033_02.png"))),
            new Mark("｜", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_034_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_034_02.png"))),
            new Mark("…", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_035_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_035_02.png"))),
            new Mark("‥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_036_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_036_02.png"))),
            new Mark("‘", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_037_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_037_02.png"))),
            new Mark("’", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_038_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_038_02.png"))),
            new Mark("“", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_039_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_039_02.png"))),
            new Mark("”", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_040_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_040_02.png"))),
            new Mark("（", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_041_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_041_02.png"))),
            new Mark("）", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_042_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_042_02.png"))),
            new Mark("〔", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_043_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_043_02.png"))),
            new Mark("〕", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_044_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_044_02.png"))),
            new Mark("［", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_045_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_045_02.png"))),
            new Mark("］", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_046_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_046_02.png"))),
            new Mark("｛", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_047_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_047_02.png"))),
            new Mark("｝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_048_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_048_02.png"))),
            new Mark("〈", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_049_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_049_02.png"))),
            new Mark("〉", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_050_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_050_02.png"))),
            new Mark("《", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_051_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_051_02.png"))),
            new Mark("》", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_052_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_052_02.png"))),
            new Mark("「", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_053_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_053_02.png"))),
            new Mark("」", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_054_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_054_02.png"))),
            new Mark("『", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_055_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_055_02.png"))),
            new Mark("』", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_056_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_056_02.png"))),
            new Mark("【", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_057_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_057_02.png"))),
            new Mark("】", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_058_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_058_02.png"))),
            new Mark("＋", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_059_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_059_02.png"))),
            new Mark("－", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_060_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_060_02.png"))),
            new Mark("±", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_061_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_061_02.png"))),
            new Mark("×", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_062_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_062_02.png"))),
            new Mark("÷", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_063_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_063_02.png"))),
            new Mark("＝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_064_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_064_02.png"))),
            new Mark("≠", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_065_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_065_02.png"))),
            new Mark("＜", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_066_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_066_02.png"))),
            new Mark("＞", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_067_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_067_02.png"))),
            new Mark("≦", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_068_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_068_02.png"))),
            new Mark("≧", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_069_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_069_02.png"))),
            new Mark("∞", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_070_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_070_02.png"))),
            new Mark("∴", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_071_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_071_02.png"))),
            new Mark("♂", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_072_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_072_02.png"))),
            new Mark("♀", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_073_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_073_02.png"))),
            new Mark("°", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_074_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_074_02.png"))),
            new Mark("′", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_075_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_075_02.png"))),
            new Mark("″", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_076_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_076_02.png"))),
            new Mark("℃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_077_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_077_02.png"))),
            new Mark("￥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_078_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_078_02.png"))),
            new Mark("＄", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_079_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_079_02.png"))),
            new Mark("￠", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_080_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_080_02.png"))),
            new Mark("￡", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_081_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_081_02.png"))),
            new Mark("％", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_082_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_082_02.png"))),
            new Mark("＃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_083_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_083_02.png"))),
            new Mark("＆", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_084_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_084_02.png"))),
            new Mark("＊", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_085_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_085_02.png"))),
            new Mark("＠", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_086_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_086_02.png"))),
            new Mark("§", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_087_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_087_02.png"))),
            new Mark("☆", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_088_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_088_02.png"))),
            new Mark("★", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_089_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_089_02.png"))),
            new Mark("○", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_090_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_090_02.png"))),
            new Mark("●", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_091_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_091_02.png"))),
            new Mark("◎", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_092_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_092_02.png"))),
            new Mark("◇", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_093_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_093_02.png"))),
            new Mark("◆", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_094_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_094_02.png"))),
            new Mark("□", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_095_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_095_02.png"))),
            new Mark("■", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_096_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_096_02.png"))),
            new Mark("△", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_097_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_097_02.png"))),
            new Mark("▲", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_098_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_098_02.png"))),
            new Mark("▽", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_099_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_099_02.png"))),
            new Mark("▼", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_100_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_100_02.png"))),
            new Mark("※", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_101_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_101_02.png"))),
            new Mark("〒", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_102_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_102_02.png"))),
            new Mark("→", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_103_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_103_02.png"))),
            new Mark("←", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_104_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_104_02.png"))),
            new Mark("↑", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_105_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_105_02.png"))),
            new Mark("↓", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_106_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_106_02.png"))),
            new Mark("〓", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_107_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_107_02.png"))),
            new Mark("∈", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_108_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_108_02.png"))),
            new Mark("∋", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_109_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_109_02.png"))),
            new Mark("⊆", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_110_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_110_02.png"))),
            new Mark("⊇", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_111_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_111_02.png"))),
            new Mark("⊂", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_112_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_112_02.png"))),
            new Mark("⊃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_113_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_113_02.png"))),
            new Mark("∪", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_114_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_114_02.png"))),
            new Mark("∩", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_115_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_115_02.png"))),
            new Mark("∧", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_116_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_116_02.png"))),
            new Mark("∨", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_117_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_117_02.png"))),
            new Mark("￢", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_118_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_118_02.png"))),
            new Mark("⇒", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_119_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_119_02.png"))),
            new Mark("⇔", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_120_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_120_02.png"))),
            new Mark("∀", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_121_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_121_02.png"))),
            new Mark("∃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_122_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_122_02.png"))),
            new Mark("∠", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_123_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_123_02.png"))),
            new Mark("⊥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_124_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_124_02.png"))),
            new Mark("⌒", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_125_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_125_02.png"))),
            new Mark("∂", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_126_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_126_02.png"))),
            new Mark("∇", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_127_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_127_02.png"))),
            new Mark("≡", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_128_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_128_02.png"))),
            new Mark("≒", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_129_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_129_02.png"))),
            new Mark("≪", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_130_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_130_02.png"))),
            new Mark("≫", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_131_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_131_02.png"))),
            new Mark("√", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_132_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_132_02.png"))),
            new Mark("∽", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_133_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_133_02.png"))),
            new Mark("∝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_134_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_134_02.png"))),
            new Mark("∵", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_135_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_135_02.png"))),
            new Mark("∫", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_136_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_136_02.png"))),
            new Mark("∬", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_137_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_137_02.png"))),
            new Mark("Å", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_138_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_138_02.png"))),
            new Mark("‰", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_139_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_139_02.png"))),
            new Mark("♯", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_140_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_140_02.png"))),
            new Mark("♭", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_141_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_141_02.png"))),
            new Mark("♪", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_142_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_142_02.png"))),
            new Mark("†", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_143_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_143_02.png"))),
            new Mark("‡", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_144_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_144_02.png"))),
            new Mark("¶", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_145_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_145_02.png"))),
            new Mark("◯", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_146_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_146_02.png"))),
            new Mark("ゎ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_147_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_147_02.png"))),
            new Mark("ゐ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_148_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_148_02.png"))),
            new Mark("ゑ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_149_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_149_02.png"))),
            new Mark("ヮ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_150_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_150_02.png"))),
            new Mark("ヰ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_151_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_151_02.png"))),
            new Mark("ヱ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_152_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_152_02.png"))),
            new Mark("ヴ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_153_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_153_02.png"))),
            new Mark("ヵ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_154_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_154_02.png"))),
            new Mark("ヶ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_155_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_155_02.png"))),
            new Mark("Α", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_156_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_156_02.png"))),
            new Mark("Β", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_157_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_157_02.png"))),
            new Mark("Γ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_158_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_158_02.png"))),
            new Mark("Δ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_159_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_159_02.png"))),
            new Mark("Ε", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_160_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_160_02.png"))),
            new Mark("Ζ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_161_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_161_02.png"))),
            new Mark("Η", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_162_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_162_02.png"))),
            new Mark("Θ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_163_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_163_02.png"))),
            new Mark("Ι", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_164_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_164_02.png"))),
            new Mark("Κ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_165_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_165_02.png"))),
            new Mark("Λ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_166_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_166_02.png"))),
            new Mark("Μ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_167_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_167_02.png"))),
            new Mark("Ν", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_168_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_168_02.png"))),
            new Mark("Ξ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_169_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_169_02.png"))),
            new Mark("Ο", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_170_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_170_02.png"))),
            new Mark("Π", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_171_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_171_02.png"))),
            new Mark("Ρ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_172_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_172_02.png"))),
            new Mark("Σ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_173_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_173_02.png"))),
            new Mark("Τ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_174_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_174_02.png"))),
            new Mark("Υ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_175_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_175_02.png"))),
            new Mark("Φ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_176_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_176_02.png"))),
            new Mark("Χ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_177_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_177_02.png"))),
            new Mark("Ψ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_178_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_178_02.png"))),
            new Mark("Ω", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_179_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_179_02.png"))),
            new Mark("α", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_180_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_180_02.png"))),
            new Mark("β", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_181_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_181_02.png"))),
            new Mark("γ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_182_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_182_02.png"))),
            new Mark("δ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_183_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_183_02.png"))),
            new Mark("ε", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_184_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_184_02.png"))),
            new Mark("ζ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_185_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_185_02.png"))),
            new Mark("η", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_186_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_186_02.png"))),
            new Mark("θ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_187_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_187_02.png"))),
            new Mark("ι", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_188_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_188_02.png"))),
            new Mark("κ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_189_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_189_02.png"))),
            new Mark("λ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_190_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_190_02.png"))),
            new Mark("μ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_191_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_191_02.png"))),
            new Mark("ν", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_192_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_192_02.png"))),
            new Mark("ξ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_193_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_193_02.png"))),
            new Mark("ο", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_194_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_194_02.png"))),
            new Mark("π", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_195_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_195_02.png"))),
            new Mark("ρ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_196_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_196_02.png"))),
            new Mark("σ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_197_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_197_02.png"))),
            new Mark("τ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_198_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_198_02.png"))),
            new Mark("υ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_199_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_199_02.png"))),
            new Mark("φ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_200_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_200_02.png"))),
            new Mark("χ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_201_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_201_02.png"))),
            new Mark("ψ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_202_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_202_02.png"))),
            new Mark("ω", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_203_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_203_02.png"))),
            new Mark("А", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_204_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_204_02.png"))),
            new Mark("Б", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_205_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_205_02.png"))),
            new Mark("В", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_206_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_206_02.png"))),
            new Mark("Г", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_207_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_207_02.png"))),
            new Mark("Д", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_208_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_208_02.png"))),
            new Mark("Е", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_209_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_209_02.png"))),
            new Mark("Ё", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_210_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_210_02.png"))),
            new Mark("Ж", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_211_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_211_02.png"))),
            new Mark("З", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_212_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_212_02.png"))),
            new Mark("И", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_213_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_213_02.png"))),
            new Mark("Й", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_214_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_214_02.png"))),
            new Mark("К", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_215_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_215_02.png"))),
            new Mark("Л", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_216_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_216_02.png"))),
            new Mark("М", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_217_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_217_02.png"))),
            new Mark("Н", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_218_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_218_02.png"))),
            new Mark("О", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_219_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_219_02.png"))),
            new Mark("П", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_220_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_220_02.png"))),
            new Mark("Р", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_221_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_221_02.png"))),
            new Mark("С", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_222_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_222_02.png"))),
            new Mark("Т", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_223_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_223_02.png"))),
            new Mark("У", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_224_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_224_02.png"))),
            new Mark("Ф", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_225_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_225_02.png"))),
            new Mark("Х", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_226_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_226_02.png"))),
            new Mark("Ц", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_227_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_227_02.png"))),
            new Mark("Ч", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_228_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_228_02.png"))),
            new Mark("Ш", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_229_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_229_02.png"))),
            new Mark("Щ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_230_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_230_02.png"))),
            new Mark("Ъ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_231_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_231_02.png"))),
            new Mark("Ы", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_232_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_232_02.png"))),
            new Mark("Ь", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_233_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_233_02.png"))),
            new Mark("Э", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_234_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_234_02.png"))),
            new Mark("Ю", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_235_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_235_02.png"))),
            new Mark("Я", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_236_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_236_02.png"))),
            new Mark("а", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_237_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_237_02.png"))),
            new Mark("б", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_238_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_238_02.png"))),
            new Mark("в", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_239_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_239_02.png"))),
            new Mark("г", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_240_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_240_02.png"))),
            new Mark("д", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_241_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_241_02.png"))),
            new Mark("е", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_242_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_242_02.png"))),
            new Mark("ё", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_243_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_243_02.png"))),
            new Mark("ж", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_244_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_244_02.png"))),
            new Mark("з", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_245_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_245_02.png"))),
            new Mark("и", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_246_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_246_02.png"))),
            new Mark("й", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_247_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_247_02.png"))),
            new Mark("к", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_248_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_248_02.png"))),
            new Mark("л", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_249_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_249_02.png"))),
            new Mark("м", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_250_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_250_02.png"))),
            new Mark("н", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_251_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_251_02.png"))),
            new Mark("о", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_252_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_252_02.png"))),
            new Mark("п", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_253_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_253_02.png"))),
            new Mark("р", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_254_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_254_02.png"))),
            new Mark("с", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_255_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_255_02.png"))),
            new Mark("т", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_256_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_256_02.png"))),
            new Mark("у", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_257_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_257_02.png"))),
            new Mark("ф", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_258_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_258_02.png"))),
            new Mark("х", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_259_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_259_02.png"))),
            new Mark("ц", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_260_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_260_02.png"))),
            new Mark("ч", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_261_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_261_02.png"))),
            new Mark("ш", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_262_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_262_02.png"))),
            new Mark("щ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_263_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_263_02.png"))),
            new Mark("ъ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_264_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_264_02.png"))),
            new Mark("ы", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_265_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_265_02.png"))),
            new Mark("ь", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_266_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_266_02.png"))),
            new Mark("э", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_267_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_267_02.png"))),
            new Mark("ю", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_268_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_268_02.png"))),
            new Mark("я", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_269_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_269_02.png"))),
            new Mark("─", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_270_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_270_02.png"))),
            new Mark("│", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_271_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_271_02.png"))),
            new Mark("┌", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_272_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_272_02.png"))),
            new Mark("┐", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_273_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_273_02.png"))),
            new Mark("┘", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_274_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_274_02.png"))),
            new Mark("└", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_275_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_275_02.png"))),
            new Mark("├", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_276_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_276_02.png"))),
            new Mark("┬", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_277_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_277_02.png"))),
            new Mark("┤", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_278_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_278_02.png"))),
            new Mark("┴", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_279_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_279_02.png"))),
            new Mark("┼", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_280_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_280_02.png"))),
            new Mark("━", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_281_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_281_02.png"))),
            new Mark("┃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_282_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_282_02.png"))),
            new Mark("┏", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_283_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_283_02.png"))),
            new Mark("┓", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_284_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_284_02.png"))),
            new Mark("┛", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_285_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_285_02.png"))),
            new Mark("┗", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_286_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_286_02.png"))),
            new Mark("┣", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_287_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_287_02.png"))),
            new Mark("┳", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_288_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_288_02.png"))),
            new Mark("┫", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_289_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_289_02.png"))),
            new Mark("┻", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_290_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_290_02.png"))),
            new Mark("╋", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_291_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_291_02.png"))),
            new Mark("┠", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_292_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_292_02.png"))),
            new Mark("┯", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_293_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_293_02.png"))),
            new Mark("┨", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_294_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_294_02.png"))),
            new Mark("┷", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_295_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_295_02.png"))),
            new Mark("┿", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_296_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_296_02.png"))),
            new Mark("┝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_297_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_297_02.png"))),
            new Mark("┰", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_298_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_298_02.png"))),
            new Mark("┥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_299_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_299_02.png"))),
            new Mark("┸", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_300_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_300_02.png"))),
            new Mark("╂", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_301_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_301_02.png"))),
            new Mark("①", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_302_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_302_02.png"))),
            new Mark("②", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_303_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_303_02.png"))),
            new Mark("③", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_304_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_304_02.png"))),
            new Mark("④", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_305_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_305_02.png"))),
            new Mark("⑤", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_306_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_306_02.png"))),
            new Mark("⑥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_307_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_307_02.png"))),
            new Mark("⑦", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_308_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_308_02.png"))),
            new Mark("⑧", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_309_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_309_02.png"))),
            new Mark("⑨", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_310_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_310_02.png"))),
            new Mark("⑩", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_311_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_311_02.png"))),
            new Mark("⑪", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_312_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_312_02.png"))),
            new Mark("⑫", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_313_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_313_02.png"))),
            new Mark("⑬", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_314_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_314_02.png"))),
            new Mark("⑭", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_315_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_315_02.png"))),
            new Mark("⑮", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_316_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_316_02.png"))),
            new Mark("⑯", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_317_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_317_02.png"))),
            new Mark("⑰", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_318_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_318_02.png"))),
            new Mark("⑱", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_319_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_319_02.png"))),
            new Mark("⑲", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_320_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_320_02.png"))),
            new Mark("⑳", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_321_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_321_02.png"))),
            new Mark("Ⅰ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_322_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_322_02.png"))),
            new Mark("Ⅱ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_323_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_323_02.png"))),
            new Mark("Ⅲ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_324_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_324_02.png"))),
            new Mark("Ⅳ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_325_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_325_02.png"))),
            new Mark("Ⅴ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_326_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_326_02.png"))),
            new Mark("Ⅵ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_327_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_327_02.png"))),
            new Mark("Ⅶ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_328_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_328_02.png"))),
            new Mark("Ⅷ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_329_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_329_02.png"))),
            new Mark("Ⅸ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_330_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_330_02.png"))),
            new Mark("Ⅹ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_331_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_331_02.png"))),
            new Mark("㍉", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_332_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_332_02.png"))),
            new Mark("㌔", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_333_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_333_02.png"))),
            new Mark("㌢", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_334_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_334_02.png"))),
            new Mark("㍍", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_335_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_335_02.png"))),
            new Mark("㌘", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_336_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_336_02.png"))),
            new Mark("㌧", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_337_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_337_02.png"))),
            new Mark("㌃", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_338_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_338_02.png"))),
            new Mark("㌶", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_339_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_339_02.png"))),
            new Mark("㍑", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_340_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_340_02.png"))),
            new Mark("㍗", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_341_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_341_02.png"))),
            new Mark("㌍", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_342_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_342_02.png"))),
            new Mark("㌦", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_343_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_343_02.png"))),
            new Mark("㌣", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_344_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_344_02.png"))),
            new Mark("㌫", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_345_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_345_02.png"))),
            new Mark("㍊", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_346_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_346_02.png"))),
            new Mark("㌻", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_347_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_347_02.png"))),
            new Mark("㎜", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_348_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_348_02.png"))),
            new Mark("㎝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_349_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_349_02.png"))),
            new Mark("㎞", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_350_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_350_02.png"))),
            new Mark("㎎", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_351_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_351_02.png"))),
            new Mark("㎏", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_352_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_352_02.png"))),
            new Mark("㏄", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_353_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_353_02.png"))),
            new Mark("㎡", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_354_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_354_02.png"))),
            new Mark("㍻", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_355_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_355_02.png"))),
            new Mark("〝", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_357_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_357_02.png"))),
            new Mark("〟", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_356_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_356_02.png"))),
            new Mark("№", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_358_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_358_02.png"))),
            new Mark("㏍", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_359_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_359_02.png"))),
            new Mark("℡", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_360_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_360_02.png"))),
            new Mark("㊤", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_361_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_361_02.png"))),
            new Mark("㊥", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_362_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_362_02.png"))),
            new Mark("㊦", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_363_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_363_02.png"))),
            new Mark("㊧", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_364_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_364_02.png"))),
            new Mark("㊨", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_365_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_365_02.png"))),
            new Mark("㈱", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_366_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_366_02.png"))),
            new Mark("㈲", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_367_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_367_02.png"))),
            new Mark("㈹", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_368_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_368_02.png"))),
            new Mark("㍾", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_369_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_369_02.png"))),
            new Mark("㍽", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_370_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_370_02.png"))),
            new Mark("㍼", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_371_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_371_02.png"))),
            new Mark("∮", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_372_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_372_02.png"))),
            new Mark("∑", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_373_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_373_02.png"))),
            new Mark("∟", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_374_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_374_02.png"))),
            new Mark("⊿", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_375_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_375_02.png"))),
            new Mark("ⅰ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_376_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_376_02.png"))),
            new Mark("ⅱ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_377_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_377_02.png"))),
            new Mark("ⅲ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_378_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_378_02.png"))),
            new Mark("ⅳ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_379_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_379_02.png"))),
            new Mark("ⅴ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_380_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_380_02.png"))),
            new Mark("ⅵ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_381_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_381_02.png"))),
            new Mark("ⅶ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_382_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_382_02.png"))),
            new Mark("ⅷ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_383_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_383_02.png"))),
            new Mark("ⅸ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_384_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_384_02.png"))),
            new Mark("ⅹ", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_385_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_385_02.png"))),
            new Mark("￤", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_386_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_386_02.png"))),
            new Mark("＇", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_387_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_387_02.png"))),
            new Mark("＂", new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\normal\\emmark_388_01.png")), new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/mark\\zenkaku\\popup\\emmark_388_02.png")))
        };

        // 自位置-ウインドウハンドル
        private IntPtr myselfWindow = IntPtr.Zero;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MarkInputControl()
        {
            // By the time this body runs, every field initializer above has already run. MARK_HAN
            // holds 51 entries and MARK_ZEN holds 389, and each entry builds two BitmapImage
            // objects (normal and popup), so one control instance creates 2 × (51 + 389) = 880
            // BitmapImage objects before InitializeComponent starts. If any of those initializers
            // throws, this body never runs.
            InitializeComponent();
            // Init runs after InitializeComponent, so it can reach the XAML elements, and after
            // the field initializers, so MARK_HAN, MARK_ZEN, touchId (1) and myselfWindow
            // (IntPtr.Zero) all hold their initial values here.
            this.Init();
        }

        // Keys on one page
        private const int MARK_KEY_COUNT = 30;

        /// <summary>
        /// Set only by SetImeRef and null until then. Init and ShowPage never read it, so the
        /// constructor can paint the first page without it. Layout, BackButton_Click and the
        /// mark-key handlers do dereference it. For example, Mark_Click calls ime.HidePopupKey
        /// before any other check, so a click on a key before SetImeRef has run would throw a
        /// NullReferenceException. The field holds a reference to the caller's control, so calls
        /// made through it reach that same instance.
        /// </summary>
        private ImeAssistControl ime;

        // The list shown (MARK_ZEN or MARK_HAN) and its page
        private List<Mark> markList;
        /// <summary>
        /// Zero-based index of the page on the keys. The guards in PrevButton_Click and
        /// NextButton_Click keep it between 0 and PageCount() - 1, and it is reset to 0 whenever
        /// markList changes. Page p covers list indices p × 30 to p × 30 + 29. With MARK_ZEN's 389
        /// marks the valid pages run from 0 to 12; with MARK_HAN's 51 marks they are only 0 and 1.
        /// </summary>
        private int page = 0;

        // The key a finger holds (touchId is its touch device id)
        private Button prevTouchButton = null;

        /// <summary>
        /// Builds the empty keys of a page; Layout puts the marks on them.
        /// </summary>
        private void Init()
        {
            // The key style is read from this control's own Resources dictionary through the
            // indexer, which does not search parent elements or the application the way
            // FindResource does. The one Style object is shared by all thirty keys, so any change
            // to MarkKeyStyle changes every key alike.
            Style style = (Style)this.Resources["MarkKeyStyle"];
            // Exactly MARK_KEY_COUNT keys are added here, once per control. ShowPage later reads
            // MarkGrid.Children[0] to [29] by position and casts each one to Button. The grid
            // therefore has to hold these keys in its first thirty slots. Keys added by a second
            // run of Init would sit at slots 30 to 59 and would never be painted.
            for (int i = 0; i < MARK_KEY_COUNT; i++)
            {
                // Each key is a new Button that keeps no mark of its own between pages. ShowPage
                // rewrites its Tag, its image source and its enabled state every time a page is
                // shown, so the key is only a slot that displays whatever list entry falls on it.
                Button button = new Button();
                // All keys share the same style instance, so they look and size alike apart from
                // the picture that ShowPage puts in them.
                button.Style = style;
                // Each key gets one Image as its content. The Image is created here and never
                // replaced; ShowPage only swaps its Source, which is why ShowPage can cast
                // button.Content straight to Image. Stretch.Fill makes the picture fill the key's
                // whole area at any key size, without keeping the bitmap's aspect ratio.
                button.Content = new Image() { Stretch = System.Windows.Media.Stretch.Fill };
                // Children are appended in order, so the key added on pass i sits at Children[i]
                // and shows list entry page × 30 + i. Where that key appears on screen is decided
                // by MarkGrid's own layout of its children.
                MarkGrid.Children.Add(button);
            }
            // The pad starts on the full-width list. Layout later chooses the list from the
            // current character type, so this choice holds only until the first Layout call.
            markList = MARK_ZEN;
            // Painting at page 0 here fills the keys before the control is first shown. ShowPage
            // does not touch ime, so it can run even though SetImeRef has not been called yet.
            // With 389 full-width marks, the page text starts as 1/13, Prev starts disabled and
            // Next starts enabled.
            ShowPage();
        }

        /// <summary>
        /// Stores the ImeAssistControl that the key handlers use for the popup and for input. The
        /// reference is kept as given, and a later call simply replaces it. Until the first call
        /// the field is null, and Layout, BackButton_Click and the mark-key handlers need it to be
        /// set.
        /// </summary>
        public void SetImeRef(ImeAssistControl _ime)
        {
            // Only the reference is stored; nothing is repainted and no tracking state changes
            // here.
            ime = _ime;
        }

        /// <summary>
        /// Shows the first page of the marks that fit the character type: half-width marks for the
        /// half-width types, full-width ones otherwise.
        /// </summary>
        public void Layout()
        {
            // The height depends only on the orientation flag read from PageManager.Instance at
            // the moment Layout runs. A later change of orientation leaves the height alone until
            // Layout is called again.
            if (PageManager.Instance.IsLandscapeLayout)
            {
                // In landscape the pad is 728 units tall, 41 more than in portrait. WPF measures
                // in device-independent units of 1/96 inch each, so the height is not given in
                // physical screen pixels.
                this.Height = 728.0;
            }
            else
            {
                // The portrait height is a fixed value, like the landscape one; neither is
                // computed from the window or the screen.
                this.Height = 687.0;
            }

            // The list follows the current character type each time Layout runs, so a list picked
            // with ZenHanButton lasts only until the next Layout. When IsZen returns true, the 389
            // full-width marks are shown; otherwise the 51 half-width ones are.
            markList = ime.im.IsZen() ? MARK_ZEN : MARK_HAN;
            // The page goes back to the first page because the lists differ in length. A page
            // number valid for MARK_ZEN, up to 12, would index past the end of MARK_HAN, which has
            // only pages 0 and 1. ShowPage does not fail past the end, but it would show a blank
            // page with a page text such as 13/2.
            page = 0;
            // Repaints the thirty keys, the page text and the enabled state of both page buttons
            // for the list and page just chosen.
            ShowPage();
        }

        /// <summary>
        /// Drops a press still under way: its release types nothing.
        /// </summary>
        public void Reset()
        {
            // Only a held finger leaves prevTouchButton set. With no finger down there is no
            // capture to release, and only touchId is set back.
            if (prevTouchButton != null)
            {
                // Dropping every touch capture on the held key means that the finger's later
                // release is no longer routed to this key by capture. Because touchId is also set
                // back to 1 below, any TouchUp that does still arrive for that finger carries an
                // id that no longer matches, and Mark_TouchUp returns before typing anything.
                prevTouchButton.ReleaseAllTouchCaptures();
                // Clearing the key here keeps the rule that prevTouchButton is set exactly while
                // touchId is not 1. Mark_TouchDown sets both, and Mark_TouchUp and Reset clear
                // both.
                prevTouchButton = null;
            }
            // touchId goes back to 1 even when no key was held. That turns the mouse path in
            // Mark_Click, Mark_MouseDown, Mark_MouseUp and Mark_MouseLeave back on, and it lets
            // the next finger be tracked by Mark_TouchDown.
            touchId = 1;
        }

        /// <summary>
        /// Returns the number of pages for the list shown now, counting a final partly filled page
        /// as a whole page.
        /// </summary>
        private int PageCount()
        {
            // This is integer ceiling division: adding 29 before dividing by 30 rounds any partial
            // page up. For MARK_ZEN, (389 + 29) / 30 = 418 / 30 = 13 pages, and the last page
            // holds 389 − 360 = 29 marks. For MARK_HAN, (51 + 29) / 30 = 80 / 30 = 2 pages, and
            // the second page holds 21 marks. An empty list would give (0 + 29) / 30 = 0 pages.
            return (markList.Count + MARK_KEY_COUNT - 1) / MARK_KEY_COUNT;
        }

        // Puts the marks of the page on the keys; keys past the end of the list stay empty.
        private void ShowPage()
        {
            // Every one of the thirty keys is rewritten on each call. No key keeps the mark, image
            // or enabled state of an earlier page or of the other list.
            for (int i = 0; i < MARK_KEY_COUNT; i++)
            {
                // The cast relies on Init having put Buttons in the first thirty children of
                // MarkGrid, in the same order as their key numbers.
                Button button = (Button)MarkGrid.Children[i];
                // Maps key i on page p to list index p × 30 + i. For example, key 4 on page 2
                // shows entry 64, and key 0 on page 12 shows entry 360.
                int index = page * MARK_KEY_COUNT + i;
                // A key past the end of the list gets null. On MARK_HAN's second page, keys 0 to
                // 20 get entries 30 to 50 and keys 21 to 29 get null. On MARK_ZEN's last page,
                // only key 29 gets null, because its index is 389, which equals the count.
                Mark mark = (index < markList.Count) ? markList[index] : null;
                button.Tag = mark;
                ((Image)button.Content).Source = (mark != null) ? mark.normal : null;
                // A key without a mark is disabled as well as blank. Its Tag is also null, so
                // InputMark and ShowPreview return early if such a key is ever reached despite
                // being disabled.
                button.IsEnabled = (mark != null);
            }
            // Shows the page number counted from one, over the page count: for example 1/13 on the
            // first full-width page, or 2/2 on the last half-width page.
            PageText.Text = (page + 1) + "/" + PageCount();
            // Prev is enabled on every page except the first, which matches the guard in
            // PrevButton_Click.
            PrevButton.IsEnabled = (page > 0);
            // Next is enabled on every page except the last. On full-width page 12, the test 12 <
            // 13 − 1 is false and Next is disabled; on half-width page 0, the test 0 < 1 is true
            // and Next stays enabled.
            NextButton.IsEnabled = (page < PageCount() - 1);
        }

        // Types the key's mark like the other pads type a character.
        private void InputMark(Button button)
        {
            // The mark comes from the key's Tag, set by ShowPage for the page on screen at that
            // moment. The as cast gives null for an empty key instead of throwing.
            Mark mark = button.Tag as Mark;
            // An empty key, that is one past the end of the list, carries a null Tag.
            if (mark == null)
            {
                // Empty keys type nothing and leave the popup alone, since the popup is handled by
                // the callers.
                return;
            }
            // Only the mark's text is sent, exactly as the list holds it: one character in most
            // entries, including the half-width space at the head of MARK_HAN and the full-width
            // space at the head of MARK_ZEN. Every call from this pad passes the same empty string
            // as the second argument.
            ime.im.RequestInput(mark.text, "");
        }

        /// <summary>
        /// Shows the mark's larger popup image for the held key. Mark_MouseDown calls it for a
        /// mouse or pen press and Mark_TouchDown calls it for a finger, and the Click, MouseUp,
        /// MouseLeave and TouchUp paths hide the popup again.
        /// </summary>
        private void ShowPreview(Button button)
        {
            // The mark is read from the Tag the same way as in InputMark, so the preview always
            // matches the mark that a release would type.
            Mark mark = button.Tag as Mark;
            // An empty key has no popup image to show.
            if (mark == null)
            {
                // Nothing is shown for an empty key, and no call is made to ime.
                return;
            }
            // The preview stands above the key, the key's size.
            int w = (int)button.ActualWidth;
            // Both sizes are truncated to whole units by the int cast: a key 79.6 wide and 91.4
            // high gives w = 79 and h = 91. Before the key has been laid out, ActualWidth and
            // ActualHeight are both 0, so the values passed on are 0 as well.
            int h = (int)button.ActualHeight;
            // The values passed are the key itself, an x offset of 0, a y offset of minus the key
            // height, the key's width and height, and the mark's popup bitmap. For a 79 × 91 key
            // that is (0, −91, 79, 91). The popup bitmap is the second image given to each Mark in
            // the lists.
            ime.ShowPopupKey(button, 0, -h, w, h, mark.popup);
        }

        #region Symbol keys

        /// <summary>
        /// Mouse and pen taps; a touch is handled by Mark_TouchDown/Up and raises no Click.
        /// </summary>
        private void Mark_Click(object sender, RoutedEventArgs e)
        {
            // The popup is hidden on every Click, before the touchId check, so a mouse or pen
            // click never leaves a preview up, whether or not it goes on to type.
            ime.HidePopupKey();
            // A Click types only while no finger is tracked. While a finger holds a key, touchId
            // is not 1 and a mouse or pen Click types nothing; the held finger's mark is typed by
            // Mark_TouchUp instead. Touch presses themselves raise no Click, because
            // Mark_TouchDown marks them handled.
            if (this.touchId == 1)
            {
                // sender is the key the Click came from. InputMark returns without typing if that
                // key's Tag is null.
                InputMark((Button)sender);
            }
        }

        /// <summary>
        /// Shows the preview when a mouse or pen press lands on a key.
        /// </summary>
        private void Mark_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Both conditions must hold: no finger is tracked, and the left button is down at the
            // moment of the event. A right-button or middle-button press alone shows no preview.
            if (this.touchId == 1 && e.LeftButton == MouseButtonState.Pressed)
            {
                // The preview stays up until Click, MouseUp or MouseLeave hides it.
                ShowPreview((Button)sender);
            }
        }

        /// <summary>
        /// Hides the preview when a mouse button is released over a key.
        /// </summary>
        private void Mark_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // While a finger is tracked, its preview is left for Mark_TouchUp to hide.
            if (this.touchId == 1)
            {
                // This hides the preview only; typing comes from the Click that a release over the
                // key produces.
                ime.HidePopupKey();
            }
        }

        /// <summary>
        /// Hides the preview when the pointer leaves a key.
        /// </summary>
        private void Mark_MouseLeave(object sender, MouseEventArgs e)
        {
            // While a finger is held, this handler does nothing and leaves the preview in place.
            if (this.touchId == 1)
            {
                // A plain Button raises Click only when the press is released over it. So if the
                // pointer leaves the key, the preview is hidden here and a release elsewhere types
                // nothing, which matches the touch rule in Mark_TouchUp.
                ime.HidePopupKey();
            }
        }

        /// <summary>
        /// Starts tracking one finger on a key: the pad records which finger it is, captures that
        /// finger to the key, and shows the preview.
        /// </summary>
        private void Mark_TouchDown(object sender, TouchEventArgs e)
        {
            // Handled, so the touch is not turned into mouse events and a Click.
            e.Handled = true;
            // One finger at a time.
            if (this.touchId != 1)
            {
                // A second finger that comes down while one is held is ignored. It was already
                // marked handled above, so it produces no mouse events or Click either, and it
                // types nothing.
                return;
            }
            // sender is the key the finger first touched; later moves do not change which key is
            // held.
            Button button = (Button)sender;
            // The finger's device id replaces the sentinel 1. From now on the mouse handlers stand
            // aside, and only a TouchUp carrying this same id is acted on.
            this.touchId = e.TouchDevice.Id;
            // The key is stored so that Mark_TouchUp and Reset can release its capture and so that
            // Mark_TouchUp knows which key to test and type.
            this.prevTouchButton = button;
            // The release reaches the key even when the finger has slid off it.
            button.CaptureTouch(e.TouchDevice);
            // The preview appears as soon as the finger lands, in the same way as Mark_MouseDown
            // does for a mouse press.
            ShowPreview(button);
        }

        /// <summary>
        /// Ends the tracked press: it releases the finger, hides the preview, and types the mark
        /// only if the finger was lifted inside the key.
        /// </summary>
        private void Mark_TouchUp(object sender, TouchEventArgs e)
        {
            // The release is marked handled before the id check, so releases of ignored fingers
            // are not turned into mouse events either.
            e.Handled = true;
            // Only the finger recorded in Mark_TouchDown counts.
            if (e.TouchDevice.Id != this.touchId)
            {
                // Releases of other fingers return here without touching the tracked state. So
                // does a release that follows a call to Reset, because touchId is then 1 and no
                // real device id is compared against a held press.
                return;
            }
            // The held key is taken from the stored field rather than from sender. While the
            // capture is in place, both refer to the same key.
            Button button = this.prevTouchButton;
            // The capture is released before anything else, so the key stops receiving this
            // finger's events.
            button.ReleaseTouchCapture(e.TouchDevice);
            // Both pieces of tracking state are cleared before any typing. If InputMark throws,
            // the pad is still back in the no-finger state.
            this.prevTouchButton = null;
            // With touchId back to 1, the mouse handlers and the next Mark_TouchDown work again.
            this.touchId = 1;
            // The preview is hidden whether or not the mark is typed.
            ime.HidePopupKey();

            // Released on the key: the mark is typed; slid off it: nothing.
            Point point = e.GetTouchPoint(button).Position;
            // GetTouchPoint(button) gives a position relative to the key's top-left corner, so the
            // key covers 0 ≤ X < ActualWidth and 0 ≤ Y < ActualHeight. For a 79 × 91 key, a
            // release at (40, 50) types the mark, while a release at (40, −5) or (79, 50) does
            // not. The capture taken in Mark_TouchDown is what lets this handler see a release
            // that ends outside the key.
            if (point.X >= 0 && point.Y >= 0 && point.X < button.ActualWidth && point.Y < button.ActualHeight)
            {
                // InputMark still returns without typing if the key's Tag is null.
                InputMark(button);
            }
        }

        #endregion

        #region Bottom keys

        /// <summary>
        /// Leaves the symbol pad by asking ime.im to switch to the key type stored in
        /// preKigouKeyType.
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // The pad opened over itself (the panel reopened on it) remembers itself: go to the ten-key pad.
            VmControls.KeyType keyType = ime.im.preKigouKeyType;
            // A stored type other than KIGOU is passed on unchanged.
            if (keyType == VmControls.KeyType.KIGOU)
            {
                // Falling back to TENKEY means this button always switches to a different key type
                // than KIGOU.
                keyType = VmControls.KeyType.TENKEY;
            }
            // ChangeKeyType is the only step taken here. This pad's list, page and touch-tracking
            // state are left as they are, and Reset is not called.
            ime.im.ChangeKeyType(keyType);
        }

        /// <summary>
        /// Switches the pad between the two lists.
        /// </summary>
        private void ZenHanButton_Click(object sender, RoutedEventArgs e)
        {
            // The test compares references. Only MARK_ZEN and MARK_HAN are ever assigned to
            // markList, so it flips full-width to half-width and back. Nothing is sent to ime
            // here, and the next Layout picks the list by character type again.
            markList = (markList == MARK_ZEN) ? MARK_HAN : MARK_ZEN;
            // The page is reset because the two lists have different page counts, 13 and 2.
            // Keeping page 5 from MARK_ZEN would point past the end of MARK_HAN.
            page = 0;
            // Repaints the keys, page text and page buttons for the other list.
            ShowPage();
        }

        /// <summary>
        /// Moves one page back.
        /// </summary>
        private void PrevButton_Click(object sender, RoutedEventArgs e)
        {
            // The guard repeats the rule that disables PrevButton on page 0, so page cannot go
            // below 0 even if the handler is called directly.
            if (page > 0)
            {
                // On page 1 this goes to page 0, after which ShowPage disables Prev.
                page--;
                // Repaints the keys, page text and button states for the new page.
                ShowPage();
            }
        }

        /// <summary>
        /// Moves one page forward.
        /// </summary>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // The guard repeats the rule that disables NextButton on the last page. With MARK_ZEN,
            // page stops at 12; with MARK_HAN, it stops at 1.
            if (page < PageCount() - 1)
            {
                // From full-width page 11 this goes to page 12, which shows entries 360 to 388 on
                // keys 0 to 28 and leaves key 29 empty.
                page++;
                // Repaints the keys for the new page and updates the page text, for example to
                // 13/13, along with the enabled state of both page buttons.
                ShowPage();
            }
        }

        #endregion
    }
}
