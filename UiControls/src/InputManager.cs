/*
 * Routes text from the tenkey, QWERTY, TEGAKI and KIGOU panels of an ImeAssistControl either into
 * its editor control or, when inputMode is DIRECT, straight to the system as text, key codes or
 * romaji keystrokes, with TEGAKI text held in directBuffer until confirmed. The Request methods
 * change the editor or the buffer and then call NotifyChange. NotifyChange runs CandUpdate to
 * rebuild conversion or prediction candidates and resets the panels once nothing is being edited.
 * Commits go through RequestConfirm and RequestEnter, which may send text out via RequestOutput or
 * SendInputString and then reset with RequestClear or Init. The romaji tables feed ConvertRoma and
 * the direct tenkey reverse lookup.
 */
namespace UiControls {
    using DeviceControls;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Text.RegularExpressions;
    using System.Diagnostics;
    using VmControls;

    /// <summary>
    /// Holds the input state for one ImeAssistControl and reaches the editor, candidate list,
    /// panels and character selection area through ime. Several methods read ime.im instead of
    /// this, so values such as charType, keyType and undoData are read both through that reference
    /// and directly.
    /// </summary>
    public class InputManager {
        // keyboard asign
        private struct KeysMap {
            public int code;
            public bool shift;
            public bool direct;
            public bool zenkaku;

            /// <summary>
            /// The defaults match the most common table entry: no shift, direct true and zenkaku
            /// false. A letter such as 'a' and its capital 'A' share the same code and differ only
            /// in shift.
            /// </summary>
            public KeysMap(int _code, bool _shift = false, bool _direct = true, bool _zenkaku = false) {
                code = _code;
                shift = _shift;
                direct = _direct;
                zenkaku = _zenkaku;
            }
        }

        /// <summary>
        /// Decides which candidates CandUpdate builds: HENKAN asks for conversion candidates, while
        /// SP and YOSOKU both ask for predictive ones. RequestInput moves to YOSOKU on the first
        /// character for some char types, RequestSpace with HENKAN swaps HENKAN and YOSOKU, and
        /// NotifyChange and Layout drop back to SP.
        /// </summary>
        public enum SpaceType {
            SP = 1,
            HENKAN = 2,
            YOSOKU = 3,
        }

        /// <summary>
        /// Argument of RequestSpace. HAN asks for a half-width space and ZEN for a full-width one,
        /// while HENKAN on the editor path only swaps spaceType. In direct mode any value other
        /// than HAN sends a full-width space.
        /// </summary>
        public enum InputSpaceType {
            HAN = 1,
            ZEN = 2,
            HENKAN = 3,
        }

        /// <summary>
        /// Undo bookkeeping filled in by RequestConfirm and RequestEnter. After a commit they store
        /// the text that was being edited in undoString, store a length in undoTextLength and set
        /// undoMode to RETURN. InitUndoMode puts the mode back to UNDO before most other edits.
        /// </summary>
        public struct UndoData {
            public enum UndoMode {
                UNDO = 1,
                RETURN = 2,
                COPY = 3,
            };

            public UndoMode undoMode;
            public string copiedSaveString;
            public string undoString;
            public int undoTextLength;
        }

        /// <summary>
        /// IsDirect is true only for DIRECT and IsSingleLine only for SINGLE. IsMultiLine is true
        /// for every value except SINGLE, so it holds for both EDIT and DIRECT.
        /// </summary>
        public enum InputMode {
            EDIT = 1,
            SINGLE = 2,
            DIRECT = 3,
        }

        /// <summary>
        /// Result of the romaji conversion. result is the text to insert, and replaceLength counts
        /// how many characters at the end of the scanned input it stands for. An empty result with
        /// replaceLength 0 means no rule matched.
        /// </summary>
        public struct CONV_ROMA {
            public string result;
            public int replaceLength;
        }

        /// <summary>
        /// Init uses this control's editorControl during construction, so the editor and panels
        /// reached through it need to exist before an InputManager is created.
        /// </summary>
        private ImeAssistControl ime;
        /// <summary>
        /// Current character type. ChangeCharType sets it, and SetCharType, IsZen,
        /// IsDefaultInputMode and the direct-mode branches read it to pick the IME mode and the
        /// form of output.
        /// </summary>
        public CharacterType charType;
        /// <summary>
        /// Current panel. ChangeKeyType sets it, and in direct mode it chooses between key
        /// emulation, the romaji reverse lookup, plain text and the TEGAKI buffer.
        /// </summary>
        public KeyType keyType;
        public SpaceType spaceType = SpaceType.SP;
        /// <summary>
        /// Key type in effect just before KIGOU was opened. ChangeKeyType stores it only when
        /// switching to KIGOU, and it starts as TENKEY.
        /// </summary>
        public KeyType preKigouKeyType = KeyType.TENKEY;
        /// <summary>
        /// Not assigned inside this class. Most branches between the editor path and the direct
        /// path test it through IsDirect, IsSingleLine or IsMultiLine.
        /// </summary>
        public InputMode inputMode;

