/*
 * Holds the lookup data and construction step of a twelve-key on-screen input control. Candidate
 * tables map the button names T1Button to T12Button to ordered string lists, with a click table
 * and a flick table for each mode: hiragana, full- and half-width katakana, full- and half-width
 * Latin, and full- and half-width digits. Other tables give each button a position, list small,
 * voiced and semi-voiced variants of a base syllable or letter, and classify which variants a
 * syllable has. Every table is an instance field initializer, so it is filled before the
 * constructor body runs. The constructor builds an image holder, loads the XAML, calls Init, and
 * then makes the holder TenkeyGrid's data context.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

using Logger = log4net.ILog;
using System.Windows.Controls;

namespace UiControls
{
    /// <summary>
    /// TenkeyControl.xaml の相互作用ロジック
    /// </summary>
    public partial class TenkeyControl : System.Windows.Controls.UserControl
    {
        //--------------------------------------------
        //## メンバ定数
        //--------------------------------------------
        // テンキー候補表示レイアウト 
        private readonly Dictionary<string, int[]> DICT_DIRECT_CAND_LAYOUT_WIDTH = new Dictionary<string, int[]>
        {
            {"あ", new int[]{5, 5}}, {"か", new int[]{5, 5}}, {"さ", new int[]{5, 5}}, {"た", new int[]{5, 1}},
            {"な", new int[]{5, 0}}, {"は", new int[]{5, 5}}, {"ま", new int[]{5, 0}}, {"や", new int[]{3, 0}},
            {"ら", new int[]{5, 0}}, {"わ", new int[]{3, 1}}, {".", new int[]{3, 3}}, {"a", new int[]{3, 3}}, {"d", new int[]{3, 3}}, {"g", new int[]{3, 3}}, {"j", new int[]{3, 3}}, {"m", new int[]{3, 3}}, {"p", new int[]{4, 4}}, {"t", new int[]{3, 3}}, {"w", new int[]{4, 4}},
            {"ア", new int[]{5, 5}}, {"カ", new int[]{5, 5}}, {"サ", new int[]{5, 5}}, {"タ", new int[]{5, 1}},
            {"ナ", new int[]{5, 0}}, {"ハ", new int[]{5, 5}}, {"マ", new int[]{5, 0}}, {"ヤ", new int[]{3, 0}},
            {"ラ", new int[]{5, 0}}, {"ワ", new int[]{3, 0}},
            {"ｱ", new int[]{5, 5}}, {"ｶ", new int[]{5, 5}}, {"ｻ", new int[]{5, 5}}, {"ﾀ", new int[]{5, 1}},
            {"ﾅ", new int[]{5, 0}}, {"ﾊ", new int[]{5, 5}}, {"ﾏ", new int[]{5, 0}}, {"ﾔ", new int[]{3, 0}},
            {"ﾗ", new int[]{5, 0}}, {"ﾜ", new int[]{3, 0}},
        };




        // テンキー候補クリック押下時候補リスト：ひらがな
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_HIRA = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"あ","い","う","え","お","ぁ","ぃ","ぅ","ぇ","ぉ"}},
            {"T2Button",
                new List<string>(){"か","き","く","け","こ"}},
            {"T3Button",
                new List<string>(){"さ","し","す","せ","そ"}},
            {"T4Button",
                new List<string>(){"た","ち","つ","て","と","っ"}},
            {"T5Button",
                new List<string>(){"な","に","ぬ","ね","の"}},
            {"T6Button",
                new List<string>(){"は","ひ","ふ","へ","ほ"}},
            {"T7Button",
                new List<string>(){"ま","み","む","め","も"}},
            {"T8Button",
                new List<string>(){"や","ゆ","よ","ゃ","ゅ","ょ"}},
            {"T9Button",
                new List<string>(){"ら","り","る","れ","ろ"}},
            {"T10Button",
                new List<string>(){" ","　","（","）"}},
            {"T11Button",
                new List<string>(){"わ","を","ん","ゎ","ー","～"}},
            {"T12Button",
                new List<string>(){"、","。","？","！","・"}},

        };


        // テンキークリック押下時候補リスト：ひらがな
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_HIRA = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"あ","い","う","え","お"}},
            {"T2Button",
                new List<string>(){"か","き","く","け","こ"}},
            {"T3Button",
                new List<string>(){"さ","し","す","せ","そ"}},
            {"T4Button",
                new List<string>(){"た","ち","つ","て","と"}},
            {"T5Button",
                new List<string>(){"な","に","ぬ","ね","の"}},
            {"T6Button",
                new List<string>(){"は","ひ","ふ","へ","ほ"}},
            {"T7Button",
                new List<string>(){"ま","み","む","め","も"}},
            {"T8Button",
                new List<string>(){"や","「","ゆ","」","よ"}},
            {"T9Button",
                new List<string>(){"ら","り","る","れ","ろ"}},
            {"T10Button",
                new List<string>(){" ","（","　","）"}},
            {"T11Button",
                new List<string>(){"わ","を","ん","ー"}},
            {"T12Button",
                new List<string>(){"、","。","？","！"}},

        };

        /// <summary>
        /// Full-width katakana counterpart of the hiragana click table above. It has the same
        /// twelve keys, and on each key the list has the same length and order, so index n here is
        /// the katakana form of index n there. For example, T1Button has ten entries: five plain
        /// vowels, then five small ones. Index 7 is ゥ where the hiragana table has ぅ. T10Button and
        /// T12Button hold the same spaces, brackets and punctuation as the hiragana table.
        /// T11Button carries ヮ at index 3, where the hiragana table has ゎ.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_ZEN_KATA = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"ア","イ","ウ","エ","オ","ァ","ィ","ゥ","ェ","ォ"}},
            {"T2Button",
                new List<string>(){"カ","キ","ク","ケ","コ"}},
            {"T3Button",
                new List<string>(){"サ","シ","ス","セ","ソ"}},
            {"T4Button",
                new List<string>(){"タ","チ","ツ","テ","ト","ッ"}},
            {"T5Button",
                new List<string>(){"ナ","ニ","ヌ","ネ","ノ"}},
            {"T6Button",
                new List<string>(){"ハ","ヒ","フ","ヘ","ホ"}},
            {"T7Button",
                new List<string>(){"マ","ミ","ム","メ","モ"}},
            {"T8Button",
                new List<string>(){"ヤ","ユ","ヨ","ャ","ュ","ョ"}},
            {"T9Button",
                new List<string>(){"ラ","リ","ル","レ","ロ"}},
            {"T10Button",
                new List<string>(){" ","　","（","）"}},
            {"T11Button",
                new List<string>(){"ワ","ヲ","ン","ヮ","ー","～"}},
            {"T12Button",
                new List<string>(){"、","。","？","！","・"}},

        };


        /// <summary>
        /// Flick counterpart for full-width katakana, aligned slot by slot with the hiragana flick
        /// table. T1Button through T9Button each have exactly five entries, and T10Button through
        /// T12Button have four. Unlike the click tables, no small kana appear here. Instead,
        /// T8Button puts the corner brackets 「 and 」 at indexes 1 and 3, between ヤ at 0, ユ at 2 and
        /// ヨ at 4. T10Button orders its entries as ASCII space, opening parenthesis, ideographic
        /// space, closing parenthesis. That differs from the click table, which lists both spaces
        /// first.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_KATA = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"ア","イ","ウ","エ","オ"}},
            {"T2Button",
                new List<string>(){"カ","キ","ク","ケ","コ"}},
            {"T3Button",
                new List<string>(){"サ","シ","ス","セ","ソ"}},
            {"T4Button",
                new List<string>(){"タ","チ","ツ","テ","ト"}},
            {"T5Button",
                new List<string>(){"ナ","ニ","ヌ","ネ","ノ"}},
            {"T6Button",
                new List<string>(){"ハ","ヒ","フ","ヘ","ホ"}},
            {"T7Button",
                new List<string>(){"マ","ミ","ム","メ","モ"}},
            {"T8Button",
                new List<string>(){"ヤ","「","ユ","」","ヨ"}},
            {"T9Button",
                new List<string>(){"ラ","リ","ル","レ","ロ"}},
            {"T10Button",
                new List<string>(){" ","（","　","）"}},
            {"T11Button",
                new List<string>(){"ワ","ヲ","ン","ー"}},
            {"T12Button",
                new List<string>(){"、","。","？","！"}},

        };


        /// <summary>
        /// Click table for the half-width katakana direct mode, whose kana keys hold romaji strings
        /// rather than kana characters. Each list is index-aligned with DICT_CLICK_HAN_KATA_EDIT:
        /// "ka" at index 0 of T2Button sits where that table has ｶ, and "ltu" at index 5 of
        /// T4Button sits where it has ｯ. Strings such as "ka", "tu" or "yo" are also keys of the
        /// DICT_SEION_* and DICT_SEIONDAKUON_JP_TYPE tables, but "la", "ltu", "lya", "nn" and "wa"
        /// are not. T10Button and T12Button hold literal characters, and T11Button ends with the
        /// half-width prolonged sound mark rather than a romaji string.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_KATA_DIRECT = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"a","i","u","e","o","la","li","lu","le","lo"}},
            {"T2Button",
                new List<string>(){"ka","ki","ku","ke","ko"}},
            {"T3Button",
                new List<string>(){"sa","si","su","se","so"}},
            {"T4Button",
                new List<string>(){"ta","ti","tu","te","to","ltu"}},
            {"T5Button",
                new List<string>(){"na","ni","nu","ne","no"}},
            {"T6Button",
                new List<string>(){"ha","hi","hu","he","ho"}},
            {"T7Button",
                new List<string>(){"ma","mi","mu","me","mo"}},
            {"T8Button",
                new List<string>(){"ya","yu","yo","lya","lyu","lyo"}},
            {"T9Button",
                new List<string>(){"ra","ri","ru","re","ro"}},
            {"T10Button",
                new List<string>(){" ","　","(",")"}},
            {"T11Button",
                new List<string>(){"wa","wo","nn","ｰ"}},
            {"T12Button",
                new List<string>(){"､","｡","?","!","･"}},

        };


        /// <summary>
        /// Click table for half-width katakana direct input that also offers voiced and semi-voiced
        /// romaji. Its leading entries match DICT_CLICK_HAN_KATA_DIRECT key by key, and the extra
        /// syllables are appended after them. T2Button and T3Button grow to ten entries. T4Button
        /// grows to eleven: the five t-row strings, then "ltu", then "da" to "do". T6Button grows
        /// to fifteen: h-row, b-row, then p-row. T1Button, T5Button and T7Button through T12Button
        /// are identical to the direct table. Appended strings such as "ga" or "pa" are not keys of
        /// the DICT_SEION_* tables, which list plain syllables only.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_KATA_ROMA_DIRECT = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"a","i","u","e","o","la","li","lu","le","lo"}},
            {"T2Button",
                new List<string>(){"ka","ki","ku","ke","ko","ga","gi","gu","ge","go"}},
            {"T3Button",
                new List<string>(){"sa","si","su","se","so","za","zi","zu","ze","zo"}},
            {"T4Button",
                new List<string>(){"ta","ti","tu","te","to","ltu","da","di","du","de","do"}},
            {"T5Button",
                new List<string>(){"na","ni","nu","ne","no"}},
            {"T6Button",
                new List<string>(){"ha","hi","hu","he","ho","ba","bi","bu","be","bo","pa","pi","pu","pe","po"}},
            {"T7Button",
                new List<string>(){"ma","mi","mu","me","mo"}},
            {"T8Button",
                new List<string>(){"ya","yu","yo","lya","lyu","lyo"}},
            {"T9Button",
                new List<string>(){"ra","ri","ru","re","ro"}},
            {"T10Button",
                new List<string>(){" ","　","(",")"}},
            {"T11Button",
                new List<string>(){"wa","wo","nn","ｰ"}},
            {"T12Button",
                new List<string>(){"､","｡","?","!","･"}},

        };


        /// <summary>
        /// Click table for half-width katakana edit mode, holding the actual half-width characters.
        /// It mirrors DICT_CLICK_HAN_KATA_DIRECT entry for entry, with the same key set and the
        /// same list length on every key: ten on T1Button, six on T4Button and T8Button, four on
        /// T11Button and five on T12Button. An index picked in one table therefore names the same
        /// sound in the other. As in the hiragana click table, small forms come after the plain
        /// ones; for example, T8Button is ﾔ ﾕ ﾖ followed by ｬ ｭ ｮ. T10Button and T12Button are
        /// character for character equal to the direct table.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_KATA_EDIT = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"ｱ","ｲ","ｳ","ｴ","ｵ","ｧ","ｨ","ｩ","ｪ","ｫ"}},
            {"T2Button",
                new List<string>(){"ｶ","ｷ","ｸ","ｹ","ｺ"}},
            {"T3Button",
                new List<string>(){"ｻ","ｼ","ｽ","ｾ","ｿ"}},
            {"T4Button",
                new List<string>(){"ﾀ","ﾁ","ﾂ","ﾃ","ﾄ","ｯ"}},
            {"T5Button",
                new List<string>(){"ﾅ","ﾆ","ﾇ","ﾈ","ﾉ"}},
            {"T6Button",
                new List<string>(){"ﾊ","ﾋ","ﾌ","ﾍ","ﾎ"}},
            {"T7Button",
                new List<string>(){"ﾏ","ﾐ","ﾑ","ﾒ","ﾓ"}},
            {"T8Button",
                new List<string>(){"ﾔ","ﾕ","ﾖ","ｬ","ｭ","ｮ"}},
            {"T9Button",
                new List<string>(){"ﾗ","ﾘ","ﾙ","ﾚ","ﾛ"}},
            {"T10Button",
                new List<string>(){" ","　","(",")"}},
            {"T11Button",
                new List<string>(){"ﾜ","ｦ","ﾝ","ｰ"}},
            {"T12Button",
                new List<string>(){"､","｡","?","!","･"}},

        };

        /// <summary>
        /// Flick table for half-width katakana direct mode. It uses romaji strings like its click
        /// counterpart, but is cut to five entries on T1Button through T9Button and four on
        /// T10Button through T12Button. Small-kana strings such as "la" or "ltu" do not appear.
        /// Instead, T8Button places the half-width corner brackets ｢ and ｣ at indexes 1 and 3,
        /// around "ya", "yu" and "yo". The table is index-aligned with DICT_FLICK_HAN_KATA_EDIT, so
        /// "yu" at index 2 here matches ﾕ at index 2 there. T10Button uses the flick order: ASCII
        /// space, (, ideographic space, ).
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_KATA_DIRECT = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"a","i","u","e","o"}},
            {"T2Button",
                new List<string>(){"ka","ki","ku","ke","ko"}},
            {"T3Button",
                new List<string>(){"sa","si","su","se","so"}},
            {"T4Button",
                new List<string>(){"ta","ti","tu","te","to"}},
            {"T5Button",
                new List<string>(){"na","ni","nu","ne","no"}},
            {"T6Button",
                new List<string>(){"ha","hi","hu","he","ho"}},
            {"T7Button",
                new List<string>(){"ma","mi","mu","me","mo"}},
            {"T8Button",
                new List<string>(){"ya","｢","yu","｣","yo"}},
            {"T9Button",
                new List<string>(){"ra","ri","ru","re","ro"}},
            {"T10Button",
                new List<string>(){" ","(","　",")"}},
            {"T11Button",
                new List<string>(){"wa","wo","nn","ｰ"}},
            {"T12Button",
                new List<string>(){"､","｡","?","!"}},

        };

        /// <summary>
        /// Flick table for half-width katakana edit mode, the character form of
        /// DICT_FLICK_HAN_KATA_DIRECT. Every key has the same number of entries in the same order,
        /// and the symbol keys T10Button through T12Button are identical in both tables. Compared
        /// with DICT_CLICK_HAN_KATA_EDIT, the small kana are dropped and T8Button gains the corner
        /// brackets at indexes 1 and 3. T12Button also loses its trailing middle dot, and T10Button
        /// swaps the order of its ideographic space and opening parenthesis. T11Button keeps the
        /// same four entries as the click edit table: ﾜ, ｦ, ﾝ and the prolonged mark.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_KATA_EDIT = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"ｱ","ｲ","ｳ","ｴ","ｵ"}},
            {"T2Button",
                new List<string>(){"ｶ","ｷ","ｸ","ｹ","ｺ"}},
            {"T3Button",
                new List<string>(){"ｻ","ｼ","ｽ","ｾ","ｿ"}},
            {"T4Button",
                new List<string>(){"ﾀ","ﾁ","ﾂ","ﾃ","ﾄ"}},
            {"T5Button",
                new List<string>(){"ﾅ","ﾆ","ﾇ","ﾈ","ﾉ"}},
            {"T6Button",
                new List<string>(){"ﾊ","ﾋ","ﾌ","ﾍ","ﾎ"}},
            {"T7Button",
                new List<string>(){"ﾏ","ﾐ","ﾑ","ﾒ","ﾓ"}},
            {"T8Button",
                new List<string>(){"ﾔ","｢","ﾕ","｣","ﾖ"}},
            {"T9Button",
                new List<string>(){"ﾗ","ﾘ","ﾙ","ﾚ","ﾛ"}},
            {"T10Button",
                new List<string>(){" ","(","　",")"}},
            {"T11Button",
                new List<string>(){"ﾜ","ｦ","ﾝ","ｰ"}},
            {"T12Button",
                new List<string>(){"､","｡","?","!"}},

        };



        /// <summary>
        /// Click table for half-width Latin input, laid out like a phone keypad. On the letter keys
        /// the lowercase letters come first, then the same letters in uppercase, then the key's
        /// digit. For example, T2Button is a, b, c, A, B, C, 2, seven entries in all. T7Button and
        /// T9Button carry four letters each and reach nine entries. T1Button holds symbols before
        /// its digit 1, and T11Button holds symbols before 0. The "\\" literal is a single
        /// backslash after C# escaping. T10Button and T12Button have no digit; T12Button offers
        /// period, comma, ?, !, apostrophe and semicolon.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_EI = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){".","@","/","_",":","~","1"}},
            {"T2Button",
                new List<string>(){"a","b","c","A","B","C","2"}},
            {"T3Button",
                new List<string>(){"d","e","f","D","E","F","3"}},
            {"T4Button",
                new List<string>(){"g","h","i","G","H","I","4"}},
            {"T5Button",
                new List<string>(){"j","k","l","J","K","L","5"}},
            {"T6Button",
                new List<string>(){"m","n","o","M","N","O","6"}},
            {"T7Button",
                new List<string>(){"p","q","r","s","P","Q","R","S","7"}},
            {"T8Button",
                new List<string>(){"t","u","v","T","U","V","8"}},
            {"T9Button",
                new List<string>(){"w","x","y","z","W","X","Y","Z","9"}},
            {"T10Button",
                new List<string>(){" ","　","(",")"}},
            {"T11Button",
                new List<string>(){"-","+","*","&","\\","0"}},
            {"T12Button",
                new List<string>(){".",",","?","!","'",";"}},

        };

        /// <summary>
        /// Flick table for half-width Latin input. On T2Button through T6Button and on T8Button,
        /// the three lowercase letters are followed by one symbol at index 3 and the digit at index
        /// 4; for example, T4Button is g, h, i, #, 4. T7Button and T9Button use index 3 for their
        /// fourth letter instead. Unlike the click table, no uppercase letters appear here.
        /// T11Button has only four entries, with 0 at index 2, so the digit is not always last. The
        /// "\"" literal on T3Button is a single double quote character.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_EI = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){".","@","/","_","1"}},
            {"T2Button",
                new List<string>(){"a","b","c","'","2"}},
            {"T3Button",
                new List<string>(){"d","e","f","\"","3"}},
            {"T4Button",
                new List<string>(){"g","h","i","#","4"}},
            {"T5Button",
                new List<string>(){"j","k","l","$","5"}},
            {"T6Button",
                new List<string>(){"m","n","o","%","6"}},
            {"T7Button",
                new List<string>(){"p","q","r","s","7"}},
            {"T8Button",
                new List<string>(){"t","u","v","=","8"}},
            {"T9Button",
                new List<string>(){"w","x","y","z","9"}},
            {"T10Button",
                new List<string>(){" ","(","　",")"}},
            {"T11Button",
                new List<string>(){"-","+","0","*"}},
            {"T12Button",
                new List<string>(){".",",","?","!"}},
        };




        /// <summary>
        /// Full-width Latin click table, index-aligned with DICT_CLICK_HAN_EI. Every key has the
        /// same list length, and each entry is the full-width form of the half-width entry at the
        /// same index. For example, ｂ is at index 1 of T2Button and Ｂ at index 4. Two slots differ
        /// in kind rather than only width: T11Button has ￥ where the half-width table has a
        /// backslash, and T12Button has ’ where it has an apostrophe. T10Button keeps an ASCII
        /// space at index 0 beside the ideographic space at index 1, as the kana and Latin tables
        /// all do.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_ZEN_EI = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"．","＠","／","＿","：","～","１"}},
            {"T2Button",
                new List<string>(){"ａ","ｂ","ｃ","Ａ","Ｂ","Ｃ","２"}},
            {"T3Button",
                new List<string>(){"ｄ","ｅ","ｆ","Ｄ","Ｅ","Ｆ","３"}},
            {"T4Button",
                new List<string>(){"ｇ","ｈ","ｉ","Ｇ","Ｈ","Ｉ","４"}},
            {"T5Button",
                new List<string>(){"ｊ","ｋ","ｌ","Ｊ","Ｋ","Ｌ","５"}},
            {"T6Button",
                new List<string>(){"ｍ","ｎ","ｏ","Ｍ","Ｎ","Ｏ","６"}},
            {"T7Button",
                new List<string>(){"ｐ","ｑ","ｒ","ｓ","Ｐ","Ｑ","Ｒ","Ｓ","７"}},
            {"T8Button",
                new List<string>(){"ｔ","ｕ","ｖ","Ｔ","Ｕ","Ｖ","８"}},
            {"T9Button",
                new List<string>(){"ｗ","ｘ","ｙ","ｚ","Ｗ","Ｘ","Ｙ","Ｚ","９"}},
            {"T10Button",
                new List<string>(){" ","　","（","）"}},
            {"T11Button",
                new List<string>(){"－","＋","＊","＆","￥","０"}},
            {"T12Button",
                new List<string>(){"．","，","？","！","’","；"}},

        };


        /// <summary>
        /// Full-width Latin flick table. For T1Button through T10Button it follows
        /// DICT_FLICK_HAN_EI slot for slot in full width. For example, T4Button is ｇ, ｈ, ｉ, ＃, ４,
        /// and T3Button has ” where the half-width table has a plain double quote. The digit sits
        /// at index 4 on T1Button through T9Button and at index 2 on T11Button. T10Button here
        /// holds the same four entries as the "normal" entry of DICT_FLICK_ZEN_EI_T10.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_EI = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"．","＠","／","＿","１"}},
            {"T2Button",
                new List<string>(){"ａ","ｂ","ｃ","’","２"}},
            {"T3Button",
                new List<string>(){"ｄ","ｅ","ｆ","”","３"}},
            {"T4Button",
                new List<string>(){"ｇ","ｈ","ｉ","＃","４"}},
            {"T5Button",
                new List<string>(){"ｊ","ｋ","ｌ","＄","５"}},
            {"T6Button",
                new List<string>(){"ｍ","ｎ","ｏ","％","６"}},
            {"T7Button",
                new List<string>(){"ｐ","ｑ","ｒ","ｓ","７"}},
            {"T8Button",
                new List<string>(){"ｔ","ｕ","ｖ","＝","８"}},
            {"T9Button",
                new List<string>(){"ｗ","ｘ","ｙ","ｚ","９"}},
            {"T10Button",
                new List<string>(){" ","（","　","）"}},
            {"T11Button",
                new List<string>(){"－","＋","０","＊","－"}},
            {"T12Button",
                new List<string>(){"．","，","？","！","．"}},

        };


        /// <summary>
        /// Alternative T10 flick lists, keyed by state names instead of button names. A lookup with
        /// a key such as "T10Button" therefore finds nothing here: TryGetValue returns false and
        /// the indexer throws KeyNotFoundException. "normal" equals the T10Button list of
        /// DICT_FLICK_ZEN_EI. "mikaku" keeps the same four-slot shape and the ASCII space at index
        /// 0, but puts ゛, an apostrophe and 小 in the other three slots. Both key names also appear
        /// in the KeyT10_Normal and KeyT10_Mikaku image properties and in the *_MIKAKU bitmaps
        /// loaded by the constructor.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_EI_T10 = new Dictionary<string, IEnumerable<string>>()
        {
            {"normal",
                new List<string>(){" ","（","　","）"}},
            {"mikaku",
                new List<string>(){" ","゛","'","小"}},

        };

        /// <summary>
        /// Full-width digit click table with exactly one entry per key, laid out like a telephone
        /// keypad. T1Button through T9Button give １ to ９, T10Button gives ＊, T11Button gives ０ and
        /// T12Button gives ＃. Taken together with BUTTON_PLACE_INDEX, position 9 (T10Button) maps
        /// to ＊ and position 10 (T11Button) maps to ０, not in numeric order. Each single entry here
        /// also appears as index 0 of the same key in DICT_FLICK_ZEN_SU.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_ZEN_SU = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"１"}},
            {"T2Button",
                new List<string>(){"２"}},
            {"T3Button",
                new List<string>(){"３"}},
            {"T4Button",
                new List<string>(){"４"}},
            {"T5Button",
                new List<string>(){"５"}},
            {"T6Button",
                new List<string>(){"６"}},
            {"T7Button",
                new List<string>(){"７"}},
            {"T8Button",
                new List<string>(){"８"}},
            {"T9Button",
                new List<string>(){"９"}},
            {"T10Button",
                new List<string>(){"＊"}},
            {"T11Button",
                new List<string>(){"０"}},
            {"T12Button",
                new List<string>(){"＃"}},
        };

        /// <summary>
        /// Full-width digit flick table. On every key, index 0 is the key's character from
        /// DICT_CLICK_ZEN_SU, followed by extra symbols. Lengths vary: four entries on T1Button
        /// through T3Button, five on T4Button through T9Button, and four on T10Button through
        /// T12Button. On those last three keys index 2 is an empty string, so they keep four slots
        /// with one left blank. Code that treats each entry as one character must allow for that
        /// empty one. Opening and closing brackets on T4Button through T8Button always sit at
        /// indexes 1 and 3, for example （ and ） on T8Button.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_ZEN_SU = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"１","．","＠","－"}},
            {"T2Button",
                new List<string>(){"２","／","：","＿"}},
            {"T3Button",
                new List<string>(){"３","～","％","＾"}},
            {"T4Button",
                new List<string>(){"４","［","‘","］","’"}},
            {"T5Button",
                new List<string>(){"５","＜","＄","＞","￥"}},
            {"T6Button",
                new List<string>(){"６","｛","＆","｝","”"}},
            {"T7Button",
                new List<string>(){"７","「","｜","」","ー"}},
            {"T8Button",
                new List<string>(){"８","（","、","）","。"}},
            {"T9Button",
                new List<string>(){"９","＝","゛","；","゜"}},
            {"T10Button",
                new List<string>(){"＊","！","","？"}},
            {"T11Button",
                new List<string>(){"０","＋","","・"}},
            {"T12Button",
                new List<string>(){"＃","，","","．"}},
        };

        /// <summary>
        /// Half-width digit click table, the ASCII counterpart of DICT_CLICK_ZEN_SU with the same
        /// keypad layout. It has one entry per key: 1 to 9 on T1Button through T9Button, then *, 0
        /// and # on T10Button, T11Button and T12Button. Every entry is a single ASCII character.
        /// Each one also appears as index 0 of the same key in DICT_FLICK_HAN_SU.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_CLICK_HAN_SU = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"1"}},
            {"T2Button",
                new List<string>(){"2"}},
            {"T3Button",
                new List<string>(){"3"}},
            {"T4Button",
                new List<string>(){"4"}},
            {"T5Button",
                new List<string>(){"5"}},
            {"T6Button",
                new List<string>(){"6"}},
            {"T7Button",
                new List<string>(){"7"}},
            {"T8Button",
                new List<string>(){"8"}},
            {"T9Button",
                new List<string>(){"9"}},
            {"T10Button",
                new List<string>(){"*"}},
            {"T11Button",
                new List<string>(){"0"}},
            {"T12Button",
                new List<string>(){"#"}},
        };

        /// <summary>
        /// Half-width digit flick table with the same shape as DICT_FLICK_ZEN_SU. Index 0 holds the
        /// click-table character. T1Button to T3Button have four entries, T4Button to T9Button have
        /// five, and T10Button to T12Button have four, with an empty string at index 2. Escapes
        /// matter here: "\\" on T5Button is one backslash, and "\"" on T6Button is one double
        /// quote. The trailing comma after the last element of T12Button is allowed by C#
        /// collection initializers and adds no element, so that list still has four entries.
        /// </summary>
        private readonly Dictionary<string, IEnumerable<string>> DICT_FLICK_HAN_SU = new Dictionary<string, IEnumerable<string>>()
        {
            {"T1Button",
                new List<string>(){"1",".","@","-"}},
            {"T2Button",
                new List<string>(){"2","/",":","_"}},
            {"T3Button",
                new List<string>(){"3","~","%","^"}},
            {"T4Button",
                new List<string>(){"4","[","`","]","'"}},
            {"T5Button",
                new List<string>(){"5","<","$",">","\\"}},
            {"T6Button",
                new List<string>(){"6","{","&","}","\""}},
            {"T7Button",
                new List<string>(){"7","｢","|","｣","ー"}},
            {"T8Button",
                new List<string>(){"8","(","､",")","｡"}},
            {"T9Button",
                new List<string>(){"9","=","ﾞ",";","ﾟ"}},
            {"T10Button",
                new List<string>(){"*","!","","?"}},
            {"T11Button",
                new List<string>(){"0","+","","･"}},
            {"T12Button",
                new List<string>(){"#",",","",".",}},
        };


        // テンキー上でボタンが置かれている位置
        private readonly Dictionary<string, int> BUTTON_PLACE_INDEX = new Dictionary<string, int>()
        {
            {"T1Button", 0},{"T2Button", 1},{"T3Button", 2},{"T4Button", 3},
            {"T5Button", 4},{"T6Button", 5},{"T7Button", 6},{"T8Button", 7},
            {"T9Button", 8},{"T10Button", 9},{"T11Button", 10},{"T12Button", 11},

        };

        // 清音平仮名候補リスト
        private readonly Dictionary<string, IEnumerable<string>> DICT_SEION_HIRA = new Dictionary<string, IEnumerable<string>>()
        {
            {"a",new List<string>(){"あ","ぁ"}},
            {"i",new List<string>(){"い", "ぃ"}},
            {"u",new List<string>(){"う", "ぅ"}},
            {"e",new List<string>(){"え", "ぇ"}},
            {"o",new List<string>(){"お", "ぉ"}},
            {"ka",new List<string>(){"か","が"}},
            {"ki",new List<string>(){"き", "ぎ"}},
            {"ku",new List<string>(){"く", "ぐ"}},
            {"ke",new List<string>(){"け", "げ"}},
            {"ko",new List<string>(){"こ", "ご"}},
            {"sa",new List<string>(){"さ","ざ"}},
            {"si",new List<string>(){"し", "じ"}},
            {"su",new List<string>(){"す", "ず"}},
            {"se",new List<string>(){"せ", "ぜ"}},
            {"so",new List<string>(){"そ", "ぞ"}},
            {"ta",new List<string>(){"た","だ"}},
            {"ti",new List<string>(){"ち", "ぢ"}},
            {"tu",new List<string>(){"つ", "っ", "づ"}},
            {"te",new List<string>(){"て", "で"}},
            {"to",new List<string>(){"と", "ど"}},
            {"ha",new List<string>(){"は", "ば","ぱ"}},
            {"hi",new List<string>(){"ひ", "び", "ぴ"}},
            {"hu",new List<string>(){"ふ", "ぶ", "ぷ"}},
            {"he",new List<string>(){"へ", "べ","ぺ"}},
            {"ho",new List<string>(){"ほ", "ぼ", "ぽ"}},
            {"ya",new List<string>(){"や", "ゃ"}},
            {"yu",new List<string>(){"ゆ", "ゅ"}},
            {"yo",new List<string>(){"よ", "ょ"}},
            {"wo",new List<string>(){"わ", "ゎ"}},
        };

        // 清音全角カタカナ候補リスト
        private readonly Dictionary<string, IEnumerable<string>> DICT_SEION_ZEN_KATA = new Dictionary<string, IEnumerable<string>>()
        {
            {"a",new List<string>(){"ア","ァ"}},
            {"i",new List<string>(){"イ", "ィ"}},
            {"u",new List<string>(){"ウ", "ゥ"}},
            {"e",new List<string>(){"エ", "ェ"}},
            {"o",new List<string>(){"オ", "ォ"}},
            {"ka",new List<string>(){"カ","ガ"}},
            {"ki",new List<string>(){"キ", "ギ"}},
            {"ku",new List<string>(){"ク", "グ"}},
            {"ke",new List<string>(){"ケ", "ゲ"}},
            {"ko",new List<string>(){"コ", "ゴ"}},
            {"sa",new List<string>(){"サ","ザ"}},
            {"si",new List<string>(){"シ", "ジ"}},
            {"su",new List<string>(){"ス", "ズ"}},
            {"se",new List<string>(){"セ", "ゼ"}},
            {"so",new List<string>(){"ソ", "ゾ"}},
            {"ta",new List<string>(){"タ","ダ"}},
            {"ti",new List<string>(){"チ", "ヂ"}},
            {"tu",new List<string>(){"ツ","ッ", "ヅ"}},
            {"te",new List<string>(){"テ", "デ"}},
            {"to",new List<string>(){"ト", "ド"}},
            {"ha",new List<string>(){"ハ", "バ","パ"}},
            {"hi",new List<string>(){"ヒ", "ビ", "ピ"}},
            {"hu",new List<string>(){"フ", "ブ", "プ"}},
            {"he",new List<string>(){"ヘ", "ベ","ペ"}},
            {"ho",new List<string>(){"ホ", "ボ", "ポ"}},
            {"ya",new List<string>(){"ヤ", "ャ"}},
            {"yu",new List<string>(){"ユ", "ュ"}},
            {"yo",new List<string>(){"ヨ", "ョ"}},
            {"wo",new List<string>(){"ワ", "ヮ"}},
        };

        // 清音半角カタカナ候補リスト
        private readonly Dictionary<string, IEnumerable<string>> DICT_SEION_HAN_KATA = new Dictionary<string, IEnumerable<string>>()
        {
            {"a",new List<string>(){"ｱ","ｧ"}},
            {"i",new List<string>(){"ｲ", "ｨ"}},
            {"u",new List<string>(){"ｳ", "ｩ"}},
            {"e",new List<string>(){"ｴ", "ｪ"}},
            {"o",new List<string>(){"ｵ", "ｫ"}},
            {"ka",new List<string>(){"ｶ","ｶﾞ"}},
            {"ki",new List<string>(){"ｷ", "ｷﾞ"}},
            {"ku",new List<string>(){"ｸ", "ｸﾞ"}},
            {"ke",new List<string>(){"ｹ", "ｹﾞ"}},
            {"ko",new List<string>(){"ｺ", "ｺﾞ"}},
            {"sa",new List<string>(){"ｻ","ｻﾞ"}},
            {"si",new List<string>(){"ｼ", "ｼﾞ"}},
            {"su",new List<string>(){"ｽ", "ｽﾞ"}},
            {"se",new List<string>(){"ｾ", "ｾﾞ"}},
            {"so",new List<string>(){"ｿ", "ｿﾞ"}},
            {"ta",new List<string>(){"ﾀ","ﾀﾞ"}},
            {"ti",new List<string>(){"ﾁ", "ﾁﾞ"}},
            {"tu",new List<string>(){"ﾂ","ｯ", "ﾂﾞ"}},
            {"te",new List<string>(){"ﾃ", "ﾃﾞ"}},
            {"to",new List<string>(){"ﾄ", "ﾄﾞ"}},
            {"ha",new List<string>(){"ﾊ", "ﾊﾞ","ﾊﾟ"}},
            {"hi",new List<string>(){"ﾋ", "ﾋﾞ", "ﾋﾟ"}},
            {"hu",new List<string>(){"ﾌ", "ﾌﾞ", "ﾌﾟ"}},
            {"he",new List<string>(){"ﾍ", "ﾍﾞ","ﾍﾟ"}},
            {"ho",new List<string>(){"ﾎ", "ﾎﾞ", "ﾎﾟ"}},
            {"ya",new List<string>(){"ﾔ", "ｬ"}},
            {"yu",new List<string>(){"ﾕ", "ｭ"}},
            {"yo",new List<string>(){"ﾖ", "ｮ"}},
        };


        // 清音全角英語候補リスト
        private readonly Dictionary<string, IEnumerable<string>> DICT_SEION_ZEN_EI = new Dictionary<string, IEnumerable<string>>()
        {
            {"a",new List<string>(){"ａ","Ａ"}},
            {"b",new List<string>(){"ｂ", "Ｂ"}},
            {"c",new List<string>(){"ｃ", "Ｃ"}},
            {"d",new List<string>(){"ｄ", "Ｄ"}},
            {"e",new List<string>(){"ｅ", "Ｅ"}},
            {"f",new List<string>(){"ｆ", "Ｆ"}},
            {"g",new List<string>(){"ｇ","Ｇ"}},
            {"h",new List<string>(){"ｈ", "Ｈ"}},
            {"i",new List<string>(){"ｉ", "Ｉ"}},
            {"j",new List<string>(){"ｊ", "Ｊ"}},
            {"k",new List<string>(){"ｋ", "Ｋ"}},
            {"l",new List<string>(){"ｌ", "Ｌ"}},
            {"m",new List<string>(){"ｍ", "Ｍ"}},
            {"n",new List<string>(){"ｎ", "Ｎ"}},
            {"o",new List<string>(){"ｏ", "Ｏ"}},
            {"p",new List<string>(){"ｐ","Ｐ"}},
            {"q",new List<string>(){"ｑ", "Ｑ"}},
            {"r",new List<string>(){"ｒ", "Ｒ"}},
            {"s",new List<string>(){"ｓ", "Ｓ"}},
            {"t",new List<string>(){"ｔ", "Ｔ"}},
            {"u",new List<string>(){"ｕ", "Ｕ"}},
            {"v",new List<string>(){"ｖ", "Ｖ"}},
            {"w",new List<string>(){"ｗ", "Ｗ"}},
            {"x",new List<string>(){"ｘ", "Ｘ"}},
            {"y",new List<string>(){"ｙ", "Ｙ"}},
            {"z",new List<string>(){"ｚ", "Ｚ"}},
        };

        // 清音半角英語候補リスト
        private readonly Dictionary<string, IEnumerable<string>> DICT_SEION_HAN_EI = new Dictionary<string, IEnumerable<string>>()
        {
            {"a",new List<string>(){"a","A"}},
            {"b",new List<string>(){"b", "B"}},
            {"c",new List<string>(){"c", "C"}},
            {"d",new List<string>(){"d", "D"}},
            {"e",new List<string>(){"e", "E"}},
            {"f",new List<string>(){"f", "F"}},
            {"g",new List<string>(){"g","G"}},
            {"h",new List<string>(){"h", "H"}},
            {"i",new List<string>(){"i", "I"}},
            {"j",new List<string>(){"j", "J"}},
            {"k",new List<string>(){"k", "K"}},
            {"l",new List<string>(){"l", "L"}},
            {"m",new List<string>(){"m", "M"}},
            {"n",new List<string>(){"n", "N"}},
            {"o",new List<string>(){"o", "O"}},
            {"p",new List<string>(){"p","P"}},
            {"q",new List<string>(){"q", "Q"}},
            {"r",new List<string>(){"r", "R"}},
            {"s",new List<string>(){"s", "S"}},
            {"t",new List<string>(){"t", "T"}},
            {"u",new List<string>(){"u", "U"}},
            {"v",new List<string>(){"v", "V"}},
            {"w",new List<string>(){"w", "W"}},
            {"x",new List<string>(){"x", "X"}},
            {"y",new List<string>(){"y", "Y"}},
            {"z",new List<string>(){"z", "Z"}},
        };


        // 清音と濁音　日本語IMEタイプのアサインはこちら
        private readonly Dictionary<string, SeionDakuonType> DICT_SEIONDAKUON_JP_TYPE = new Dictionary<string, SeionDakuonType>()
        {
                {"a",SeionDakuonType.ONLY_KO},
                {"i",SeionDakuonType.ONLY_KO},
                {"u",SeionDakuonType.ONLY_KO},
                {"e",SeionDakuonType.ONLY_KO},
                {"o",SeionDakuonType.ONLY_KO},
                {"ka",SeionDakuonType.ONLY_DAKUON},
                {"ki",SeionDakuonType.ONLY_DAKUON},
                {"ku",SeionDakuonType.ONLY_DAKUON},
                {"ke",SeionDakuonType.ONLY_DAKUON},
                {"ko",SeionDakuonType.ONLY_DAKUON},
                {"sa",SeionDakuonType.ONLY_DAKUON},
                {"si",SeionDakuonType.ONLY_DAKUON},
                {"su",SeionDakuonType.ONLY_DAKUON},
                {"se",SeionDakuonType.ONLY_DAKUON},
                {"so",SeionDakuonType.ONLY_DAKUON},
                {"ta",SeionDakuonType.ONLY_DAKUON},
                {"ti",SeionDakuonType.ONLY_DAKUON},
                {"tu",SeionDakuonType.KO_AND_DAKUON},
                {"te",SeionDakuonType.ONLY_DAKUON},
                {"to",SeionDakuonType.ONLY_DAKUON},
                {"ha",SeionDakuonType.DAKUON_HANDAKUON},
                {"hi",SeionDakuonType.DAKUON_HANDAKUON},
                {"hu",SeionDakuonType.DAKUON_HANDAKUON},
                {"he",SeionDakuonType.DAKUON_HANDAKUON},
                {"ho",SeionDakuonType.DAKUON_HANDAKUON},
                {"ya",SeionDakuonType.ONLY_KO},
                {"yu",SeionDakuonType.ONLY_KO},
                {"yo",SeionDakuonType.ONLY_KO},
                {"wo",SeionDakuonType.ONLY_KO},

        };

        // 清音と濁音　英語IMEタイプのアサインはこちら
        private readonly Dictionary<string, SeionDakuonType> DICT_SEIONDAKUON_EI_TYPE = new Dictionary<string, SeionDakuonType>()
        {
                {"a",SeionDakuonType.ONLY_KO},
                {"b",SeionDakuonType.ONLY_KO},
                {"c",SeionDakuonType.ONLY_KO},
                {"d",SeionDakuonType.ONLY_KO},
                {"e",SeionDakuonType.ONLY_KO},
                {"f",SeionDakuonType.ONLY_KO},
                {"g",SeionDakuonType.ONLY_KO},
                {"h",SeionDakuonType.ONLY_KO},
                {"i",SeionDakuonType.ONLY_KO},
                {"j",SeionDakuonType.ONLY_KO},
                {"k",SeionDakuonType.ONLY_KO},
                {"l",SeionDakuonType.ONLY_KO},
                {"m",SeionDakuonType.ONLY_KO},
                {"n",SeionDakuonType.ONLY_KO},
                {"o",SeionDakuonType.ONLY_KO},
                {"p",SeionDakuonType.ONLY_KO},
                {"q",SeionDakuonType.ONLY_KO},
                {"r",SeionDakuonType.ONLY_KO},
                {"s",SeionDakuonType.ONLY_KO},
                {"t",SeionDakuonType.ONLY_KO},
                {"u",SeionDakuonType.ONLY_KO},
                {"v",SeionDakuonType.ONLY_KO},
                {"w",SeionDakuonType.ONLY_KO},
                {"x",SeionDakuonType.ONLY_KO},
                {"y",SeionDakuonType.ONLY_KO},
                {"z",SeionDakuonType.ONLY_KO}




        };



        //--------------------------------------------
        //## メンバ変数
        //--------------------------------------------
        // テンキーIMEでの子ウィンドウ
        private int touchId = 1;
        /// <summary>
        /// Starts as an empty list for each instance. Unlike the readonly table fields, whose
        /// references are fixed once construction ends, this field may be replaced with a new list
        /// as well as changed in place.
        /// </summary>
        private List<string> directCandList = new List<string>();

        /// <summary>
        /// Public and initialised to IntPtr.Zero, so it holds no window handle until some caller
        /// assigns one. Comparing it with IntPtr.Zero tells whether it has been set.
        /// </summary>
        public IntPtr myselfWindow = IntPtr.Zero;
        

        /// <summary>
        /// Created once in the constructor. There, KeyS1–KeyS8, KeyT1–KeyT12, KeyT10_Normal and
        /// KeyT10_Mikaku start null, and every mode-specific key gets a BitmapImage from a pack URI
        /// into the Assets assembly. Several keys reuse one file: the hiragana and both katakana
        /// T10 keys load hira T10_01.png, KeyT10_EI shares zenei T10_01.png with KeyT10_ZEN_EI, and
        /// both Latin mikaku keys load hanei T10_03.png. The same object becomes TenkeyGrid's
        /// DataContext. Replacing this field afterwards would not rebind the grid, because the grid
        /// keeps the object assigned in the constructor.
        /// </summary>
        private TenkeyImageClass tenkeyBindClass;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TenkeyControl()
        {
            //--------------------------------------------------
            // テンキーIMEでのデータアサインを行うクラスの初期化
            //--------------------------------------------------
            tenkeyBindClass = new TenkeyImageClass
            {
                KeyS1 = null,
                KeyS2 = null,
                KeyS3 = null,
                KeyS4 = null,
                KeyS5 = null,
                KeyS6 = null,
                KeyS7 = null,
                KeyS8 = null,
                KeyT1 = null,
                KeyT2 = null,
                KeyT3 = null,
                KeyT4 = null,
                KeyT5 = null,
                KeyT6 = null,
                KeyT7 = null,
                KeyT8 = null,
                KeyT9 = null,
                KeyT10 = null,
                KeyT11 = null,
                KeyT12 = null,
                KeyT10_Normal = null,
                KeyT10_Mikaku = null,

                Key_RTOGGLE = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S01_a_01.png")),
                Key_RTOGGLE_RETURN = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S01_b_01.png")),
                Key_RTOGGLE_RETURN_DISABLE = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S01_b_01_dis.png")),
                Key_LEFT = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S02_a_01.png")),
                Key_CHAR = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_a_01.png")),
                Key_CHAR2 = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_b_01.png")),
                Key_CHAR3 = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_c_01.png")),
                Key_CHAR4 = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_d_01.png")),
                Key_CHAR5 = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_e_01.png")),
                Key_CHAR6 = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_f_01.png")),
                Key_CHAR7 = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S03_g_01.png")),
                Key_KEY = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S04_a_01.png")),
                Key_DEL = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S05_a_01.png")),
                Key_RIGHT = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S06_a_01.png")),
                Key_HAN_SP = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S07_c_01.png")),
                Key_ZEN_SP = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S07_a_01.png")),
                Key_HENKAN = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S07_b_01.png")),
                Key_LINEBREAK = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S08_a_01.png")),
                Key_ENTER = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\sys\\S08_b_01.png")),
                KeyT1_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T01_01.png")),
                KeyT2_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T02_01.png")),
                KeyT3_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T03_01.png")),
                KeyT4_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T04_01.png")),
                KeyT5_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T05_01.png")),
                KeyT6_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T06_01.png")),
                KeyT7_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T07_01.png")),
                KeyT8_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T08_01.png")),
                KeyT9_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T09_01.png")),
                KeyT10_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T10_01.png")),
                KeyT10_HIRA_MIKAKU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T10_03.png")),
                KeyT11_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T11_01.png")),
                KeyT12_HIRA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T12_01.png")),
                KeyT1_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T01_01.png")),
                KeyT2_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T02_01.png")),
                KeyT3_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T03_01.png")),
                KeyT4_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T04_01.png")),
                KeyT5_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T05_01.png")),
                KeyT6_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T06_01.png")),
                KeyT7_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T07_01.png")),
                KeyT8_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T08_01.png")),
                KeyT9_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T09_01.png")),
                KeyT10_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T10_01.png")),
                KeyT10_ZEN_KATA_MIKAKU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T10_03.png")),
                KeyT11_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T11_01.png")),
                KeyT12_ZEN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenkana\\T12_01.png")),
                KeyT1_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T01_01.png")),
                KeyT2_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T02_01.png")),
                KeyT3_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T03_01.png")),
                KeyT4_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T04_01.png")),
                KeyT5_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T05_01.png")),
                KeyT6_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T06_01.png")),
                KeyT7_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T07_01.png")),
                KeyT8_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T08_01.png")),
                KeyT9_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T09_01.png")),
                KeyT10_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hira\\T10_01.png")),
                KeyT11_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T11_01.png")),
                KeyT12_HAN_KATA = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hankana\\T12_01.png")),
                KeyT1_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T01_01.png")),
                KeyT2_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T02_01.png")),
                KeyT3_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T03_01.png")),
                KeyT4_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T04_01.png")),
                KeyT5_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T05_01.png")),
                KeyT6_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T06_01.png")),
                KeyT7_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T07_01.png")),
                KeyT8_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T08_01.png")),
                KeyT9_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T09_01.png")),
                KeyT10_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T10_01.png")),
                KeyT10_ZEN_EI_MIKAKU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T10_03.png")),
                KeyT11_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T11_01.png")),
                KeyT12_ZEN_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T12_01.png")),
                KeyT1_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T01_01.png")),
                KeyT2_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T02_01.png")),
                KeyT3_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T03_01.png")),
                KeyT4_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T04_01.png")),
                KeyT5_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T05_01.png")),
                KeyT6_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T06_01.png")),
                KeyT7_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T07_01.png")),
                KeyT8_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T08_01.png")),
                KeyT9_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T09_01.png")),
                KeyT10_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zenei\\T10_01.png")),
                KeyT10_EI_MIKAKU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T10_03.png")),
                KeyT11_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T11_01.png")),
                KeyT12_EI = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hanei\\T12_01.png")),
                KeyT1_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T01_01.png")),
                KeyT2_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T02_01.png")),
                KeyT3_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T03_01.png")),
                KeyT4_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T04_01.png")),
                KeyT5_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T05_01.png")),
                KeyT6_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T06_01.png")),
                KeyT7_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T07_01.png")),
                KeyT8_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T08_01.png")),
                KeyT9_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T09_01.png")),
                KeyT10_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T10_01.png")),
                KeyT11_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T11_01.png")),
                KeyT12_ZEN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\zensu\\T12_01.png")),
                KeyT1_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T01_01.png")),
                KeyT2_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T02_01.png")),

                KeyT3_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T03_01.png")),
                KeyT4_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T04_01.png")),
                KeyT5_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T05_01.png")),
                KeyT6_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T06_01.png")),
                KeyT7_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T07_01.png")),
                KeyT8_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T08_01.png")),
                KeyT9_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T09_01.png")),
                KeyT10_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T10_01.png")),
                KeyT11_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T11_01.png")),
                KeyT12_HAN_SU = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/ImeAssist/tenkey\\hansu\\T12_01.png"))

            };

          

            // 初期化
            InitializeComponent();
            // Runs after InitializeComponent, which loads the XAML and assigns named elements such
            // as TenkeyGrid. Init can therefore use those elements, and also every table field,
            // because field initializers run before the constructor body. It runs before
            // TenkeyGrid's DataContext is set, so any bindings inside the grid resolve against
            // tenkeyBindClass only after this call returns. Calling Init before
            // InitializeComponent would leave the named elements null.
            Init();

            //-------------------------
            // テンキーキーボードのデータアサイン
            //-------------------------
            TenkeyGrid.DataContext = tenkeyBindClass;

        }
    }
}