        // ローマ字入力テーブル
        private Dictionary<string, string[]> DICT_ROMA_BOIN = new Dictionary<string, string[]> {
            {"a", new string[]{"あ", "ア", "ｱ"}},
            {"i", new string[]{"い", "イ", "ｲ"}},
            {"u", new string[]{"う", "ウ", "ｳ"}},
            {"e", new string[]{"え", "エ", "ｴ"}},
            {"o", new string[]{"お", "オ", "ｵ"}}
        };
        /// <summary>
        /// Maps a vowel to its row in DICT_ROMA_SIIN in the order a, i, u, e, o. ConvertRoma2, 3
        /// and 4 look up the final vowel here, so "e" gives row 3.
        /// </summary>
        private Dictionary<string, int> DICT_ROMA_BOIN_INDEX = new Dictionary<string, int> {
            {"a", 0},
            {"i", 1},
            {"u", 2},
            {"e", 3},
            {"o", 4}
        };
        /// <summary>
        /// Consonant prefixes of one to three letters, each with five rows for a, i, u, e and o.
        /// Each row holds the hiragana, katakana and half-width katakana forms picked by the index
        /// argument. Empty rows give an empty result, which makes ConvertRoma drop a letter and
        /// retry. For example "kwi" hits the empty "kw" row 1, so "wi" is tried next and gives
        /// "うぃ".
        /// </summary>
        private Dictionary<string, string[][]> DICT_ROMA_SIIN = new Dictionary<string, string[][]> {
            {"k", new string[][]{new string[]{"か", "カ", "ｶ"}, new string[]{"き", "キ", "ｷ"}, new string[]{"く", "ク", "ｸ"}, new string[]{"け", "ケ", "ｹ"}, new string[]{"こ", "コ", "ｺ"}}},
            {"s", new string[][]{new string[]{"さ", "サ", "ｻ"}, new string[]{"し", "シ", "ｼ"}, new string[]{"す", "ス", "ｽ"}, new string[]{"せ", "セ", "ｾ"}, new string[]{"そ", "ソ", "ｿ"}}},
            {"t", new string[][]{new string[]{"た", "タ", "ﾀ"}, new string[]{"ち", "チ", "ﾁ"}, new string[]{"つ", "ツ", "ﾂ"}, new string[]{"て", "テ", "ﾃ"}, new string[]{"と", "ト", "ﾄ"}}},
            {"n", new string[][]{new string[]{"な", "ナ", "ﾅ"}, new string[]{"に", "ニ", "ﾆ"}, new string[]{"ぬ", "ヌ", "ﾇ"}, new string[]{"ね", "ネ", "ﾈ"}, new string[]{"の", "ノ", "ﾉ"}}},
            {"h", new string[][]{new string[]{"は", "ハ", "ﾊ"}, new string[]{"ひ", "ヒ", "ﾋ"}, new string[]{"ふ", "フ", "ﾌ"}, new string[]{"へ", "ヘ", "ﾍ"}, new string[]{"ほ", "ホ", "ﾎ"}}},
            {"m", new string[][]{new string[]{"ま", "マ", "ﾏ"}, new string[]{"み", "ミ", "ﾐ"}, new string[]{"む", "ム", "ﾑ"}, new string[]{"め", "メ", "ﾒ"}, new string[]{"も", "モ", "ﾓ"}}},
            {"y", new string[][]{new string[]{"や", "ヤ", "ﾔ"}, new string[]{"い", "イ", "ｲ"}, new string[]{"ゆ", "ユ", "ﾕ"}, new string[]{"いぇ", "イェ", "ｲｪ"}, new string[]{"よ", "ヨ", "ﾖ"}}},
            {"r", new string[][]{new string[]{"ら", "ラ", "ﾗ"}, new string[]{"り", "リ", "ﾘ"}, new string[]{"る", "ル", "ﾙ"}, new string[]{"れ", "レ", "ﾚ"}, new string[]{"ろ", "ロ", "ﾛ"}}},
            {"w", new string[][]{new string[]{"わ", "ワ", "ﾜ"}, new string[]{"うぃ", "ウィ", "ｳｨ"}, new string[]{"う", "ウ", "ｳ"}, new string[]{"うぇ", "ウェ", "ｳｪ"}, new string[]{"を", "ヲ", "ｦ"}}},
            {"g", new string[][]{new string[]{"が", "ガ", "ｶﾞ"}, new string[]{"ぎ", "ギ", "ｷﾞ"}, new string[]{"ぐ", "グ", "ｸﾞ"}, new string[]{"げ", "ゲ", "ｹﾞ"}, new string[]{"ご", "ゴ", "ｺﾞ"}}},
            {"z", new string[][]{new string[]{"ざ", "ザ", "ｻﾞ"}, new string[]{"じ", "ジ", "ｼﾞ"}, new string[]{"ず", "ズ", "ｽﾞ"}, new string[]{"ぜ", "ゼ", "ｾﾞ"}, new string[]{"ぞ", "ゾ", "ｿﾞ"}}},
            {"d", new string[][]{new string[]{"だ", "ダ", "ﾀﾞ"}, new string[]{"ぢ", "ヂ", "ﾁﾞ"}, new string[]{"づ", "ヅ", "ﾂﾞ"}, new string[]{"で", "デ", "ﾃﾞ"}, new string[]{"ど", "ド", "ﾄﾞ"}}},
            {"b", new string[][]{new string[]{"ば", "バ", "ﾊﾞ"}, new string[]{"び", "ビ", "ﾋﾞ"}, new string[]{"ぶ", "ブ", "ﾌﾞ"}, new string[]{"べ", "ベ", "ﾍﾞ"}, new string[]{"ぼ", "ボ", "ﾎﾞ"}}},
            {"p", new string[][]{new string[]{"ぱ", "パ", "ﾊﾟ"}, new string[]{"ぴ", "ピ", "ﾋﾟ"}, new string[]{"ぷ", "プ", "ﾌﾟ"}, new string[]{"ぺ", "ペ", "ﾍﾟ"}, new string[]{"ぽ", "ポ", "ﾎﾟ"}}},
            {"q", new string[][]{new string[]{"くぁ", "クァ", "ｸｧ"}, new string[]{"くぃ", "クィ", "ｸｨ"}, new string[]{"く", "ク", "ｸ"}, new string[]{"くぇ", "クェ", "ｸｪ"}, new string[]{"くぉ", "クォ", "ｸｫ"}}},
            {"f", new string[][]{new string[]{"ふぁ", "ファ", "ﾌｧ"}, new string[]{"ふぃ", "フィ", "ﾌｨ"}, new string[]{"ふ", "フ", "ﾌ"}, new string[]{"ふぇ", "フェ", "ﾌｪ"}, new string[]{"ふぉ", "フォ", "ﾌｫ"}}},
            {"j", new string[][]{new string[]{"じゃ", "ジャ", "ｼﾞｬ"}, new string[]{"じ", "ジ", "ｼﾞ"}, new string[]{"じゅ", "ジュ", "ｼﾞｭ"}, new string[]{"じぇ", "ジェ", "ｼﾞｪ"}, new string[]{"じょ", "ジョ", "ｼﾞｮ"}}},
            {"l", new string[][]{new string[]{"ぁ", "ァ", "ｧ"}, new string[]{"ぃ", "ィ", "ｨ"}, new string[]{"ぅ", "ゥ", "ｩ"}, new string[]{"ぇ", "ェ", "ｪ"}, new string[]{"ぉ", "ォ", "ｫ"}}},
            {"x", new string[][]{new string[]{"ぁ", "ァ", "ｧ"}, new string[]{"ぃ", "ィ", "ｨ"}, new string[]{"ぅ", "ゥ", "ｩ"}, new string[]{"ぇ", "ェ", "ｪ"}, new string[]{"ぉ", "ォ", "ｫ"}}},
            {"c", new string[][]{new string[]{"か", "カ", "ｶ"}, new string[]{"し", "シ", "ｼ"}, new string[]{"く", "ク", "ｸ"}, new string[]{"せ", "セ", "ｾ"}, new string[]{"こ", "コ", "ｺ"}}},
            {"v", new string[][]{new string[]{"ヴぁ", "ヴァ", "ｳﾞｧ"}, new string[]{"ヴぃ", "ヴィ", "ｳﾞｨ"}, new string[]{"ヴ", "ヴ", "ｳﾞ"}, new string[]{"ヴぇ", "ヴェ", "ｳﾞｪ"}, new string[]{"ヴぉ", "ヴォ", "ｳﾞｫ"}}},
            {"ky", new string[][]{new string[]{"きゃ", "キャ", "ｷｬ"}, new string[]{"きぃ", "キィ", "ｷｨ"}, new string[]{"きゅ", "キュ", "ｷｭ"}, new string[]{"きぇ", "キェ", "ｷｪ"}, new string[]{"きょ", "キョ", "ｷｮ"}}},
            {"sy", new string[][]{new string[]{"しゃ", "シャ", "ｼｬ"}, new string[]{"しぃ", "シィ", "ｼｨ"}, new string[]{"しゅ", "シュ", "ｼｭ"}, new string[]{"しぇ", "シェ", "ｼｪ"}, new string[]{"しょ", "ショ", "ｼｮ"}}},
            {"ty", new string[][]{new string[]{"ちゃ", "チャ", "ﾁｬ"}, new string[]{"ちぃ", "チィ", "ﾃｨ"}, new string[]{"ちゅ", "チュ", "ﾁｭ"}, new string[]{"ちぇ", "チェ", "ﾁｪ"}, new string[]{"ちょ", "チョ", "ﾁｮ"}}},
            {"ny", new string[][]{new string[]{"にゃ", "ニャ", "ﾆｬ"}, new string[]{"にぃ", "ニィ", "ﾆｨ"}, new string[]{"にゅ", "ニュ", "ﾆｭ"}, new string[]{"にぇ", "ニェ", "ﾆｪ"}, new string[]{"にょ", "ニョ", "ﾆｮ"}}},
            {"hy", new string[][]{new string[]{"ひゃ", "ヒャ", "ﾋｬ"}, new string[]{"ひぃ", "ヒィ", "ﾋｨ"}, new string[]{"ひゅ", "ヒュ", "ﾋｭ"}, new string[]{"ひぇ", "ヒェ", "ﾋｪ"}, new string[]{"ひょ", "ヒョ", "ﾋｮ"}}},
            {"my", new string[][]{new string[]{"みゃ", "ミャ", "ﾐｬ"}, new string[]{"みぃ", "ミィ", "ﾐｨ"}, new string[]{"みゅ", "ミュ", "ﾐｭ"}, new string[]{"みぇ", "ミェ", "ﾐｪ"}, new string[]{"みょ", "ミョ", "ﾐｮ"}}},
            {"ry", new string[][]{new string[]{"りゃ", "リャ", "ﾘｬ"}, new string[]{"りぃ", "リィ", "ﾘｨ"}, new string[]{"りゅ", "リュ", "ﾘｭ"}, new string[]{"りぇ", "リェ", "ﾘｪ"}, new string[]{"りょ", "リョ", "ﾘｮ"}}},
            {"wy", new string[][]{new string[]{"", "", ""}, new string[]{"ゐ", "ヰ", "ヰ"}, new string[]{"", "", ""}, new string[]{"ゑ", "ヱ", "ゑ"}, new string[]{"", "", ""}}},
            {"gy", new string[][]{new string[]{"ぎゃ", "ギャ", "ｷﾞｬ"}, new string[]{"ぎぃ", "ギィ", "ｷﾞｨ"}, new string[]{"ぎゅ", "ギュ", "ｷﾞｭ"}, new string[]{"ぎぇ", "ギェ", "ｷﾞｪ"}, new string[]{"ぎょ", "ギョ", "ｷﾞｮ"}}},
            {"zy", new string[][]{new string[]{"じゃ", "ジャ", "ｼﾞｬ"}, new string[]{"じぃ", "ジィ", "ｼﾞｨ"}, new string[]{"じゅ", "ジュ", "ｼﾞｭ"}, new string[]{"じぇ", "ジェ", "ｼﾞｪ"}, new string[]{"じょ", "ジョ", "ｼﾞｮ"}}},
            {"dy", new string[][]{new string[]{"ぢゃ", "ヂャ", "ﾁﾞｬ"}, new string[]{"ぢぃ", "ヂィ", "ﾁﾞｨ"}, new string[]{"ぢゅ", "ヂュ", "ﾁﾞｭ"}, new string[]{"ぢぇ", "ヂェ", "ﾁﾞｪ"}, new string[]{"ぢょ", "ヂョ", "ﾁﾞｮ"}}},
            {"by", new string[][]{new string[]{"びゃ", "ビャ", "ﾋﾞｬ"}, new string[]{"びぃ", "ビィ", "ﾋﾞｨ"}, new string[]{"びゅ", "ビュ", "ﾋﾞｭ"}, new string[]{"びぇ", "ビェ", "ﾋﾞｪ"}, new string[]{"びょ", "ビョ", "ﾋﾞｮ"}}},
            {"py", new string[][]{new string[]{"ぴゃ", "ピャ", "ﾋﾟｬ"}, new string[]{"ぴぃ", "ピィ", "ﾋﾟｨ"}, new string[]{"ぴゅ", "ピュ", "ﾋﾟｭ"}, new string[]{"ぴぇ", "ピェ", "ﾋﾟｪ"}, new string[]{"ぴょ", "ピョ", "ﾋﾟｮ"}}},
            {"qy", new string[][]{new string[]{"くゃ", "クャ", "ｸｬ"}, new string[]{"くぃ", "クィ", "ｸｨ"}, new string[]{"くゅ", "クュ", "ｸｭ"}, new string[]{"くぇ", "クェ", "ｸｪ"}, new string[]{"くぉ", "クォ", "ｸｫ"}}},
            {"fy", new string[][]{new string[]{"ふゃ", "フャ", "ﾌｬ"}, new string[]{"ふぃ", "フィ", "ﾌｨ"}, new string[]{"ふゅ", "フュ", "ﾌｭ"}, new string[]{"ふぇ", "フェ", "ﾌｪ"}, new string[]{"ふょ", "フョ", "ﾌｮ"}}},
            {"jy", new string[][]{new string[]{"じゃ", "ジャ", "ｼﾞｬ"}, new string[]{"じぃ", "ジィ", "ｼﾞｨ"}, new string[]{"じゅ", "ジュ", "ｼﾞｭ"}, new string[]{"じぇ", "ジェ", "ｼﾞｪ"}, new string[]{"じょ", "ジョ", "ｼﾞｮ"}}},
            {"ly", new string[][]{new string[]{"ゃ", "ャ", "ｬ"}, new string[]{"ぃ", "ィ", "ｨ"}, new string[]{"ゅ", "ュ", "ｭ"}, new string[]{"ぇ", "ェ", "ｪ"}, new string[]{"ょ", "ョ", "ｮ"}}},
            {"xy", new string[][]{new string[]{"ゃ", "ャ", "ｬ"}, new string[]{"ぃ", "ィ", "ｨ"}, new string[]{"ゅ", "ュ", "ｭ"}, new string[]{"ぇ", "ェ", "ｪ"}, new string[]{"ょ", "ョ", "ｮ"}}},
            {"cy", new string[][]{new string[]{"ちゃ", "チャ", "ﾁｬ"}, new string[]{"ちぃ", "チィ", "ﾁｨ"}, new string[]{"ちゅ", "チュ", "ﾁｭ"}, new string[]{"ちぇ", "チェ", "ﾁｪ"}, new string[]{"ちょ", "チョ", "ﾁｮ"}}},
            {"vy", new string[][]{new string[]{"ヴゃ", "ヴァ", "ｳﾞｧ"}, new string[]{"ヴぃ", "ヴィ", "ｳﾞｨ"}, new string[]{"ヴゅ", "ヴュ", "ｳﾞｭ"}, new string[]{"ヴぇ", "ヴェ", "ｳﾞｪ"}, new string[]{"ヴょ", "ヴョ", "ｳﾞｮ"}}},
            {"sh", new string[][]{new string[]{"しゃ", "シャ", "ｼｬ"}, new string[]{"し", "シ", "ｼ"}, new string[]{"しゅ", "シュ", "ｼｭ"}, new string[]{"しぇ", "シェ", "ｼｪ"}, new string[]{"しょ", "ショ", "ｼｮ"}}},
            {"th", new string[][]{new string[]{"てゃ", "テャ", "ﾃｬ"}, new string[]{"てぃ", "ティ", "ﾃｨ"}, new string[]{"てゅ", "テュ", "ﾃｭ"}, new string[]{"てぇ", "テェ", "ﾃｪ"}, new string[]{"てょ", "テョ", "ﾃｮ"}}},
            {"wh", new string[][]{new string[]{"うぁ", "ウァ", "ｳｧ"}, new string[]{"うぃ", "ウィ", "ｳｨ"}, new string[]{"う", "ウ", "ｳ"}, new string[]{"うぇ", "ウェ", "ｳｪ"}, new string[]{"うぉ", "ウォ", "ｳｫ"}}},
            {"dh", new string[][]{new string[]{"でゃ", "デャ", "ﾃﾞｬ"}, new string[]{"でぃ", "ディ", "ﾃﾞｨ"}, new string[]{"でゅ", "デュ", "ﾃﾞｭ"}, new string[]{"でぇ", "デェ", "ﾃﾞｪ"}, new string[]{"でょ", "デョ", "ﾃﾞｮ"}}},
            {"ch", new string[][]{new string[]{"ちゃ", "チャ", "ﾁｬ"}, new string[]{"ち", "チ", "ﾁ"}, new string[]{"ちゅ", "チュ", "ﾁｭ"}, new string[]{"ちぇ", "チェ", "ﾁｪ"}, new string[]{"ちょ", "チョ", "ﾁｮ"}}},
            {"ts", new string[][]{new string[]{"つぁ", "ツァ", "ﾂｧ"}, new string[]{"つぃ", "ツィ", "ﾂｨ"}, new string[]{"つ", "ツ", "ﾂ"}, new string[]{"つぇ", "ツェ", "ﾂｪ"}, new string[]{"つぉ", "ツォ", "ﾂｫ"}}},
            {"kw", new string[][]{new string[]{"くぁ", "クァ", "ｸｧ"}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"", "", ""}}},
            {"sw", new string[][]{new string[]{"すぁ", "スァ", "ｽｧ"}, new string[]{"すぃ", "スィ", "ｽｨ"}, new string[]{"すぅ", "スゥ", "ｽｩ"}, new string[]{"すぇ", "スェ", "ｽｪ"}, new string[]{"すぉ", "スォ", "ｽｫ"}}},
            {"tw", new string[][]{new string[]{"とぁ", "トァ", "ﾄｧ"}, new string[]{"とぃ", "トィ", "ﾄｨ"}, new string[]{"とぅ", "トゥ", "ﾄｩ"}, new string[]{"とぇ", "トェ", "ﾄｪ"}, new string[]{"とぉ", "トォ", "ﾄｫ"}}},
            {"gw", new string[][]{new string[]{"ぐぁ", "グァ", "ｸﾞｧ"}, new string[]{"ぐぃ", "グィ", "ｸﾞｨ"}, new string[]{"ぐぅ", "グゥ", "ｸﾞｩ"}, new string[]{"ぐぇ", "グェ", "ｸﾞｪ"}, new string[]{"ぐぉ", "グォ", "ｸﾞｫ"}}},
            {"dw", new string[][]{new string[]{"どぁ", "ドァ", "ﾄﾞｧ"}, new string[]{"どぃ", "ドィ", "ﾄﾞｨ"}, new string[]{"どぅ", "ドゥ", "ﾄﾞｩ"}, new string[]{"どぇ", "ドェ", "ﾄﾞｪ"}, new string[]{"どぉ", "ドォ", "ﾄﾞｫ"}}},
            {"qw", new string[][]{new string[]{"くぁ", "クァ", "ｸｧ"}, new string[]{"くぃ", "クィ", "ｸｨ"}, new string[]{"くぅ", "クゥ", "ｸｩ"}, new string[]{"くぇ", "クェ", "ｸｪ"}, new string[]{"くぉ", "クォ", "ｸｫ"}}},
            {"fw", new string[][]{new string[]{"ふぁ", "ファ", "ﾌｧ"}, new string[]{"ふぃ", "フィ", "ﾌｨ"}, new string[]{"ふぅ", "フゥ", "ﾌｩ"}, new string[]{"ふぇ", "フェ", "ﾌｪ"}, new string[]{"ふぉ", "フォ", "ﾌｫ"}}},
            {"lw", new string[][]{new string[]{"ゎ", "ヮ", "ヮ"}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"", "", ""}}},
            {"xw", new string[][]{new string[]{"ゎ", "ヮ", "ヮ"}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"", "", ""}}},
            {"lk", new string[][]{new string[]{"ヵ", "ヵ", "ヵ"}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"ヶ", "ヶ", "ヶ"}, new string[]{"", "", ""}}},
            {"xk", new string[][]{new string[]{"ヵ", "ヵ", "ヵ"}, new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"ヶ", "ヶ", "ヶ"}, new string[]{"", "", ""}}},
            {"lt", new string[][]{new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"っ", "ッ", "ｯ"}, new string[]{"", "", ""}, new string[]{"", "", ""}}},
            {"xt", new string[][]{new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"っ", "ッ", "ｯ"}, new string[]{"", "", ""}, new string[]{"", "", ""}}},
            {"lts", new string[][]{new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"っ", "ッ", "ｯ"}, new string[]{"", "", ""}, new string[]{"", "", ""}}},
            {"xts", new string[][]{new string[]{"", "", ""}, new string[]{"", "", ""}, new string[]{"っ", "ッ", "ｯ"}, new string[]{"", "", ""}, new string[]{"", "", ""}}}
        };
        /// <summary>
        /// The two spellings that give ん on their own, and ConvertRoma treats input ending in one
        /// of them like input ending in a vowel. When ConvertRoma3 or ConvertRoma4 find one, any
        /// doubled letter they detected is ignored, so "nnn" gives a single ん for two letters.
        /// </summary>
        private Dictionary<string, string[]> DICT_ROMA_NN = new Dictionary<string, string[]> {
            {"nn", new string[]{"ん", "ン", "ﾝ"}},
            {"xn", new string[]{"ん", "ン", "ﾝ"}}
        };

        /// <summary>
        /// Reverse table for direct tenkey input. RequestInputDirect takes the first pair whose
        /// three forms contain the requested text and types that pair's key as letters. Every key
        /// here is made of lowercase letters that have entries in the QWERTY key table, so each
        /// letter can be sent as a key code. For example "ガ" is found under "ga" and sent as the
        /// keys for 'g' then 'a'.
        /// </summary>
        private Dictionary<string, string[]> DICT_ROMA_REV_CONVERT = new Dictionary<string, string[]> {
            {"a", new string[]{"あ", "ア", "ｱ"}},
            {"i", new string[]{"い", "イ", "ｲ"}},
            {"u", new string[]{"う", "ウ", "ｳ"}},
            {"e", new string[]{"え", "エ", "ｴ"}},
            {"o", new string[]{"お", "オ", "ｵ"}},
            {"ka", new string[]{"か", "カ", "ｶ"}},
            {"ki", new string[]{"き", "キ", "ｷ"}},
            {"ku", new string[]{"く", "ク", "ｸ"}},
            {"ke", new string[]{"け", "ケ", "ｹ"}},
            {"ko", new string[]{"こ", "コ", "ｺ"}},
            {"sa", new string[]{"さ", "サ", "ｻ"}},
            {"si", new string[]{"し", "シ", "ｼ"}},
            {"su", new string[]{"す", "ス", "ｽ"}},
            {"se", new string[]{"せ", "セ", "ｾ"}},
            {"so", new string[]{"そ", "ソ", "ｿ"}},
            {"ta", new string[]{"た", "タ", "ﾀ"}},
            {"ti", new string[]{"ち", "チ", "ﾁ"}},
            {"tu", new string[]{"つ", "ツ", "ﾂ"}},
            {"te", new string[]{"て", "テ", "ﾃ"}},
            {"to", new string[]{"と", "ト", "ﾄ"}},
            {"na", new string[]{"な", "ナ", "ﾅ"}},
            {"ni", new string[]{"に", "ニ", "ﾆ"}},
            {"nu", new string[]{"ぬ", "ヌ", "ﾇ"}},
            {"ne", new string[]{"ね", "ネ", "ﾈ"}},
            {"no", new string[]{"の", "ノ", "ﾉ"}},
            {"ha", new string[]{"は", "ハ", "ﾊ"}},
            {"hi", new string[]{"ひ", "ヒ", "ﾋ"}},
            {"hu", new string[]{"ふ", "フ", "ﾌ"}},
            {"he", new string[]{"へ", "ヘ", "ﾍ"}},
            {"ho", new string[]{"ほ", "ホ", "ﾎ"}},
            {"ma", new string[]{"ま", "マ", "ﾏ"}},
            {"mi", new string[]{"み", "ミ", "ﾐ"}},
            {"mu", new string[]{"む", "ム", "ﾑ"}},
            {"me", new string[]{"め", "メ", "ﾒ"}},
            {"mo", new string[]{"も", "モ", "ﾓ"}},
            {"ya", new string[]{"や", "ヤ", "ﾔ"}},
            {"yu", new string[]{"ゆ", "ユ", "ﾕ"}},
            {"yo", new string[]{"よ", "ヨ", "ﾖ"}},
            {"ra", new string[]{"ら", "ラ", "ﾗ"}},
            {"ri", new string[]{"り", "リ", "ﾘ"}},
            {"ru", new string[]{"る", "ル", "ﾙ"}},
            {"re", new string[]{"れ", "レ", "ﾚ"}},
            {"ro", new string[]{"ろ", "ロ", "ﾛ"}},
            {"wa", new string[]{"わ", "ワ", "ﾜ"}},
            {"wo", new string[]{"を", "ヲ", "ｦ"}},
            {"nn", new string[]{"ん", "ン", "ﾝ"}},
            {"ga", new string[]{"が", "ガ", "ｶﾞ"}},
            {"gi", new string[]{"ぎ", "ギ", "ｷﾞ"}},
            {"gu", new string[]{"ぐ", "グ", "ｸﾞ"}},
            {"ge", new string[]{"げ", "ゲ", "ｹﾞ"}},
            {"go", new string[]{"ご", "ゴ", "ｺﾞ"}},
            {"za", new string[]{"ざ", "ザ", "ｻﾞ"}},
            {"zi", new string[]{"じ", "ジ", "ｼﾞ"}},
            {"zu", new string[]{"ず", "ズ", "ｽﾞ"}},
            {"ze", new string[]{"ぜ", "ゼ", "ｾﾞ"}},
            {"zo", new string[]{"ぞ", "ゾ", "ｿﾞ"}},
            {"da", new string[]{"だ", "ダ", "ﾀﾞ"}},
            {"di", new string[]{"ぢ", "ヂ", "ﾁﾞ"}},
            {"du", new string[]{"づ", "ヅ", "ﾂﾞ"}},
            {"de", new string[]{"で", "デ", "ﾃﾞ"}},
            {"do", new string[]{"ど", "ド", "ﾄﾞ"}},
            {"ba", new string[]{"ば", "バ", "ﾊﾞ"}},
            {"bi", new string[]{"び", "ビ", "ﾋﾞ"}},
            {"bu", new string[]{"ぶ", "ブ", "ﾌﾞ"}},
            {"be", new string[]{"べ", "ベ", "ﾍﾞ"}},
            {"bo", new string[]{"ぼ", "ボ", "ﾎﾞ"}},
            {"pa", new string[]{"ぱ", "パ", "ﾊﾟ"}},
            {"pi", new string[]{"ぴ", "ピ", "ﾋﾟ"}},
            {"pu", new string[]{"ぷ", "プ", "ﾌﾟ"}},
            {"pe", new string[]{"ぺ", "ペ", "ﾍﾟ"}},
            {"po", new string[]{"ぽ", "ポ", "ﾎﾟ"}},
            {"xa", new string[]{"ぁ", "ァ", "ｧ"}},
            {"xi", new string[]{"ぃ", "ィ", "ｨ"}},
            {"xu", new string[]{"ぅ", "ゥ", "ｩ"}},
            {"xe", new string[]{"ぇ", "ェ", "ｪ"}},
            {"xo", new string[]{"ぉ", "ォ", "ｫ"}},
            {"xya", new string[]{"ゃ", "ャ", "ｬ"}},
            {"xyu", new string[]{"ゅ", "ュ", "ｭ"}},
            {"xyo", new string[]{"ょ", "ョ", "ｮ"}},
            {"xwa", new string[]{"ゎ", "ヮ", "ヮ"}},
            {"xtu", new string[]{"っ", "ッ", "ｯ"}}
        };

      
        /// <summary>
        /// An n followed by another consonant. ConvertRoma replaces the n with ん and keeps the
        /// consonant for the next syllable. There is no entry for y or n, so "ny" and "nn" are left
        /// to the other tables.
        /// </summary>
        private Dictionary<string, string[]> DICT_ROMA_NN_SIIN = new Dictionary<string, string[]> {
            {"nk", new string[]{"ん", "ン", "ﾝ"}},
            {"ns", new string[]{"ん", "ン", "ﾝ"}},
            {"nt", new string[]{"ん", "ン", "ﾝ"}},
            {"nh", new string[]{"ん", "ン", "ﾝ"}},
            {"nm", new string[]{"ん", "ン", "ﾝ"}},
            {"nr", new string[]{"ん", "ン", "ﾝ"}},
            {"nw", new string[]{"ん", "ン", "ﾝ"}},
            {"ng", new string[]{"ん", "ン", "ﾝ"}},
            {"nz", new string[]{"ん", "ン", "ﾝ"}},
            {"nd", new string[]{"ん", "ン", "ﾝ"}},
            {"nb", new string[]{"ん", "ン", "ﾝ"}},
            {"np", new string[]{"ん", "ン", "ﾝ"}},
            {"nq", new string[]{"ん", "ン", "ﾝ"}},
            {"nf", new string[]{"ん", "ン", "ﾝ"}},
            {"nj", new string[]{"ん", "ン", "ﾝ"}},
            {"nl", new string[]{"ん", "ン", "ﾝ"}},
            {"nx", new string[]{"ん", "ン", "ﾝ"}},
            {"nc", new string[]{"ん", "ン", "ﾝ"}},
            {"nv", new string[]{"ん", "ン", "ﾝ"}}
        };

        /// <summary>
        /// Small tsu forms, indexed like the table columns. ConvertRoma3 and ConvertRoma4 put one
        /// in front of a syllable whose consonant was typed twice.
        /// </summary>
        private string[] DICT_ROMA_SOKUON = new string[] {
            "っ", "ッ", "ｯ"
        };

        // キーボードマッピング
        private Dictionary<char, KeysMap> DICT_QWERTY_KEYS = new Dictionary<char, KeysMap> {
            {'a', new KeysMap(0x41, false, true, false)},
            {'b', new KeysMap(0x42, false, true, false)},
            {'c', new KeysMap(0x43, false, true, false)},
            {'d', new KeysMap(0x44, false, true, false)},
            {'e', new KeysMap(0x45, false, true, false)},
            {'f', new KeysMap(0x46, false, true, false)},
            {'g', new KeysMap(0x47, false, true, false)},
            {'h', new KeysMap(0x48, false, true, false)},
            {'i', new KeysMap(0x49, false, true, false)},
            {'j', new KeysMap(0x4a, false, true, false)},
            {'k', new KeysMap(0x4b, false, true, false)},
            {'l', new KeysMap(0x4c, false, true, false)},
            {'m', new KeysMap(0x4d, false, true, false)},
            {'n', new KeysMap(0x4e, false, true, false)},
            {'o', new KeysMap(0x4f, false, true, false)},
            {'p', new KeysMap(0x50, false, true, false)},
            {'q', new KeysMap(0x51, false, true, false)},
            {'r', new KeysMap(0x52, false, true, false)},
            {'s', new KeysMap(0x53, false, true, false)},
            {'t', new KeysMap(0x54, false, true, false)},
            {'u', new KeysMap(0x55, false, true, false)},
            {'v', new KeysMap(0x56, false, true, false)},
            {'w', new KeysMap(0x57, false, true, false)},
            {'x', new KeysMap(0x58, false, true, false)},
            {'y', new KeysMap(0x59, false, true, false)},
            {'z', new KeysMap(0x5a, false, true, false)},
            {'A', new KeysMap(0x41, true, true, false)},
            {'B', new KeysMap(0x42, true, true, false)},
            {'C', new KeysMap(0x43, true, true, false)},
            {'D', new KeysMap(0x44, true, true, false)},
            {'E', new KeysMap(0x45, true, true, false)},
            {'F', new KeysMap(0x46, true, true, false)},
            {'G', new KeysMap(0x47, true, true, false)},
            {'H', new KeysMap(0x48, true, true, false)},
            {'I', new KeysMap(0x49, true, true, false)},
            {'J', new KeysMap(0x4a, true, true, false)},
            {'K', new KeysMap(0x4b, true, true, false)},
            {'L', new KeysMap(0x4c, true, true, false)},
            {'M', new KeysMap(0x4d, true, true, false)},
            {'N', new KeysMap(0x4e, true, true, false)},
            {'O', new KeysMap(0x4f, true, true, false)},
            {'P', new KeysMap(0x50, true, true, false)},
            {'Q', new KeysMap(0x51, true, true, false)},
            {'R', new KeysMap(0x52, true, true, false)},
            {'S', new KeysMap(0x53, true, true, false)},
            {'T', new KeysMap(0x54, true, true, false)},
            {'U', new KeysMap(0x55, true, true, false)},
            {'V', new KeysMap(0x56, true, true, false)},
            {'W', new KeysMap(0x57, true, true, false)},
            {'X', new KeysMap(0x58, true, true, false)},
            {'Y', new KeysMap(0x59, true, true, false)},
            {'Z', new KeysMap(0x5a, true, true, false)},
            {'１', new KeysMap(0x31, false, true, false)},
            {'２', new KeysMap(0x32, false, true, false)},
            {'３', new KeysMap(0x33, false, true, false)},
            {'４', new KeysMap(0x34, false, true, false)},
            {'５', new KeysMap(0x35, false, true, false)},
            {'６', new KeysMap(0x36, false, true, false)},
            {'７', new KeysMap(0x37, false, true, false)},
            {'８', new KeysMap(0x38, false, true, false)},
            {'９', new KeysMap(0x39, false, true, false)},
            {'０', new KeysMap(0x30, false, true, false)},
            {'1', new KeysMap(0x31, false, true, false)},
            {'2', new KeysMap(0x32, false, true, false)},
            {'3', new KeysMap(0x33, false, true, false)},
            {'4', new KeysMap(0x34, false, true, false)},
            {'5', new KeysMap(0x35, false, true, false)},
            {'6', new KeysMap(0x36, false, true, false)},
            {'7', new KeysMap(0x37, false, true, false)},
            {'8', new KeysMap(0x38, false, true, false)},
            {'9', new KeysMap(0x39, false, true, false)},
            {'0', new KeysMap(0x30, false, true, false)},
            {'！', new KeysMap(0x31, true, true, false)},
            {'？', new KeysMap(0x6f, true, true, false)},
            {'、', new KeysMap(0xbc, false, true, false)},
            {'。', new KeysMap(0xbe, false, true, false)},
            {'ー', new KeysMap(0xbd, false, true, false)},
            {'”', new KeysMap(0x32, true, true, false)},
            {'＃', new KeysMap(0x33, true, true, false)},
            {'＄', new KeysMap(0x34, true, true, false)},
            {'％', new KeysMap(0x35, true, true, false)},
            {'＆', new KeysMap(0x36, true, true, false)},
            {'’', new KeysMap(0x37, true, true, false)},
            {'（', new KeysMap(0x38, true, true, false)},
            {'）', new KeysMap(0x39, true, true, false)},
            {'＿', new KeysMap(0xe2, true, true, false)},
            {'＝', new KeysMap(0xbd, true, true, false)},
            {'-', new KeysMap(0xbd, false, true, false)},
            {'ｰ', new KeysMap(0xbd, false, true, false)},
            {'!', new KeysMap(0x31, true, true, false)},
            {'?', new KeysMap(0x6f, true, true, false)},
            {',', new KeysMap(0xbc, false, false, false)},
            {'.', new KeysMap(0xbe, false, false, false)},
            {'､', new KeysMap(0xbc, false, false, false)},
            {'｡', new KeysMap(0xbe, false, false, false)},
            {'\"', new KeysMap(0x32, true, true, false)},
            {'#', new KeysMap(0x33, true, true, false)},
            {'$', new KeysMap(0x34, true, true, false)},
            {'%', new KeysMap(0x35, true, true, false)},
            {'&', new KeysMap(0x36, true, true, false)},
            {'\'', new KeysMap(0x37, true, true, false)},
            {'(', new KeysMap(0x38, true, true, false)},
            {')', new KeysMap(0x39, true, true, false)},
            {'_', new KeysMap(0xe2, true, true, false)},
            {'=', new KeysMap(0xbd, true, true, false)},
            {'・', new KeysMap(0x6f, false, true, false)},
            {'･', new KeysMap(0x6f, false, true, false)},
            {'～', new KeysMap(0xde, true, true, false)},
            {'｢', new KeysMap(0xdb, false, true, false)},
            {'｣', new KeysMap(0xdd, false, true, false)},
            {'「', new KeysMap(0xdb, false, true, false)},
            {'」', new KeysMap(0xdd, false, true, false)},
        };

        // 入力バッファ
        public string preCandString = "";
        /// <summary>
        /// Counts spaces entered in a row through RequestInput. Any other editor input through
        /// RequestInput, and every RequestConfirm, set it back to 0.
        /// </summary>
        private int prePredictionCount = 0;

        /// <summary>
        /// Set to true by Init. The next successful editor input through RequestInput uses it to
        /// switch spaceType to YOSOKU for some char types, then clears it.
        /// </summary>
        public bool isFirst = true;
        /// <summary>
        /// Text held in direct mode with the TEGAKI panel until RequestConfirm sends it with
        /// SendInputString. Init empties it, and so do RequestClear, RequestClearSelect and a
        /// backspace on a non-empty buffer.
        /// </summary>
        public string directBuffer = "";
        public UndoData undoData;
        public bool isPrevModeHira = false;

        /// <summary>
        /// Runs Init first, so at construction the editor is reset and, outside direct mode,
        /// focused.
        /// </summary>
        public InputManager(ImeAssistControl imeAssistControl) {
            this.ime = imeAssistControl;
            Init();

            // UndoMode has no member with value 0, so the default struct value holds an undefined
            // mode until this line sets UNDO.
            this.undoData.undoMode = UndoData.UndoMode.UNDO;
        }

        /// <summary>
        /// Brings input back to an empty start: it resets the tenkey panel only while that panel is
        /// active, resets the editor and sets isFirst. Outside direct mode it focuses the editor
        /// unless the page uses the direct IME. In direct mode it hides the input grid and
        /// candidate list and empties directBuffer, which also drops any TEGAKI text not yet sent.
        /// </summary>
        private void Init() {
            if (this.keyType == KeyType.TENKEY) {
                ime.tenkeyControl.Reset();
            }
            ime.editorControl.Reset();
            this.isFirst = true;
            if (IsDirect() == false) {
                if (!PageManager.Instance.IsDirectIme) {
                    ime.editorControl.Focus();
                }
            }
            else {
                ime.inputPartsGrid.Visibility = Visibility.Collapsed;
                ime.candControl.Show(false);
                this.directBuffer = "";
            }
        }

        // Layoutがかわったら
        public void Layout() {
            // A layout change sets the space key back to plain spaces and leaves prediction or
            // conversion mode.
            spaceType = SpaceType.SP;
        }

        /// <summary>
        /// Only switches the system IME through SendInputFunc to match the given type;
        /// this.charType stays unchanged. ZEN_SU shares the ZEN_EI call and HAN_SU the HAN_EI call.
        /// ZEN_KATA and HAN_KATA call only their own setter, while ChangeCharType calls
        /// setIME_Enable before them. ChangeKeyType calls this, and RequestInputDirect calls it
        /// before every send except KIGOU and TEGAKI input.
        /// </summary>
        public void SetCharType(CharacterType charType) {
            switch (charType) {
                case CharacterType.HIRA:
                    // 日本語かな入力モードにする
                    SendInputFunc.setIME_Enable();
                    break;
                case CharacterType.ZEN_EI:
                    // 全角英数入力モードにする
                    SendInputFunc.setIME_Enable_ZenEi();
                    break;
                case CharacterType.ZEN_KATA:
                    // 日本語カタカナ入力モードにする
                    SendInputFunc.setIME_Enable_ZenKana();
                    break;
                case CharacterType.ZEN_SU:
                    // 全角英数入力モードにする
                    SendInputFunc.setIME_Enable_ZenEi();
                    break;
                case CharacterType.HAN_KATA:
                    // 日本語半角かな入力モードにする
                    SendInputFunc.setIME_EnableHanKana();
                    break;
                case CharacterType.HAN_EI:
                    // 半角英数入力モードにする
                    SendInputFunc.setIME_EnableAlphaNumeric();
                    break;
                case CharacterType.HAN_SU:
                    // 半角英数入力モードにする
                    SendInputFunc.setIME_EnableAlphaNumeric();
                    break;
                default:
                    break;
            }
        }

        // キーボードタイプ変更
        public void ChangeKeyType(KeyType typeId) {
            // 全ボタン非表示
            ime.tenkeyControl.Visibility = Visibility.Collapsed;
            ime.handWritingControl.Visibility = Visibility.Collapsed;
            ime.markControl.Visibility = Visibility.Collapsed;
            ime.qwertyInputControl.Visibility = Visibility.Collapsed;

            // The panel being left is recorded only when KIGOU opens. Opening KIGOU while it is
            // already active stores KIGOU itself.
            if (typeId == KeyType.KIGOU) {
                this.preKigouKeyType = this.keyType;
            }
            this.keyType = typeId;

            // After all four panels were hidden, only the chosen one is made visible again, and a
            // key type without a case leaves them all hidden. TEGAKI also re-initialises its
            // drawing control.
            switch (typeId) {
                // 各ボタンを表示切替
                case KeyType.TENKEY:
                    ime.tenkeyControl.Visibility = Visibility.Visible;
                    break;
                case KeyType.TEGAKI:
                    ime.handWritingControl.Visibility = Visibility.Visible;
                    ime.handWritingControl.drawingControl.init();
                    break;
                case KeyType.QWERTY:
                    ime.qwertyInputControl.Visibility = Visibility.Visible;
                    break;
                case KeyType.KIGOU:
                    ime.markControl.Visibility = Visibility.Visible;
                    break;
            }

            // 日本語入力モードにするため、IMEのキーボードをトグル
            SendInputFunc.setIME_Disable();
            // Turning the IME off and on and then calling SetCharType with the unchanged charType
            // re-applies the selected character mode for the new panel.
            SendInputFunc.setIME_Enable();

            // ユーザーが選択した入力モードにする
            this.SetCharType(this.charType);

            // 編集中の文字列があればENTERを送信し入力済にしておく
            if (ime.editorControl.IsEditing(true)) {
                // Any text still being edited is committed through RequestEnter before the switch.
                // Afterwards the undo mode is reset, the KIGOU layout is rebuilt and predictions
                // are reset.
                ime.im.RequestEnter(true);
            }

            // 文字列取消modeをUNDOにする
            ime.im.undoData.undoMode = UndoData.UndoMode.UNDO;
            // 記号ボタンの再レイアウト
            ime.markControl.Layout();
            // 予測候補の再表示
            RequestResetPrediction();
        }

        /// <summary>
        /// Switches the character type in a fixed order. It records the previous type, stores the
        /// new one and updates the tenkey and QWERTY panels. It then commits any pending edit,
        /// resets undo, clears the candidates, sets the IME mode and resets prediction.
        /// </summary>
        public void ChangeCharType(CharacterType charId) {
            // This holds true for every previous type except HAN_EI, so it is set even when the
            // previous type was a full-width or katakana mode.
            this.isPrevModeHira = (this.charType == CharacterType.HAN_EI) ? false : true;
            this.charType = charId;
            ime.tenkeyControl.SetCharType(this.charType);
            // The QWERTY panel is given the NORMAL shift mode, so any earlier shift state is
            // replaced.
            ime.qwertyInputControl.SetCharType(this.charType, QwertyInputControl.SHIFT_MODE.NORMAL);

            // 編集中の文字列があればENTERを送信し入力済にしておく
            if (ime.editorControl.IsEditing(true)) {
                ime.im.RequestEnter(true);
            }

            // 文字列取消modeをUNDOにする
            ime.im.undoData.undoMode = UndoData.UndoMode.UNDO;

            // 候補表示のクリア
            ime.candControl.ClearView();
            // After ClearView, UpdateView with null and true clears the rest of the candidate
            // display, so nothing from the old type stays shown.
            ime.candControl.UpdateView(null, true);

            // For ZEN_KATA and HAN_KATA the IME is first enabled with setIME_Enable and then set
            // to the katakana mode. The other types make a single call, as in SetCharType.
            switch (this.charType) {
                case CharacterType.HIRA:
                    // 日本語かな入力モードにする
                    SendInputFunc.setIME_Enable();
                    break;
                case CharacterType.ZEN_EI:
                    // 全角英数入力モードにする
                    SendInputFunc.setIME_Enable_ZenEi();
                    break;
                case CharacterType.ZEN_KATA:
                    // 日本語カタカナ入力モードにする
                    SendInputFunc.setIME_Enable();
                    SendInputFunc.setIME_Enable_ZenKana();
                    break;
                case CharacterType.ZEN_SU:
                    // 全角英数入力モードにする
                    SendInputFunc.setIME_Enable_ZenEi();
                    break;
                case CharacterType.HAN_KATA:
                    // 日本語半角かな入力モードにする
                    SendInputFunc.setIME_Enable();
                    SendInputFunc.setIME_EnableHanKana();
                    break;
                case CharacterType.HAN_EI:
                    // 半角英数入力モードにする
                    SendInputFunc.setIME_EnableAlphaNumeric();
                    break;
                case CharacterType.HAN_SU:
                    // 半角英数入力モードにする
                    SendInputFunc.setIME_EnableAlphaNumeric();
                    break;
                default:
                    break;
            }
            // RequestResetPrediction clears the candidate view. When the editor reports no
            // editing, it also resets connection prediction and runs Init.
            RequestResetPrediction();
        }

        /// <summary>
        /// Entry point for text from the panels. In direct mode the text goes to RequestInputDirect
        /// and the method returns true. Otherwise a space commits and inserts when nothing is being
        /// edited or the type is HAN_EI, and any other text goes into the editor with prefix in
        /// front. The result is false only when the editor refuses the input or, for such a space,
        /// when the editor's confirm fails. candId is passed on to NotifyChange.
        /// </summary>
        public bool RequestInput(string str, string prefix = "", int candId = -1, bool forceHenkanMode = false, bool forceEditorInput = false) {
            if (IsDirect()) {
                RequestInputDirect(str, prefix);
                return true;
            }
            // Text currently being edited. For a space it decides whether to commit (nothing being
            // edited, or HAN_EI) or to type the space into the pending text.
            string selectedText = ime.editorControl.GetSelectingText(true);

            // 半角スペース及び全角スペースは文頭以外、編集モードの場合でも確定して入力する
            if (str.Equals(" ") || str.Equals("　")) {
                // When text is being edited and the type is not HAN_EI, the space skips this
                // branch and is typed into the editor below like any other character. An empty,
                // unforced editor sends the space to the system as text.
                if (selectedText.Length == 0 || ime.im.charType == CharacterType.HAN_EI) {
                    bool ret = true;

                    // 編集範囲が明確に存在する場合
                    if (ime.editorControl.GetText(true).Length != 0 || forceEditorInput) {

                        // 編集範囲が選択状態になっていない場合（何も選択されていない場合）
                        if (ime.editorControl.GetSelectingText(true).Length == 0) {
                            // With text in the editor but nothing being edited,
                            // RequestConfirm(str) places the space as committed text.
                            ret = ime.editorControl.RequestConfirm(str);
                        }
                        else {
                            // With text being edited, a single-line editor first outputs it
                            // through RequestEnter, and a multi-line editor confirms it as it
                            // stands. The space is then confirmed after it.
                            if (ime.im.IsSingleLine()) {
                                ime.im.RequestEnter(true);
                            }
                            else {
                                ret = ime.editorControl.RequestConfirm(null);
                            }
                            ret = ime.editorControl.RequestConfirm(str);
                        }

                        // In single-line mode the text before the cursor, now ending in the space,
                        // is output at once through RequestEnter.
                        if (ime.im.IsSingleLine()) {
                            ime.im.RequestEnter(true);
                        }
                    }
                    else {
                        // 編集範囲が明確に存在しない場合（文の頭の部分）
                        DeviceControls.WinAPI.sendTextInput(str);
                    }
                    // Consecutive spaces are counted. Prediction is cleared after one space, or
                    // after two in HAN_EI. For example, in HAN_EI the first space keeps the
                    // candidates and the second clears them.
                    int resetSpaceCount = 1;
                    if (ime.im.charType == CharacterType.HAN_EI) {
                        resetSpaceCount = 2;
                    }

                    // NotifyChange runs on every such space before the limit check, so the
                    // candidates are rebuilt first and cleared only once the count reaches the
                    // limit.
                    this.prePredictionCount++;
                    NotifyChange();
                    if (this.prePredictionCount >= resetSpaceCount) {
                        RequestResetPrediction();
                        ime.candControl.ClearView();
                    }
                    // This branch returns before the isFirst check, so a committed space does not
                    // itself switch spaceType to YOSOKU.
                    return ret;

                }
            }
            // Reaching this point means editor input, so the run of spaces is broken and the count
            // starts again from 0.
            this.prePredictionCount = 0;
            // prefix and str go in as one string. If the editor refuses them, the method returns
            // false before isFirst, spaceType or the candidates change.
            if (ime.editorControl.RequestInput(prefix + str) == false) {
                return false;
            }
            // The first character after a reset switches the space key to prediction mode for kana
            // and HAN_EI. Full-width alphanumerics keep the plain-space mode.
            if (isFirst) {
                // 先頭の場合は、予測インプットモードで開始する
                if (ime.im.charType == CharacterType.HIRA ||
                    ime.im.charType == CharacterType.HAN_EI ||
                    ime.im.charType == CharacterType.ZEN_KATA ||
                    ime.im.charType == CharacterType.HAN_KATA) {
                    this.spaceType = SpaceType.YOSOKU;
                }
                // isFirst is cleared whatever the type, so ZEN_EI, ZEN_SU and HAN_SU keep their
                // space mode until the next Init.
                this.isFirst = false;
            }

            // An empty str leaves spaceType alone even when forceHenkanMode is set, so a
            // prefix-only call does not switch to HENKAN.
            if (!str.Equals("")) {
                // forceHenkanModeが有効な場合は、候補選択状態から入力したことにする
                if (forceHenkanMode) {
                    this.spaceType = SpaceType.HENKAN;
                }
            }

            // A single-line editor is scrolled so the cursor stays visible after the insert.
            if (ime.im.IsSingleLine()) {
                int endIndex = ime.editorControl.GetSelectionEndIndex(true);
                int cursorIndex = ime.editorControl.GetCursorIndex(true);
                ime.editorControl.RequestScrollToCursor();
            }

            // Rebuilds candidates for the new text. candId is passed on through CandUpdate to the
            // conversion query.
            NotifyChange(candId);

            return true;
        }

        // 文字列をSendKey用にエスケープ
        // ただし、IME未確定文字及びローマ字入力用文字はHAN_ENでキー送信するため
        private string EscapeSendKeyText(string text) {
            // Builds a copy of text in which each brace, parenthesis, '%', '~', '+' and 'ｰ' is
            // written as "({x})", '^' becomes "{^}" and every other character is copied as is. For
            // example "a+(b" becomes "a({+})({(})b". An empty text gives an empty string.
            string outputSendKeyText = "";
            foreach (char ch in text) {
                switch (ch) {
                    case '{':
                        outputSendKeyText += "({{})";
                        break;
                    case '}':
                        outputSendKeyText += "({}})";
                        break;
                    case '(':
                        outputSendKeyText += "({(})";
                        break;
                    case ')':
                        outputSendKeyText += "({)})";
                        break;
                    case '%':
                        outputSendKeyText += "({%})";
                        break;
                    case '^':
                        outputSendKeyText += "{^}";
                        break;
                    case '~':
                        outputSendKeyText += "({~})";
                        break;
                    case '+':
                        outputSendKeyText += "({+})";
                        break;
                    case 'ｰ':
                        outputSendKeyText += "({ｰ})";
                        break;
                    default:
                        outputSendKeyText += ch;
                        break;
                }
            }
            return outputSendKeyText;
        }

        /// <summary>
        /// Direct-mode sending, with nothing going to the editor. KIGOU input is sent as text, and
        /// TEGAKI input is buffered in directBuffer. The other panels send spaces, prefix-only
        /// calls and types other than HIRA, ZEN_KATA and HAN_KATA as text or a key code. For those
        /// three types, the tenkey and QWERTY panels emulate key presses instead.
        /// </summary>
        private void RequestInputDirect(string str, string prefix = "") {

            // RequestConfirm passes its replaceStr, which can be null, through RequestInput.
            // Turning null into an empty string keeps the Equals and Length calls below from
            // throwing.
            if (str == null) {
                str = "";
            }

            // ダイレクトモード

            if (this.ime.im.keyType == KeyType.KIGOU) {
                // 記号入力はテキストをそのまま送信する
                DeviceControls.WinAPI.sendTextInput(prefix + str);
                return;
            }


            // Each send from a keyboard panel first re-applies the IME mode for charType, so the
            // IME is in that mode when the key codes below arrive.
            if (this.ime.im.keyType != KeyType.TEGAKI) {
                SetCharType(this.ime.im.charType);
                // Spaces are sent in crossed ways. Where IsZen is true, a half-width space goes as
                // text and a full-width space as key code 0x20. Otherwise a half-width space goes
                // as key code 0x20 and a full-width space as text.
                if (str.Equals(" ")) {
                    if (IsZen()) {
                        DeviceControls.WinAPI.sendTextInput(" ");
                    }
                    else {
                        DeviceControls.WinAPI.sendKeyInput(0x20);
                    }
                    return;
                }
                else if (str.Equals("　")) {
                    if (IsZen()) {
                        DeviceControls.WinAPI.sendKeyInput(0x20);
                    }
                    else {
                        DeviceControls.WinAPI.sendTextInput("　");
                    }
                    return;
                }
                else if (str.Length == 0 && prefix.Length != 0) {
                    // prefixのみの場合
                    DeviceControls.WinAPI.sendTextInput(prefix);
                    return;
                }

                // Key emulation is tried only for HIRA, ZEN_KATA and HAN_KATA. Every other type
                // reaches the final else and sends prefix and str together as text.
                if ((ime.im.charType == CharacterType.HIRA ||
                    ime.im.charType == CharacterType.ZEN_KATA ||
                    ime.im.charType == CharacterType.HAN_KATA)) {
                    // Direct入力の場合のみ、キーボードエミュレートによるキー入力を実施する
                    if (ime.im.keyType == KeyType.QWERTY && str.Length == 1) {
                        // 1文字英数字の場合はキーＯＦＦにしてキー入力してみる
                        if (this.DICT_QWERTY_KEYS.ContainsKey(str.ElementAt(0))) {
                            // prefix is sent as text before the key code. The key code then
                            // carries the table's shift and direct flags and IsZen() as the fourth
                            // argument; for example 'A' goes as code 0x41 with shift set.
                            DeviceControls.WinAPI.sendTextInput(prefix);
                            KeysMap map = this.DICT_QWERTY_KEYS[str.ElementAt(0)];
                            DeviceControls.WinAPI.sendCodeInput(map.code, map.shift, map.direct, (IsZen() != map.zenkaku));
                            return;
                        }
                        else {
                            // キーマッピングに見つからない場合は、単にテキストを送信する
                            DeviceControls.WinAPI.sendTextInput(prefix + str);
                            // Single characters missing from the key table, such as kana, are sent
                            // as text together with the prefix.
                            return;
                        }
                    }
                    else if (ime.im.keyType == KeyType.TENKEY) {
                        // ローマ字逆変換

                        // ローマ字入力テーブルを元に作成した辞書を展開して、候補にある場合はローマ字入力で送信を試みる
                        bool isMatchRover = false;
                        // The first reverse-table pair whose forms contain str is typed as its
                        // romaji letters, one key code each, in the IME mode set above.
                        // Multi-character text such as "きゃ" has no pair and falls through to the
                        // fallback.
                        foreach (KeyValuePair<string, string[]> pair in this.DICT_ROMA_REV_CONVERT) {
                            string[] buf = pair.Value;
                            if (buf.Contains(str)) {
                                DeviceControls.WinAPI.sendTextInput(prefix);
                                for (int i = 0; i < pair.Key.Length; ++i) {
                                    KeysMap map = this.DICT_QWERTY_KEYS[pair.Key.ElementAt(i)];
                                    DeviceControls.WinAPI.sendCodeInput(map.code, map.shift, map.direct, (IsZen() != map.zenkaku));
                                }
                                isMatchRover = true;
                                break;
                            }
                        }
                        // Without a reverse match, a first character found in the key table is
                        // sent as one key code after the prefix; otherwise prefix and str go out
                        // as text.
                        if (!isMatchRover) {
                            // 候補に入力対象文字列が見つからなかった場合は、新にキーボードエミュレートを試みる
                            if (!str.Equals("") && this.DICT_QWERTY_KEYS.ContainsKey(str.ElementAt(0))) {
                                DeviceControls.WinAPI.sendTextInput(prefix);
                                KeysMap map = this.DICT_QWERTY_KEYS[str.ElementAt(0)];
                                DeviceControls.WinAPI.sendCodeInput(map.code, map.shift, map.direct, (IsZen() != map.zenkaku));
                            }
                            else {
                                DeviceControls.WinAPI.sendTextInput(prefix);
                                DeviceControls.WinAPI.sendTextInput(str);
                            }
                        }
                        return;
                    }
                    else {
                        // QWERTY text longer than one character, and any panel other than QWERTY
                        // and TENKEY, is sent as plain text here.
                        DeviceControls.WinAPI.sendTextInput(prefix + str);
                        // キーボードエミュレートの対象ではない場合は単純にテキストを送信しておく
                        return;
                    }
                }
                else {
                    // 半角記号などがキーボードエミュレートによる入力ができないため、テキスト送信しておく
                    DeviceControls.WinAPI.sendTextInput(prefix + str);
                    return;
                }
            }
            else {
                // The switch has only the TEGAKI case because keyType is TEGAKI in this branch. A
                // half-width space is sent at once as key code 0x20 and is not buffered.
                if (str != null && str.Equals(" ")) {
                    // ダイレクトモードで手書き・直接入力でかつスペースの時は、スペースキーを送信するだけ
                    switch (this.ime.im.keyType) {
                        case KeyType.TEGAKI:
                            DeviceControls.WinAPI.sendKeyInput(0x20);
                            break;
                    }
                    return;
                }
                // Any other text, with its prefix, is appended to directBuffer and waits for
                // RequestConfirm.
                this.directBuffer = this.directBuffer + prefix + str;
            }
        }

        // Rubyとして差し込みたい場合置き換える文字数を指定
        // ※ただし、replaceLength分をBS二回した後に、replaceLength分の文字列を入力しているため、
        // 現在示している文字列と同じものを入力するとちらつく。
        public bool RequestReplace(string str, int replaceLength = 0) {
            // In direct mode the replacement is sent as "{BS}" markers followed by the new text,
            // or it trims the TEGAKI buffer. On the editor path the editor does the replacement
            // and candidates are refreshed. Only the editor path can return false.
            bool ret = true;
            if (IsDirect()) {
                // 手書きパッド以外の場合
                if (ime.im.keyType != KeyType.TEGAKI) {
                    // One "{BS}" is always added, and a second only when replaceLength is 2 or
                    // more, so the count is capped at two: 1 gives "{BS}" and 5 gives "{BS}{BS}".
                    // The markers go through RequestInput as its prefix.
                    string bs = "";
                    // 数千件の受信データを溜め込んだ際など、
                    // 実際の文字列の数とIMEの保持している文字列の数が一致しないことがある。
                    // IMEの保持している文字列を一旦2回クリアし、差し込み先を誤らないように対応する。
                    if (replaceLength >= 2) {
                        bs = "{BS}";
                    }
                    bs += "{BS}";
                    RequestInput(str, bs, -1, false, false);
                }
                else {
                    // With handwriting, the last replaceLength characters are removed from the
                    // buffer before str is appended. For example, "abcd" with 2 becomes "ab" +
                    // str. A length of 0 keeps the buffer.
                    int filteredReplaceLength = Math.Min(replaceLength, directBuffer.Length);
                    directBuffer = this.directBuffer.Substring(0, this.directBuffer.Length - filteredReplaceLength);
                    // RequestInput then appends str to directBuffer through RequestInputDirect.
                    RequestInput(str, "", -1, false, false);
                }
            }
            else {
                ret = ime.editorControl.RequestReplace(str, replaceLength);
                NotifyChange();
            }
            return ret;
        }

        /// <summary>
        /// In direct mode the line break goes through RequestInput as "\n", which buffers it for
        /// TEGAKI and sends it as text otherwise. In the editor only multi-line modes insert "\r".
        /// A single-line editor gets no character, but both editor cases still refresh candidates
        /// and run Init.
        /// </summary>
        public void RequestLineBreak() {
            if (IsDirect()) {
                RequestInput("\n");
                return;
            }

            if (IsMultiLine()) {
                ime.editorControl.RequestInput("\r");
            }
            NotifyChange();
            Init();
        }

        /// <summary>
        /// In direct mode the text replaces directBuffer. With TEGAKI it stays buffered, and with
        /// TENKEY, KIGOU or QWERTY RequestConfirm runs at once. Outside direct mode the editor
        /// receives the text.
        /// </summary>
        public void SetText(string str) {
            if (IsDirect()) {
                this.directBuffer = str;
                switch (this.keyType) {
                    case KeyType.TEGAKI:
                        break;
                    case KeyType.TENKEY:
                    case KeyType.KIGOU:
                    case KeyType.QWERTY:
                        RequestConfirm();
                        break;
                }
            }
            else {
                ime.editorControl.SetText(str);
            }
        }

        // 文字列を取消
        public void RequestClear() {
            // GUIからトリガした場合も含めてundoReturnableフラグを解除
            InitUndoMode();

            // The undo mode is reset on every path, including calls from RequestOutput. In direct
            // mode the buffer is emptied and Init resets the panels; otherwise the editor is
            // cleared and scrolled to its end.
            if (IsDirect()) {
                this.directBuffer = "";
                Init();
                return;
            }

            ime.editorControl.RequestClear();
            ime.editorControl.editor.ScrollToEnd();
        }

        // →移動
        public bool RequestRight(bool inApp = true) {

            // GUIスクロールをトリガした場合も含めてundoReturnableフラグを解除
            InitUndoMode();

            // Direct mode and calls with inApp false send key code 0x27 to the system. Only the
            // in-app path moves the editor cursor. If that move fails, the method returns false
            // before touching the selection navigation or the candidates.
            if (IsDirect()) {
                DeviceControls.WinAPI.sendKeyInput(0x27);
            }
            else if(inApp == true){
                bool ret = ime.editorControl.RequestMoveCursor(1, false);

                if (ret == false) {
                    return false;
                }

                ime.editorControl.RequestScrollToCursor();
            }
            else {
                DeviceControls.WinAPI.sendKeyInput(0x27);
            }

            // The selection navigation follows the cursor. While editing, the conversion length
            // and candidates are recomputed for the new cursor. Otherwise connection prediction is
            // reset, and any exception is only written to debug output.
            ime.char_selection_area.UpdateCursorPosition();
            if (ime.editorControl.IsEditing(true)) {
                CandLengthChange();
                CandUpdate();
            }
            else {
                try {
                    ime.candControl.ResetConnectionPrediction();
                }
                catch (Exception e) {
                    Debug.WriteLine(e.Message);
                }
            }

            return true;
        }

        // ←移動
        public bool RequestLeft(bool inApp = true) {

            // GUIスクロールをトリガした場合も含めてundoReturnableフラグを解除
            InitUndoMode();

            // Same steps as RequestRight, with key code 0x25 and a cursor move of -1.
            if (IsDirect()) {
                DeviceControls.WinAPI.sendKeyInput(0x25);
            }
            else if(inApp == true){
                bool ret = ime.editorControl.RequestMoveCursor(-1, false);

                if (ret == false) {
                    return false;
                }

                ime.editorControl.RequestScrollToCursor();
            }
            else {
                DeviceControls.WinAPI.sendKeyInput(0x25);
            }

            ime.char_selection_area.UpdateCursorPosition();
            if (ime.editorControl.IsEditing(true)) {
                CandLengthChange();
                CandUpdate();
            }
            else {
                try {
                    ime.candControl.ResetConnectionPrediction();
                }
                catch (Exception e) {
                    Debug.WriteLine(e.Message);
                }
            }

            return true;
        }

        // 文章選択範囲の変更
        public void RequestAreaChange(int offset) {
            // Changes the selection by offset and resets undo and connection prediction. Unlike
            // the cursor moves, it does not rebuild candidates.
            ime.editorControl.RequestChangeSelectArea(offset);

            // GUIスクロールをトリガした場合も含めてundoReturnableフラグを解除
            InitUndoMode();
            try {
                ime.candControl.ResetConnectionPrediction();
            }
            catch (Exception e) {
                Debug.WriteLine(e.Message);
            }
        }

        // BackSpace
        public void RequestBackspace(bool inApp = true) {
        
            // GUIスクロールをトリガした場合も含めてundoReturnableフラグを解除
            InitUndoMode();

            // In direct mode an empty buffer sends key code 0x08 to the system. A non-empty buffer
            // is cleared whole through RequestClear rather than shortened by one character.
            if (IsDirect()) {
                if (this.directBuffer.Length == 0) {
                    DeviceControls.WinAPI.sendKeyInput(0x08);
                }
                else {
                    RequestClear();
                }
                return;
            }

            // Editing state is read before the deletion, so the code below can tell when this
            // backspace removed the last pending character.
            bool isEditing = ime.editorControl.IsEditing(true);

            // With inApp false, key code 0x08 is sent instead of deleting in the editor, and the
            // candidate handling below runs either way.
            if(inApp == true){
                ime.editorControl.RequestBackspace();
                ime.editorControl.RequestScrollToCursor();
            }else{
                DeviceControls.WinAPI.sendKeyInput(0x08);
            }

            // While the input grid is shown, the candidate view is emptied, and the list is also
            // hidden if nothing was being edited before the backspace.
            if (ime.inputPartsGrid.Visibility != Visibility.Collapsed) {
                ime.candControl.ClearView();
                if (!isEditing) { //前限の予測変換にひきずられないよう消しておく
                    ime.candControl.Show(false);
                }
            }
            // When this backspace ended editing, connection prediction is reset, the list is
            // hidden and Init runs, so the next character starts with isFirst set.
            if (isEditing && !ime.editorControl.IsEditing(true)) {
                // 入力済からの削除は、直前の入力を無くすとともに、予測候補表示を取消す
                try {
                    ime.candControl.ResetConnectionPrediction();
                }
                catch (Exception e) {
                    Debug.WriteLine(e.Message);
                }
                ime.candControl.Show(false);
                Init();
            }

            ime.editorControl.DisplayCommandButton(false);
        }

        /// <summary>
        /// Always empties the candidate view. It resets connection prediction, hides the list and
        /// runs Init only when nothing is being edited, so during editing the pending text and
        /// isFirst are kept.
        /// </summary>
        public void RequestResetPrediction() {
            ime.candControl.ClearView();
            if (!ime.editorControl.IsEditing(true)) {
                // 入力済からの削除は、直前の入力を無くすとともに、予測候補表示を取消す
                try {
                    ime.candControl.ResetConnectionPrediction();
                }
                catch (Exception e) {
                    Debug.WriteLine(e.Message);
                }
                ime.candControl.Show(false);
                Init();

            }
        }

        // Enter
        public void RequestEnter(bool inApp = true) {

            // Enterでは文字列取消をサポートしない
            InitUndoMode();

            // Direct mode treats Enter as a commit through RequestConfirm with no replacement.
            if (IsDirect()) {
                RequestConfirm();
            }
            else if (IsMultiLine() == false) {
                // 1行モードの場合
                if(inApp == true){
                    // A single-line in-app Enter splits the editor text at the cursor.
                    // RequestOutput sends the part before the cursor and then clears the editor,
                    // and the part after is typed back in. For "abcde" with the cursor at 3, "abc"
                    // is output and "de" stays.
                    string before = ime.editorControl.GetText(true).Substring(0, ime.editorControl.GetCursorIndex(true));
                    string after = ime.editorControl.GetText(true).Substring(ime.editorControl.GetCursorIndex(true));
                    RequestOutput(before);
                    ime.editorControl.RequestInput(after);
                    NotifyChange();
                    // Init runs only if nothing is left being edited after the re-insert.
                    if (ime.editorControl.GetSelectingText(true).Length == 0) {
                        Init();
                    }
                    ime.editorControl.DisplayCommandButton(false);
                }
                else{
                    // With inApp false, Enter is forwarded as key code 0x0d.
                    DeviceControls.WinAPI.sendKeyInput(0x0d);
                }
            }
            else {
                if(inApp == true){
                    // A multi-line Enter confirms the pending text inside the editor. That text is
                    // captured first so it can be stored for undo once nothing remains selected.
                    // RETURN mode is set only when the captured text is non-empty.
                    string selectedStr = ime.editorControl.GetSelectingText(false);
                    ime.editorControl.RequestConfirm(null);
                    NotifyChange();
                    if (ime.editorControl.GetSelectingText(true).Length == 0) {
                        ime.im.undoData.undoString = selectedStr;
                        ime.im.undoData.undoTextLength = selectedStr.Length;
                        if (selectedStr.Length != 0) {
                            ime.im.undoData.undoMode = UndoData.UndoMode.RETURN;
                        }
                        Init();
                    }
                }else{
                    DeviceControls.WinAPI.sendKeyInput(0x0d);
                }
            }
            // The editor scrolls to its cursor after every path, direct mode included.
            ime.editorControl.RequestScrollToCursor();
        }

        // コピー
        public void RequestCopy() {
            ime.editorControl.Copy();
        }

        // ペースト
        public void RequestPaste() {
            // Paste resets the undo mode before inserting, like the other editing actions.
            InitUndoMode();

            ime.editorControl.Paste();
            ime.editorControl.RequestScrollToCursor();

        }

        // 選択部文字列の削除
        public void RequestClearSelect() {
            // 文字列取消をサポートしない
            InitUndoMode();

            // Direct mode empties the whole buffer without Init, so the panels and isFirst stay as
            // they are. The editor path replaces the selection with nothing and refreshes
            // candidates.
            if (IsDirect()) {
                this.directBuffer = "";
                return;
            }

            ime.editorControl.RequestReplace("", 0);
            NotifyChange();
        }

        // スペース
        public bool RequestSpace(InputSpaceType inputType, bool inApp = true) {
            // Returns the RequestInput result when text is inserted and true otherwise.
            bool ret = true;
            // Spaceでは文字列取消をサポートしない
            InitUndoMode();

            // In direct mode HAN sends a half-width space, while ZEN and HENKAN both send a
            // full-width one. No candidate refresh is done here.
            if (IsDirect()) {
                //ダイレクトモードはスペースキー押下で半角スペースを送信する
                if (inputType == InputSpaceType.HAN) {
                    ret = RequestInput(" ");
                }
                else {
                    ret = RequestInput("　");
                }

            }
            else {
                // The TEGAKI panel always inserts a half-width space, whatever inputType asks for.
                if (this.ime.im.keyType == KeyType.TEGAKI) {
                    // 手書きパッドの場合はスペースのみ
                    ret = RequestInput(" ");
                }
                else {
                    //ダイレクト以外のモード
                    switch (inputType) {
                        case InputSpaceType.HAN:
                            // 半角スペースは単純に半角スペースを送信して終了
                            if(inApp == true){
                                // In-app HAN and ZEN return right after RequestInput, which has
                                // already refreshed candidates. With inApp false, key code 0x20
                                // goes to the system and the NotifyChange below runs instead.
                                ret = RequestInput(" ");
                                return ret;
                            }else{
                                DeviceControls.WinAPI.sendKeyInput(0x20);
                            }
                            break;
                        case InputSpaceType.ZEN:
                            if(inApp == true){
                                ret = RequestInput("　");
                                return ret;
                            }else{
                                DeviceControls.WinAPI.sendKeyInput(0x20);
                            }
                            break;

                        case InputSpaceType.HENKAN:
                            // HENKAN flips between HENKAN and YOSOKU. For example YOSOKU becomes
                            // HENKAN, so NotifyChange makes CandUpdate ask for conversion
                            // candidates. SP has no case and stays SP, so the refresh stays
                            // predictive.
                            switch (this.spaceType) {
                                case SpaceType.HENKAN:
                                    this.spaceType = SpaceType.YOSOKU;
                                    break;
                                case SpaceType.YOSOKU:
                                    this.spaceType = SpaceType.HENKAN;
                                    break;
                            }
                            break;
                    }
                }
                if (ret) {
                    NotifyChange();
                }
            }
            return ret;
        }

        // 確定
        public bool RequestConfirm(string replaceStr = null, int candId = -1) {

            bool ret = true;

            // 確定で、候補リストからの削除は行わない
            this.prePredictionCount = 0;

            // In direct mode a replacement first overwrites directBuffer. Then the buffer or key
            // codes are sent, Init empties the buffer and the method returns true.
            if (IsDirect()) {
                if (replaceStr != null) {
                    directBuffer = replaceStr;
                }

                // ダイレクトモードの場合
                if (this.ime.im.keyType != KeyType.TEGAKI) {

                    // For keyboard panels the replacement is sent through RequestInput (nothing
                    // when it is null), followed by key code 0x0d for each listed char type.
                    RequestInput(replaceStr);
                    switch (this.ime.im.charType) {
                        // 日本語ダイレクトの場合は改行を送信
                        case CharacterType.HIRA:
                        case CharacterType.ZEN_EI:
                        case CharacterType.ZEN_KATA:
                        case CharacterType.ZEN_SU:
                        case CharacterType.HAN_KATA:
                        case CharacterType.HAN_EI:
                        case CharacterType.HAN_SU:
                            DeviceControls.WinAPI.sendKeyInput(0x0d);
                            break;
                    }
                }
                else {
                    // With TEGAKI an empty buffer sends key code 0x0d. Otherwise the whole buffer
                    // is sent as one string through SendInputString.
                    if (directBuffer.Length == 0) {
                        DeviceControls.WinAPI.sendKeyInput(0x0d);
                    }
                    else {
                        DeviceControls.ImeAssistSetting.SendInputString(directBuffer);
                    }
                }

                Init();
            }
            else {
                // ダイレクトモード以外の時

                string selectedStr = ime.editorControl.GetSelectingText(false);
                // The edited text is captured before confirming and becomes the undo text below.
                ret = ime.editorControl.RequestConfirm(replaceStr);

                if (ret) {
                    // Single-line mode sends the result out at once: a replacement as given, the
                    // whole editor text for ZEN_SU and HAN_SU, and otherwise only the confirmed
                    // part of the pending text.
                    if (ime.im.inputMode == InputMode.SINGLE) {
                        if (replaceStr != null) {
                            RequestOutput(replaceStr);
                        }
                        else if (ime.im.charType == CharacterType.ZEN_SU || ime.im.charType == CharacterType.HAN_SU) {
                            RequestOutput(ime.editorControl.GetText(true));
                        }
                        else {
                            // The confirmed length is the pending length minus the span from
                            // cursor to selection end. For a pending length of 5, a selection end
                            // of 12 and a cursor at 10, 5 - 2 = 3 characters are output.
                            int outputTextLength = ime.editorControl.GetSelectingText(true).Length - (ime.editorControl.GetSelectionEndIndex(true) - ime.editorControl.GetCursorIndex(true));
                            RequestOutput(ime.editorControl.GetSelectingText(true).Substring(0, outputTextLength));
                        }
                    }
                    NotifyChange(candId);
                    // Undo is recorded only when nothing remains pending. undoString is the text
                    // captured before confirming, and undoTextLength is the replacement's length
                    // if one was given, else that text's length. For "きょう" replaced by "今日" the
                    // stored length is 2.
                    if (IsDirect() || ime.editorControl.GetSelectingText(true).Length == 0) {
                        ime.im.undoData.undoString = selectedStr;
                        if (replaceStr == null) {
                            ime.im.undoData.undoTextLength = selectedStr.Length;
                        }
                        else {
                            ime.im.undoData.undoTextLength = replaceStr.Length;
                        }
                        ime.im.undoData.undoMode = UndoData.UndoMode.RETURN;

                        Init();
                    }
                }
            }
            return ret;
        }

        // 選択部の長さを候補リスト検索用に反映する
        public void CandLengthChange() {
            // offset is the distance from the cursor to the selection end. When it is non-zero,
            // the conversion length becomes the pending length minus offset, so 5 pending
            // characters with offset 2 give 3. An offset of 0 leaves the previous length in place.
            string selectedStr = ime.editorControl.GetSelectingText(true);
            int offset = ime.editorControl.GetSelectionEndIndex(true) - ime.editorControl.GetCursorIndex(true);
            if (offset != 0) {
                ime.candControl.candConversionLength = selectedStr.Length - offset;
            }
        }

        // 候補リスト検索を行い入力情報を更新する
        public void CandUpdate(int candId = -1) {
            // Rebuilds candidates for the pending text and stores that text in preCandString.
            // TEGAKI input always gets a predictive query first. Then, if connection prediction is
            // not On and nothing is pending, the view is emptied; otherwise spaceType picks
            // conversion or prediction, and candId is used only for conversion.
            string selectedStr = ime.editorControl.GetSelectingText(true);
            // 常時予測を行う
            if (this.ime.im.keyType == KeyType.TEGAKI) {
                ime.candControl.CreatePredictiveCandidate(selectedStr);  // 言語処理
            }

            this.preCandString = selectedStr;

            if (VmControls.ImeAssistViewModel.Instance.ConnectionPrediction != VmControls.SetStatus.On &&
                selectedStr.Length == 0) {
                ime.candControl.ClearView();
                ime.candControl.UpdateView(null, true);  // 文字選択ナビも消す
            }
            else {
                switch (this.spaceType) {
                    case SpaceType.HENKAN:
                        ime.candControl.CreateConversionCandidate(selectedStr, candId);
                        break;
                    case SpaceType.SP:
                    case SpaceType.YOSOKU:
                        ime.candControl.CreatePredictiveCandidate(selectedStr); // 言語処理
                        break;
                }
            }

            // In direct mode the editor and the input grid are hidden in either layout. Otherwise
            // the editor's text box takes focus unless the page uses the direct IME.
            if (IsDirect()) {
                if (PageManager.Instance.IsLandscapeLayout) {
                    this.ime.editorControl.Visibility = Visibility.Collapsed;
                    this.ime.inputPartsGrid.Visibility = Visibility.Collapsed;
                }
                else {
                    this.ime.editorControl.Visibility = Visibility.Collapsed;
                    this.ime.inputPartsGrid.Visibility = Visibility.Collapsed;
                }
            }
            else {
                if (!PageManager.Instance.IsDirectIme) {
                    this.ime.editorControl.editor.Focus();
                }
            }
        }

        // 入力情報の変更
        public void NotifyChange(int candId = -1) {

            // Runs after each change: CandUpdate first, then the selection navigation moves to the
            // edit or cursor position. When nothing is edited or selected, or in direct mode, the
            // panels and editor are reset, the navigation is hidden and spaceType returns to SP.
            // ime.Reset runs in every case.
            CandUpdate(candId);
            // 文字選択ナビの更新
            if (ime.editorControl.IsEditing(true) || ime.editorControl.IsSelecting(true)) {
                ime.char_selection_area.UpdateSelectCursorPosition();
            }
            else {
                ime.char_selection_area.UpdateCursorPosition();
            }

            if ((!ime.editorControl.IsEditing(true) && !ime.editorControl.IsSelecting(true)) || IsDirect()) {
                ime.tenkeyControl.Reset();
                ime.qwertyInputControl.Reset();
                ime.editorControl.Reset();
                ime.markControl.Reset();
                ime.char_selection_area.ActivateSelectionArea(false); // 文字選択ナビを隠す
                ime.im.spaceType = SpaceType.SP;
            }

            ime.Reset();
        }

        /// <summary>
        /// True only for HIRA, ZEN_KATA and HAN_KATA.
        /// </summary>
        public bool IsDefaultInputMode() {
            switch (this.charType) {
                case CharacterType.HIRA:
                case CharacterType.ZEN_KATA:
                case CharacterType.HAN_KATA:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Sends text out with SendInputString and then clears. The text is forceSendText if given,
        /// else directBuffer in direct mode, else the whole editor text. The undo mode is reset
        /// first, and predictions are reset after the clear except in SINGLE mode.
        /// </summary>
        public void RequestOutput(string forceSendText = null) {
            InitUndoMode();

            string sendText = "";

            // Line endings are normalised after the choice, "\r\n" before a lone "\r", so
            // "a\r\nb\rc" becomes "a\nb\nc" rather than gaining an extra break.
            if (forceSendText == null) {
                if (IsDirect()) {
                    sendText = directBuffer;
                }
                else {
                    sendText = ime.editorControl.GetText(true);
                }
            }
            else {
                sendText = forceSendText;
            }

            // 改行の\r部分だけ\nに置換する
            sendText = sendText.Replace("\r\n", "\n").Replace("\r", "\n");

            try {
                // A send failure is only written to debug output, and the clear and prediction
                // reset below still run.
                DeviceControls.ImeAssistSetting.SendInputString(sendText);
            }
            catch (Exception e) {
                Debug.WriteLine(e.Message);
            }
            
            // テキストを送信したらクリアおよび候補を初期化する
            RequestClear();
            if (ime.im.inputMode != InputMode.SINGLE) {
                RequestResetPrediction();
            }

            // 入力欄を伸ばしているに場合は縮める
            if (ime.im.inputMode == InputMode.EDIT) {
                // In EDIT mode the candidate area is also resized through DoSizeChange(true).
                ime.candControl.DoSizeChange(true);
            }
        }

        public bool IsDirect() {
            return (this.inputMode == InputMode.DIRECT);
        }

        public bool IsMultiLine() {
            return (this.inputMode != InputMode.SINGLE);
        }

        public bool IsSingleLine() {
            return (this.inputMode == InputMode.SINGLE);
        }

        /// <summary>
        /// Most Request methods call this at their start, so RETURN mode lasts only until the next
        /// edit, move, paste, clear or output.
        /// </summary>
        public void InitUndoMode() {
            undoData.undoMode = UndoData.UndoMode.UNDO;
        }

        /// <summary>
        /// ローマ字入力用の変換を行う
        /// </summary>
        /// <param name="index">変換文字の選択インデックス</param>
        /// <param name="range">指定対象の文字列</param>
        /// <param name="length">文字の長さ</param>
        /// <returns>変化した結果の文字列</returns>
        public CONV_ROMA ConvertRoma(int index, string range, int length) {
            // Converts the romaji at the end of range into kana in the form chosen by index (0
            // hiragana, 1 katakana, 2 half-width katakana). It returns the text and how many
            // trailing characters that text replaces. An n before another consonant is checked
            // first. Otherwise only input ending in a vowel, "nn" or "xn" is converted, trying the
            // last 4, 3, 2 and 1 letters in turn.
            CONV_ROMA conv;
            conv.result = "";
            conv.replaceLength = 0;
            // An empty range returns the empty result with replaceLength 0.
            if (range.Length > 0) {
                // 基準は後ろ終わり
                if (range.Length >= 2) {
                    // The n check runs on the last two characters before anything else. For "kank"
                    // it finds "nk" and returns "kaんk" with replaceLength 4. The whole range comes
                    // back, with the earlier text unconverted and the trailing consonant kept.
                    string lastCutRange = range.Substring(range.Length - 2, 2).ToLower();
                    if (this.DICT_ROMA_NN_SIIN.ContainsKey(lastCutRange)) {
                        string header = range.Substring(0, range.Length - 2);
                        string footer = range.Substring(range.Length - 1, 1);
                        conv.result = header + this.DICT_ROMA_NN_SIIN[lastCutRange][index] + footer;
                        conv.replaceLength = range.Length;
                        return conv;
                    }
                }
                // From here on range is lowercase, so upper-case romaji converts like lower-case;
                // "KA" gives "か".
                range = range.ToLower();
                string targetLast = range.Substring(range.Length - 1);
                bool isVowel = false;
                // Only input ending in a vowel, "nn" or "xn" is converted. Anything else, such as
                // "k", returns the empty result.
                if (this.DICT_ROMA_BOIN.ContainsKey(targetLast) ||
                    (range.Length >= 2 && this.DICT_ROMA_NN.ContainsKey(range.Substring(range.Length - 2)))) {
                    // 母音かｘｙｗを含む文字列の場合
                    isVowel = true;
                }

                if (isVowel) {
                    // At most the last four characters are examined, which covers the longest key
                    // plus a vowel, as in "ltsu".
                    int pullLength = Math.Min(range.Length, 4); // 最大４文字分前から探索
                    string targetStr = range.Substring(range.Length - pullLength);

                    // 母音及び末尾の子音を除去する数値を算出する
                    for (int i = pullLength - 2; i >= 0; i--) {
                        // Walking left from the character before the last, the first character
                        // outside a–z cuts the target to what follows it, so converted kana is
                        // left out. For "あkya" the target becomes "kya".
                        string lastChar = targetStr.ElementAt(i).ToString();

                        if (Regex.IsMatch(lastChar, @"[a-z]") == false) {
                            targetStr = targetStr.Substring(i + 1);
                            break;
                        }
                    }

                    // Each length is tried in turn, and a failed try drops the first letter before
                    // the next. For "tkya" the four-letter try fails, then "kya" is tried and
                    // gives "きゃ" with replaceLength 3.
                    if (targetStr.Length == 4) {
                        conv = ConvertRoma4(targetStr, index, targetLast);
                        if (conv.result.Length == 0) {
                            targetStr = targetStr.Substring(1);
                        }
                    }

                    if (conv.result.Length == 0 && targetStr.Length == 3) {
                        conv = ConvertRoma3(targetStr, index, targetLast);
                        if (conv.result.Length == 0) {
                            targetStr = targetStr.Substring(1);
                        }
                    }

                    if (conv.result.Length == 0 && targetStr.Length == 2) {
                        conv = ConvertRoma2(targetStr, index, targetLast);
                        if (conv.result.Length == 0) {
                            targetStr = targetStr.Substring(1);
                        }
                    }

                    if (conv.result.Length == 0 && targetStr.Length == 1) {
                        conv = ConvertRoma1(targetStr, index, targetLast);
                    }
                }
            }
            return conv;
        }

        /// <summary>
        /// ローマ字入力用の変換処理
        /// </summary>
        /// <param name="target">ローマ字</param>
        /// <param name="index">変換文字の選択インデックス</param>
        /// <param name="last">半角文字列の長さ</param>
        /// <returns>変化した結果の文字列</returns>
        public CONV_ROMA ConvertRoma1(string target, int index, string last) {
            // Converts a lone vowel, and any other text gives the empty result. "a" with index 1
            // gives "ア" with replaceLength 1.
            CONV_ROMA conv;
            conv.result = "";
            conv.replaceLength = 0;
            if (this.DICT_ROMA_BOIN.ContainsKey(target)) {
                conv.result = this.DICT_ROMA_BOIN[target][index];
                conv.replaceLength = 1;
            }
            return conv;
        }

        /// <summary>
        /// ローマ字入力用の変換処理
        /// </summary>
        /// <param name="target">ローマ字</param>
        /// <param name="index">変換文字の選択インデックス</param>
        /// <param name="last">半角文字列の長さ</param>
        /// <returns>変化した結果の文字列</returns>
        public CONV_ROMA ConvertRoma2(string target, int index, string last) {
            // Converts "nn" or "xn", or a one-letter consonant prefix followed by the vowel in
            // last. "ka" gives "か" with replaceLength 2. For "ia" the prefix "i" has no entry, so
            // the result is empty and ConvertRoma falls back to "a".
            CONV_ROMA conv;
            conv.result = "";
            conv.replaceLength = 0;
            if (this.DICT_ROMA_NN.ContainsKey(target)) {
                conv.result = this.DICT_ROMA_NN[target][index];
                conv.replaceLength = 2;
            }
            else {
                // ConvertRoma reaches this point only for input ending in a vowel or in "nn"/"xn",
                // and the latter are caught by the check above, so last is a vowel key here.
                int boinIndex = DICT_ROMA_BOIN_INDEX[last];  // 該当する母音表内の子音インデックスの取得
                // Dropping the vowel leaves the consonant prefix, whose row for that vowel and
                // column for index give the result.
                target = target.Substring(0, target.Length - 1);
                if (this.DICT_ROMA_SIIN.ContainsKey(target)) {
                    conv.result = this.DICT_ROMA_SIIN[target][boinIndex][index];
                    conv.replaceLength = 2;
                }
            }
            return conv;
        }

        /// <summary>
        /// ローマ字入力用の変換処理
        /// </summary>
        /// <param name="target">ローマ字</param>
        /// <param name="index">変換文字の選択インデックス</param>
        /// <param name="last">半角文字列の長さ</param>
        /// <returns>変化した結果の文字列</returns>
        public CONV_ROMA ConvertRoma3(string target, int index, string last) {
            // Handles three letters. A doubled first letter adds a small tsu in front, and the
            // rest is read as "nn"/"xn" or as a prefix plus vowel. "tta" gives "った" with
            // replaceLength 3, and "kya" gives "きゃ" with 3.
            CONV_ROMA conv;
            conv.result = "";
            conv.replaceLength = 0;
            bool doConvSokuon = false;
            // The doubled letter is dropped from target and remembered. It is applied only if a
            // syllable is found below.
            if (target.ElementAt(0).Equals(target.ElementAt(1))) {
                doConvSokuon = true;
                target = target.Substring(1);
            }
            if (this.DICT_ROMA_NN.ContainsKey(target.Substring(target.Length - 2))) {
                conv.result = this.DICT_ROMA_NN[target.Substring(target.Length - 2)][index];
                conv.replaceLength = 2;
                // A doubled n does not add a small tsu: for "nnn" the flag is cleared and the
                // result is one ん replacing two letters.
                doConvSokuon = false;
            }
            else {
                int boinIndex = DICT_ROMA_BOIN_INDEX[last];  // 該当する母音表内の子音インデックスの取得
                target = target.Substring(0, target.Length - 1);
                if (this.DICT_ROMA_SIIN.ContainsKey(target)) {
                    conv.result = this.DICT_ROMA_SIIN[target][boinIndex][index];
                    // replaceLength counts the prefix letters plus the vowel, so "ky" plus "a"
                    // gives 3.
                    conv.replaceLength = target.Length + 1; // マッチしたローマ文字を1文字と数える
                }
            }

            if (conv.result.Length != 0) {
                if (doConvSokuon) {
                    // The small tsu from the same column as the syllable goes in front and counts
                    // as one more replaced letter. An empty result is returned without it.
                    conv.result = this.DICT_ROMA_SOKUON[index] + conv.result;
                    conv.replaceLength++;
                }
            }
            return conv;
        }

        /// <summary>
        /// ローマ字入力用の変換処理
        /// </summary>
        /// <param name="target">ローマ字</param>
        /// <param name="index">変換文字の選択インデックス</param>
        /// <param name="last">半角文字列の長さ</param>
        /// <returns>変化した結果の文字列</returns>
        public CONV_ROMA ConvertRoma4(string target, int index, string last) {
            // Handles four letters like ConvertRoma3, but the doubled pair may sit at the first or
            // the second position. "kkya" gives "っきゃ" with replaceLength 4, and "ltsu" gives "っ"
            // with 4.
            CONV_ROMA conv;
            conv.result = "";
            conv.replaceLength = 0;
            bool doConvSokuon = false;
            // A pair at the second and third letters is checked first and cuts two letters, so
            // "akka" is read as "ka" with a small tsu and gives "っか" for the last three letters. A
            // pair at the first and second letters cuts one.
            if (target.ElementAt(1).Equals(target.ElementAt(2)) ||
                target.ElementAt(0).Equals(target.ElementAt(1))) {
                doConvSokuon = true;
                if (target.ElementAt(1).Equals(target.ElementAt(2))) {
                    target = target.Substring(2);
                }
                else {
                    target = target.Substring(1);
                }
            }
            if (this.DICT_ROMA_NN.ContainsKey(target.Substring(target.Length - 2))) {
                conv.result = this.DICT_ROMA_NN[target.Substring(target.Length - 2)][index];
                conv.replaceLength = 2;
                // As in ConvertRoma3, a doubled n yields ん alone with replaceLength 2.
                doConvSokuon = false;
            }
            else {
                int boinIndex = DICT_ROMA_BOIN_INDEX[last];  // 該当する母音表内の子音インデックスの取得
                target = target.Substring(0, target.Length - 1);
                if (this.DICT_ROMA_SIIN.ContainsKey(target)) {
                    conv.result = this.DICT_ROMA_SIIN[target][boinIndex][index];
                    conv.replaceLength = target.Length + 1; // マッチしたローマ文字を1文字と数える
                }
            }
            if (conv.result.Length != 0) {
                if (doConvSokuon) {
                    conv.result = this.DICT_ROMA_SOKUON[index] + conv.result;
                    conv.replaceLength++;
                }
            }
            return conv;
        }

        /// <summary>
        /// True for HIRA, ZEN_KATA, ZEN_EI and ZEN_SU and false for every other type. Direct mode
        /// uses it to choose how spaces are sent and as the fourth argument of each key-code send.
        /// </summary>
        public bool IsZen() {
            bool isZen = false;
            switch (this.charType) {
                case CharacterType.HIRA:
                case CharacterType.ZEN_KATA:
                case CharacterType.ZEN_EI:
                case CharacterType.ZEN_SU:
                    isZen = true;
                    break;
            }
            return isZen;
        }
    }
}
