/*
 * Selects keyboard key images from bitmaps that other code stores in this class's public arrays
 * and properties; nothing here loads an image. GetImage maps the first character of a label to one
 * element of a two-image array. LoadKeyset runs that lookup for the slots KeyQ1 to KeyQ41, taking
 * labels from a dictionary keyed by button name. SetShiftKeyset, ChangeHenkan, ChangeKakutei and
 * the end of LoadKeyset each copy one variant image into a shown slot. Each copy takes the
 * variant's current reference, so variants must be filled first, and a later change reaches a slot
 * only when that variant is selected again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Media.Imaging;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// QWERTYキーボードのイメージビットマップ
    /// </summary>
    public class QwertyImageClass{
        /// <summary>
        /// Assigned in Init but not read by any code in this class.
        /// </summary>
        private ImeAssistControl ime;

        // =====================
        // ビットマップ
        // =====================
        #region ビットマップ

        public BitmapImage KeyQ1 { get; set; }
        /// <summary>
        /// Like KeyQ1 above, this and each later KeyQn property is written only by LoadKeyset, from
        /// the entry whose key has the same number, so KeyQ2 comes from "Q2Button". The slot holds
        /// null until LoadKeyset runs. It is set to null when the first character of the entry's
        /// label has no image in GetImage. These auto-properties raise no change event of their
        /// own.
        /// </summary>
        public BitmapImage KeyQ2 { get; set; }
        public BitmapImage KeyQ3 { get; set; }
        public BitmapImage KeyQ4 { get; set; }
        public BitmapImage KeyQ5 { get; set; }
        public BitmapImage KeyQ6 { get; set; }
        public BitmapImage KeyQ7 { get; set; }
        public BitmapImage KeyQ8 { get; set; }
        public BitmapImage KeyQ9 { get; set; }
        public BitmapImage KeyQ10 { get; set; }
        public BitmapImage KeyQ11 { get; set; }
        public BitmapImage KeyQ12 { get; set; }
        public BitmapImage KeyQ13 { get; set; }
        public BitmapImage KeyQ14 { get; set; }
        public BitmapImage KeyQ15 { get; set; }
        public BitmapImage KeyQ16 { get; set; }
        public BitmapImage KeyQ17 { get; set; }
        public BitmapImage KeyQ18 { get; set; }
        public BitmapImage KeyQ19 { get; set; }
        public BitmapImage KeyQ20 { get; set; }
        public BitmapImage KeyQ21 { get; set; }
        public BitmapImage KeyQ22 { get; set; }
        public BitmapImage KeyQ23 { get; set; }
        public BitmapImage KeyQ24 { get; set; }
        public BitmapImage KeyQ25 { get; set; }
        public BitmapImage KeyQ26 { get; set; }
        public BitmapImage KeyQ27 { get; set; }
        public BitmapImage KeyQ28 { get; set; }
        public BitmapImage KeyQ29 { get; set; }
        public BitmapImage KeyQ30 { get; set; }
        public BitmapImage KeyQ31 { get; set; }
        public BitmapImage KeyQ32 { get; set; }
        public BitmapImage KeyQ33 { get; set; }
        public BitmapImage KeyQ34 { get; set; }
        public BitmapImage KeyQ35 { get; set; }
        public BitmapImage KeyQ36 { get; set; }
        public BitmapImage KeyQ37 { get; set; }
        public BitmapImage KeyQ38 { get; set; }
        public BitmapImage KeyQ39 { get; set; }
        public BitmapImage KeyQ40 { get; set; }
        public BitmapImage KeyQ41 { get; set; }

        /// <summary>
        /// KeyS1 holds the shift-key image currently shown, copied from one of the three mode
        /// images by SetShiftKeyset.
        /// </summary>
        public BitmapImage KeyS1 { get; set; }
        /// <summary>
        /// SetShiftKeyset maps NORMAL to this image, ONCE to KeyS1_SHIFT and ALWAYS to
        /// KeyS1_ALWAYS. No code here assigns any of the three, so they hold null until set from
        /// outside, and selecting an unset one makes KeyS1 null.
        /// </summary>
        public BitmapImage KeyS1_NORMAL { get; set; }
        public BitmapImage KeyS1_SHIFT { get; set; }
        public BitmapImage KeyS1_ALWAYS { get; set; }

        /// <summary>
        /// KeyS2 and KeyS3 have no variants, and no method here writes them; they show whatever
        /// outside code assigns.
        /// </summary>
        public BitmapImage KeyS2 { get; set; }
        public BitmapImage KeyS3 { get; set; }

        /// <summary>
        /// KeyS4 holds the input-mode key image currently shown, copied from one of the seven mode
        /// images by LoadKeyset.
        /// </summary>
        public BitmapImage KeyS4 { get; set; }
        /// <summary>
        /// LoadKeyset chooses each of these seven through the CharacterType member with the same
        /// suffix; for example, ZEN_KATA selects KeyS4_ZEN_KATA. None of them is assigned in this
        /// class.
        /// </summary>
        public BitmapImage KeyS4_HIRA { get; set; }
        public BitmapImage KeyS4_HAN_EI { get; set; }
        public BitmapImage KeyS4_HAN_SU { get; set; }
        public BitmapImage KeyS4_HAN_KATA { get; set; }
        public BitmapImage KeyS4_ZEN_EI { get; set; }
        public BitmapImage KeyS4_ZEN_SU { get; set; }
        public BitmapImage KeyS4_ZEN_KATA { get; set; }

        /// <summary>
        /// KeyS5 holds the space or convert key image currently shown, chosen by ChangeHenkan.
        /// </summary>
        public BitmapImage KeyS5 { get; set; }
        /// <summary>
        /// ChangeHenkan picks SPACE_ZEN for HIRA, ZEN_KATA, ZEN_EI and ZEN_SU. It picks SPACE_HAN
        /// for HAN_KATA, HAN_EI and HAN_SU, for shift, and for any other type. It picks HENKAN
        /// whenever convert is requested.
        /// </summary>
        public BitmapImage KeyS5_SPACE_ZEN { get; set; }
        public BitmapImage KeyS5_SPACE_HAN { get; set; }
        public BitmapImage KeyS5_HENKAN { get; set; }

        /// <summary>
        /// KeyS6 and KeyS7, like KeyS2 and KeyS3, are not written by any method here.
        /// </summary>
        public BitmapImage KeyS6 { get; set; }
        public BitmapImage KeyS7 { get; set; }

        /// <summary>
        /// KeyS8 holds the enter or confirm key image currently shown, chosen by ChangeKakutei.
        /// </summary>
        public BitmapImage KeyS8 { get; set; }
        /// <summary>
        /// Arrays are read at index 0 only by ChangeKakutei, which throws if they are null or
        /// empty.
        /// </summary>
        public BitmapImage[] KeyS8_KAIGYO { get; set; }
        /// <summary>
        /// ChangeKakutei reads KeyS8_KAKUTEI when isKakutei is true, which is its default, and
        /// KeyS8_KAIGYO otherwise. Both are auto-properties with no initializer, so they start as
        /// null, unlike the Key_* arrays below, which are created with two elements each.
        /// </summary>
        public BitmapImage[] KeyS8_KAKUTEI { get; set; }

        #endregion ビットマップ

        /// <summary>
        /// Stores the owner and sets the space key to its space image, not the convert image, using
        /// hiragana. This reads KeyS5_SPACE_ZEN, so that property should be set before Init for the
        /// first image to appear.
        /// </summary>
        public void Init(ImeAssistControl _ime)
        {
            // Storing the owner touches no image. Calling Init again just replaces the reference
            // and resets the space key.
            ime = _ime;
            // isHenkan is passed explicitly as false because its default is true, so
            // ChangeHenkan(CharacterType.HIRA) alone would show KeyS5_HENKAN. With HIRA and no
            // shift, the code takes the inner switch and ends on KeyS5_SPACE_ZEN.
            ChangeHenkan(CharacterType.HIRA, false, false);
        }

        /// <summary>
        /// Each QnButton entry must exist in dict, or the indexer throws KeyNotFoundException. Each
        /// entry must also hold at least one string, or [0] throws. Only the first string of each
        /// entry is used, and GetImage in turn reads only its first character.
        /// </summary>
        public void LoadKeyset(Dictionary<string, IEnumerable<string>> dict, CharacterType charType = default(CharacterType))
        {
            // GetImage is called with index 0, so the Q keys always get the first image of each
            // pair.
            KeyQ1 = GetImage(dict["Q1Button"].ToList()[0]);
            // Each line repeats the same steps: look up the button name, copy the sequence with
            // ToList, take its first string, and pass it to GetImage. For an entry {"w", "W"},
            // this gives GetImage("w"), which returns Key_W_KO[0]; the "W" is never read. ToList
            // walks the whole sequence even though only one element is used.
            KeyQ2 = GetImage(dict["Q2Button"].ToList()[0]);
            KeyQ3 = GetImage(dict["Q3Button"].ToList()[0]);
            KeyQ4 = GetImage(dict["Q4Button"].ToList()[0]);
            KeyQ5 = GetImage(dict["Q5Button"].ToList()[0]);
            KeyQ6 = GetImage(dict["Q6Button"].ToList()[0]);
            KeyQ7 = GetImage(dict["Q7Button"].ToList()[0]);
            KeyQ8 = GetImage(dict["Q8Button"].ToList()[0]);
            KeyQ9 = GetImage(dict["Q9Button"].ToList()[0]);
            KeyQ10 = GetImage(dict["Q10Button"].ToList()[0]);
            KeyQ11 = GetImage(dict["Q11Button"].ToList()[0]);
            KeyQ12 = GetImage(dict["Q12Button"].ToList()[0]);
            KeyQ13 = GetImage(dict["Q13Button"].ToList()[0]);
            KeyQ14 = GetImage(dict["Q14Button"].ToList()[0]);
            KeyQ15 = GetImage(dict["Q15Button"].ToList()[0]);
            KeyQ16 = GetImage(dict["Q16Button"].ToList()[0]);
            KeyQ17 = GetImage(dict["Q17Button"].ToList()[0]);
            KeyQ18 = GetImage(dict["Q18Button"].ToList()[0]);
            KeyQ19 = GetImage(dict["Q19Button"].ToList()[0]);
            KeyQ20 = GetImage(dict["Q20Button"].ToList()[0]);
            KeyQ21 = GetImage(dict["Q21Button"].ToList()[0]);
            KeyQ22 = GetImage(dict["Q22Button"].ToList()[0]);
            KeyQ23 = GetImage(dict["Q23Button"].ToList()[0]);
            KeyQ24 = GetImage(dict["Q24Button"].ToList()[0]);
            KeyQ25 = GetImage(dict["Q25Button"].ToList()[0]);
            KeyQ26 = GetImage(dict["Q26Button"].ToList()[0]);
            KeyQ27 = GetImage(dict["Q27Button"].ToList()[0]);
            KeyQ28 = GetImage(dict["Q28Button"].ToList()[0]);
            KeyQ29 = GetImage(dict["Q29Button"].ToList()[0]);
            KeyQ30 = GetImage(dict["Q30Button"].ToList()[0]);
            KeyQ31 = GetImage(dict["Q31Button"].ToList()[0]);
            KeyQ32 = GetImage(dict["Q32Button"].ToList()[0]);
            KeyQ33 = GetImage(dict["Q33Button"].ToList()[0]);
            KeyQ34 = GetImage(dict["Q34Button"].ToList()[0]);
            KeyQ35 = GetImage(dict["Q35Button"].ToList()[0]);
            KeyQ36 = GetImage(dict["Q36Button"].ToList()[0]);
            KeyQ37 = GetImage(dict["Q37Button"].ToList()[0]);
            KeyQ38 = GetImage(dict["Q38Button"].ToList()[0]);
            KeyQ39 = GetImage(dict["Q39Button"].ToList()[0]);
            KeyQ40 = GetImage(dict["Q40Button"].ToList()[0]);
            // The lookups run one after another with no rollback. If one throws, the slots before
            // it already hold their new images, the later ones keep their old ones, and KeyS4 is
            // not updated.
            KeyQ41 = GetImage(dict["Q41Button"].ToList()[0]);

            // charType defaults to default(CharacterType). Any value not listed here leaves KeyS4
            // unchanged. KeyS4 takes whatever is currently stored in the matching KeyS4_*
            // property, so those must be assigned before this call.
            switch (charType)
            {

                // Calling LoadKeyset without charType passes default(CharacterType), the enum's
                // zero value. Whether that value reaches one of these seven cases depends on how
                // CharacterType is declared.
                case CharacterType.HIRA:
                    KeyS4 = KeyS4_HIRA;
                    break;
                case CharacterType.ZEN_KATA:
                    KeyS4 = KeyS4_ZEN_KATA;
                    break;
                case CharacterType.ZEN_EI:
                    KeyS4 = KeyS4_ZEN_EI;
                    break;
                case CharacterType.ZEN_SU:
                    KeyS4 = KeyS4_ZEN_SU;
                    break;
                case CharacterType.HAN_KATA:
                    KeyS4 = KeyS4_HAN_KATA;
                    break;
                case CharacterType.HAN_EI:
                    KeyS4 = KeyS4_HAN_EI;
                    break;
                case CharacterType.HAN_SU:
                    KeyS4 = KeyS4_HAN_SU;
                    break;
            }
        }

        /// <summary>
        /// A mode not listed falls into default and keeps the current KeyS1 image. As with KeyS4,
        /// KeyS1 takes the current value of the matching KeyS1_* property.
        /// </summary>
        public void SetShiftKeyset(QwertyInputControl.SHIFT_MODE shiftMode)
        {
            // The default label comes first, but C# matches switch cases by value, not by
            // position, so NORMAL, ONCE and ALWAYS still reach their own cases.
            switch (shiftMode)
            {
                default:
                    break;
                // KeyS1 keeps whichever image was chosen last until another listed mode is passed.
                // Moving from ONCE back to plain therefore needs an explicit call with NORMAL.
                case QwertyInputControl.SHIFT_MODE.NORMAL:
                    KeyS1 = KeyS1_NORMAL;
                    break;

                // ONCE selects the image stored in KeyS1_SHIFT; no property is named after ONCE
                // itself.
                case QwertyInputControl.SHIFT_MODE.ONCE:
                    KeyS1 = KeyS1_SHIFT;
                    break;

                case QwertyInputControl.SHIFT_MODE.ALWAYS:
                    KeyS1 = KeyS1_ALWAYS;
                    break;
            }
        }

        /// <summary>
        /// The convert image takes priority over shift and charType. With isHenkan false, shift
        /// always gives the half-width space image, regardless of charType.
        /// </summary>
        public void ChangeHenkan(CharacterType charType, bool isHenkan = true, bool isShift = false)
        {

            // Worked cases: (HAN_SU, true, true) gives KeyS5_HENKAN; (ZEN_EI, false, true) gives
            // KeyS5_SPACE_HAN; (ZEN_EI, false, false) gives KeyS5_SPACE_ZEN; and (HAN_EI, false,
            // false) gives KeyS5_SPACE_HAN.
            if (isHenkan)
            {
                KeyS5 = KeyS5_HENKAN;
            }
            else
            {
                if (isShift)
                {
                    KeyS5 = KeyS5_SPACE_HAN;
                }
                else
                {
                    // Sets the half-width space image first, so any charType not listed below
                    // keeps it.
                    KeyS5 = KeyS5_SPACE_HAN;
                    switch (charType)
                    {
                        // These four types share the SPACE_ZEN image. Moving a type into the
                        // half-width group below changes which space image it shows.
                        case CharacterType.HIRA:
                        case CharacterType.ZEN_KATA:
                        case CharacterType.ZEN_EI:
                        case CharacterType.ZEN_SU:
                            KeyS5 = KeyS5_SPACE_ZEN;
                            break;

                        // These cases store the same image already assigned just above the switch,
                        // so the result for them would be the same without the cases.
                        case CharacterType.HAN_KATA:
                        case CharacterType.HAN_EI:
                        case CharacterType.HAN_SU:
                            KeyS5 = KeyS5_SPACE_HAN;
                            break;

                        default:
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Reads only element 0 of each array. The chosen array must be non-null with at least one
        /// element, or this throws.
        /// </summary>
        public void ChangeKakutei(bool isKakutei = true)
        {
            // The method keeps no state besides KeyS8. Repeated calls with the same flag reassign
            // the same reference each time.
            if (isKakutei)
            {
                // An array of length one is enough, because only element 0 is read here and any
                // further elements are ignored.
                KeyS8 = KeyS8_KAKUTEI[0];
            }
            else
            {
                KeyS8 = KeyS8_KAIGYO[0];
            }

        }


        /// <summary>
        /// Takes only the first character of key; any following characters are ignored. Throws
        /// IndexOutOfRangeException when key is empty, and NullReferenceException when key is null.
        /// index must be 0 or 1 because every image array has length 2.
        /// </summary>
        public BitmapImage GetImage(string key, int index = 0)
        {
            // The switch compares single UTF-16 chars. A key whose first character lies outside
            // the Basic Multilingual Plane starts with a surrogate, which matches no case and
            // yields null. Each character can appear in only one case label, because a duplicate
            // label does not compile, so changing a mapping means editing the existing case for
            // that character.
            switch (key.ToCharArray()[0])
            {
                case '1':
                    // ASCII digits use the _HAN arrays, and the full-width digits further down use
                    // the _ZEN arrays, so '1' and '１' can show different images.
                    return Key_1_HAN[index];
                case '2':
                    return Key_2_HAN[index];
                case '3':
                    return Key_3_HAN[index];
                case '4':
                    return Key_4_HAN[index];
                case '5':
                    return Key_5_HAN[index];
                case '6':
                    return Key_6_HAN[index];
                case '7':
                    return Key_7_HAN[index];
                case '8':
                    return Key_8_HAN[index];
                case '9':
                    return Key_9_HAN[index];
                case '0':
                    return Key_0_HAN[index];


                case 'q':
                    // ASCII lowercase letters go to the Key_X_KO arrays and uppercase letters to
                    // Key_X_O. The full-width letters further down reuse these same arrays, so 'q'
                    // and 'ｑ' return the same element for a given index.
                    return Key_Q_KO[index];
                case 'w':
                    return Key_W_KO[index];
                case 'e':
                    return Key_E_KO[index];
                case 'r':
                    return Key_R_KO[index];
                case 't':
                    return Key_T_KO[index];
                case 'y':
                    return Key_Y_KO[index];
                case 'u':
                    return Key_U_KO[index];
                case 'i':
                    return Key_I_KO[index];
                case 'o':
                    return Key_O_KO[index];
                case 'p':
                    return Key_P_KO[index];
                case 'a':
                    return Key_A_KO[index];
                case 's':
                    return Key_S_KO[index];
                case 'd':
                    return Key_D_KO[index];
                case 'f':
                    return Key_F_KO[index];
                case 'g':
                    return Key_G_KO[index];
                case 'h':
                    return Key_H_KO[index];
                case 'j':
                    return Key_J_KO[index];
                case 'k':
                    return Key_K_KO[index];
                case 'l':
                    return Key_L_KO[index];
                case 'z':
                    return Key_Z_KO[index];
                case 'x':
                    return Key_X_KO[index];
                case 'c':
                    return Key_C_KO[index];
                case 'v':
                    return Key_V_KO[index];
                case 'b':
                    return Key_B_KO[index];
                case 'n':
                    return Key_N_KO[index];
                case 'm':
                    return Key_M_KO[index];

                case 'Q':
                    return Key_Q_O[index];
                case 'W':
                    return Key_W_O[index];
                case 'E':
                    return Key_E_O[index];
                case 'R':
                    return Key_R_O[index];
                case 'T':
                    return Key_T_O[index];
                case 'Y':
                    return Key_Y_O[index];
                case 'U':
                    return Key_U_O[index];
                case 'I':
                    return Key_I_O[index];
                case 'O':
                    return Key_O_O[index];
                case 'P':
                    return Key_P_O[index];
                case 'A':
                    return Key_A_O[index];
                case 'S':
                    return Key_S_O[index];
                case 'D':
                    return Key_D_O[index];
                case 'F':
                    return Key_F_O[index];
                case 'G':
                    return Key_G_O[index];
                case 'H':
                    return Key_H_O[index];
                case 'J':
                    return Key_J_O[index];
                case 'K':
                    return Key_K_O[index];
                case 'L':
                    return Key_L_O[index];
                case 'Z':
                    return Key_Z_O[index];
                case 'X':
                    return Key_X_O[index];
                case 'C':
                    return Key_C_O[index];
                case 'V':
                    return Key_V_O[index];
                case 'B':
                    return Key_B_O[index];
                case 'N':
                    return Key_N_O[index];
                case 'M':
                    return Key_M_O[index];

                // For most symbols, the ASCII character selects a _HAN array, and its full-width
                // form, handled further down, selects the matching _ZEN array. For example, '+'
                // gives Key_PLUS_HAN[index] and '＋' gives Key_PLUS_ZEN[index].
                case '+':
                    return Key_PLUS_HAN[index];
                case '-':
                    return Key_MINUS_HAN[index];
                case '=':
                    return Key_EQUAL_HAN[index];

                // The ideographic comma and full stop map to the _ZEN arrays, and their half-width
                // forms further down map to the _HAN arrays.
                case '、':
                    return Key_TEN_ZEN[index];
                case '。':
                    return Key_MARU_ZEN[index];


                case '?':
                    return Key_QUESTION_HAN[index];
                case '!':
                    return Key_EXCLAMATION_HAN[index];

                // A half-width backslash maps to the yen image, while the full-width backslash '＼'
                // has its own Key_BACKSLASH array.
                case '\\':
                    return Key_YEN_HAN[index];
                // '#', '$', '%' and '&' pair with '＃', '＄', '％' and '＆' further down, which use
                // the _ZEN arrays of the same names.
                case '#':
                    return Key_SHARP_HAN[index];
                case '$':
                    return Key_DOLLER_HAN[index];
                case '%':
                    return Key_PERCENT_HAN[index];
                case '&':
                    return Key_AND_HAN[index];
                // The curly single quotes map to the _ZEN arrays, and the ASCII apostrophe maps to
                // the _HAN array.
                case '‘':
                    return Key_SINGLE_Q_START_ZEN[index];
                case '’':
                    return Key_SINGLE_Q_END_ZEN[index];
                case '\'':
                    return Key_SINGLE_Q_HAN[index];
                // Round, square, curly and angle brackets each have START and END arrays in both
                // widths; the ASCII forms here use the _HAN arrays.
                case '(':
                    return Key_MARU_KAKKO_START_HAN[index];
                case ')':
                    return Key_MARU_KAKKO_END_HAN[index];
                case '[':
                    return Key_KADO_KAKKO_START_HAN[index];
                case ']':
                    return Key_KADO_KAKKO_END_HAN[index];
                case '{':
                    return Key_NAMI_KAKKO_START_HAN[index];
                case '}':
                    return Key_NAMI_KAKKO_END_HAN[index];
                case '<':
                    return Key_SANKAKU_KAKKO_START_HAN[index];
                case '>':
                    return Key_SANKAKU_KAKKO_END_HAN[index];
                // The corner brackets have a single image pair with no ZEN/HAN split. The
                // half-width corner brackets further down return null.
                case '「':
                    return Key_KAGI_KAKKO_START[index];
                case '」':
                    return Key_KAGI_KAKKO_END[index];
                case '_':
                    return Key_UNDER_BER_HAN[index];
                // ',' and '.' use the COMMA and PERIOD _HAN arrays. These are separate from the
                // TEN and MARU arrays that the Japanese comma and full stop use.
                case ',':
                    return Key_COMMA_HAN[index];
                case '.':
                    return Key_PERIOD_HAN[index];
                case '@':
                    return Key_AT_HAN[index];
                case '~':
                    return Key_TILDE_HAN[index];
                case '^':
                    return Key_HAT_HAN[index];
                // '±' has a single array, Key_PLUSMINUS, with no width variant, and it is the only
                // character that reaches it.
                case '±':
                    return Key_PLUSMINUS[index];
                case '*':
                    return Key_ASTERISK_HAN[index];
                case ':':
                    return Key_COLON_HAN[index];
                case ';':
                    return Key_SEMICOLON_HAN[index];
                // The full-width voiced and semi-voiced sound marks use the _ZEN arrays. Their
                // half-width forms 'ﾞ' and 'ﾟ' further down use the _HAN arrays.
                case '゛':
                    return Key_DAKUTEN_ZEN[index];
                case '゜':
                    return Key_HANDAKUTEN_ZEN[index];
                case '`':
                    // The backtick uses Key_ACCENT, while the acute accent '´' below uses the
                    // separate Key_ACCENT_AIGU array.
                    return Key_ACCENT[index];
                // There are three double-quote images: the curly closing quote, the ASCII quote,
                // and the full-width quote '＂', which uses Key_DOUBLE_Q_2.
                case '”':
                    return Key_DOUBLE_Q_ZEN[index];
                case '"':
                    return Key_DOUBLE_Q_HAN[index];
                case '/':
                    return Key_SLASH_HAN[index];
                case '|':
                    return Key_PIPE_HAN[index];
                case '´':
                    return Key_ACCENT_AIGU[index];

                //--------------------
                // 全角数字
                //--------------------
                case '１':
                    // Full-width digits map to one _ZEN array each, with '０' last, in the same
                    // order as the ASCII block.
                    return Key_1_ZEN[index];
                case '２':
                    return Key_2_ZEN[index];
                case '３':
                    return Key_3_ZEN[index];
                case '４':
                    return Key_4_ZEN[index];
                case '５':
                    return Key_5_ZEN[index];
                case '６':
                    return Key_6_ZEN[index];
                case '７':
                    return Key_7_ZEN[index];
                case '８':
                    return Key_8_ZEN[index];
                case '９':
                    return Key_9_ZEN[index];
                case '０':
                    return Key_0_ZEN[index];

                //--------------------
                // 全角英小文字
                //--------------------

                case 'ｑ':
                    // These full-width lowercase letters return the same Key_X_KO arrays as the
                    // ASCII ones above, not the Key_X_KO_ZEN arrays, so both widths show one
                    // image.
                    return Key_Q_KO[index];
                case 'ｗ':
                    return Key_W_KO[index];
                case 'ｅ':
                    return Key_E_KO[index];
                case 'ｒ':
                    return Key_R_KO[index];
                case 'ｔ':
                    return Key_T_KO[index];
                case 'ｙ':
                    return Key_Y_KO[index];
                case 'ｕ':
                    return Key_U_KO[index];
                case 'ｉ':
                    return Key_I_KO[index];
                case 'ｏ':
                    return Key_O_KO[index];
                case 'ｐ':
                    return Key_P_KO[index];
                case 'ａ':
                    return Key_A_KO[index];
                case 'ｓ':
                    return Key_S_KO[index];
                case 'ｄ':
                    return Key_D_KO[index];
                case 'ｆ':
                    return Key_F_KO[index];
                case 'ｇ':
                    return Key_G_KO[index];
                case 'ｈ':
                    return Key_H_KO[index];
                case 'ｊ':
                    return Key_J_KO[index];
                case 'ｋ':
                    return Key_K_KO[index];
                case 'ｌ':
                    return Key_L_KO[index];
                case 'ｚ':
                    return Key_Z_KO[index];
                case 'ｘ':
                    return Key_X_KO[index];
                case 'ｃ':
                    return Key_C_KO[index];
                case 'ｖ':
                    return Key_V_KO[index];
                case 'ｂ':
                    return Key_B_KO[index];
                case 'ｎ':
                    return Key_N_KO[index];
                case 'ｍ':
                    return Key_M_KO[index];


                //--------------------
                // 全角英大文字
                //--------------------
                case 'Ｑ':
                    // Full-width uppercase letters likewise share the Key_X_O arrays with the
                    // ASCII uppercase cases above.
                    return Key_Q_O[index];
                case 'Ｗ':
                    return Key_W_O[index];
                case 'Ｅ':
                    return Key_E_O[index];
                case 'Ｒ':
                    return Key_R_O[index];
                case 'Ｔ':
                    return Key_T_O[index];
                case 'Ｙ':
                    return Key_Y_O[index];
                case 'Ｕ':
                    return Key_U_O[index];
                case 'Ｉ':
                    return Key_I_O[index];
                case 'Ｏ':
                    return Key_O_O[index];
                case 'Ｐ':
                    return Key_P_O[index];
                case 'Ａ':
                    return Key_A_O[index];
                case 'Ｓ':
                    return Key_S_O[index];
                case 'Ｄ':
                    return Key_D_O[index];
                case 'Ｆ':
                    return Key_F_O[index];
                case 'Ｇ':
                    return Key_G_O[index];
                case 'Ｈ':
                    return Key_H_O[index];
                case 'Ｊ':
                    return Key_J_O[index];
                case 'Ｋ':
                    return Key_K_O[index];
                case 'Ｌ':
                    return Key_L_O[index];
                case 'Ｚ':
                    return Key_Z_O[index];
                case 'Ｘ':
                    return Key_X_O[index];
                case 'Ｃ':
                    return Key_C_O[index];
                case 'Ｖ':
                    return Key_V_O[index];
                case 'Ｂ':
                    return Key_B_O[index];
                case 'Ｎ':
                    return Key_N_O[index];
                case 'Ｍ':
                    return Key_M_O[index];

                // From here, most full-width symbols pair with an ASCII case above and select the
                // _ZEN array of the same name.
                case '＋':
                    return Key_PLUS_ZEN[index];
                case '－':
                    return Key_MINUS_ZEN[index];
                case '＝':
                    return Key_EQUAL_ZEN[index];
                case '､':
                    return Key_TEN_HAN[index];
                case '｡':
                    return Key_MARU_HAN[index];


                case '？':
                    return Key_QUESTION_ZEN[index];
                case '！':
                    return Key_EXCLAMATION_ZEN[index];

                // '￥' uses Key_YEN_ZEN, while the ASCII backslash above uses Key_YEN_HAN.
                case '￥':
                    return Key_YEN_ZEN[index];
                case '＃':
                    return Key_SHARP_ZEN[index];
                case '＄':
                    return Key_DOLLER_ZEN[index];
                case '％':
                    return Key_PERCENT_ZEN[index];
                case '＆':
                    return Key_AND_ZEN[index];
                case '（':
                    return Key_MARU_KAKKO_START_ZEN[index];
                case '）':
                    return Key_MARU_KAKKO_END_ZEN[index];
                case '［':
                    return Key_KADO_KAKKO_START_ZEN[index];
                case '］':
                    return Key_KADO_KAKKO_END_ZEN[index];
                case '｛':
                    return Key_NAMI_KAKKO_START_ZEN[index];
                case '｝':
                    return Key_NAMI_KAKKO_END_ZEN[index];
                case '＜':
                    return Key_SANKAKU_KAKKO_START_ZEN[index];
                case '＞':
                    return Key_SANKAKU_KAKKO_END_ZEN[index];
                case '＿':
                    return Key_UNDER_BER_ZEN[index];
                case '，':
                    return Key_COMMA_ZEN[index];
                case '．':
                    return Key_PERIOD_ZEN[index];
                // The long vowel mark 'ー' and the middle dot '・' each have a single array. Their
                // half-width forms 'ｰ' and '･' return null.
                case 'ー':
                    return Key_LONGTONE[index];
                case '＠':
                    return Key_AT_ZEN[index];
                case '＼':
                    return Key_BACKSLASH[index];
                case '～':
                    return Key_TILDE_ZEN[index];
                case '＾':
                    return Key_HAT_ZEN[index];
                case '＊':
                    return Key_ASTERISK_ZEN[index];
                case '：':
                    return Key_COLON_ZEN[index];
                case '；':
                    return Key_SEMICOLON_ZEN[index];
                case '・':
                    return Key_NAKATEN[index];
                case 'ﾞ':
                    return Key_DAKUTEN_HAN[index];
                case 'ﾟ':
                    return Key_HANDAKUTEN_HAN[index];
                case '＂':
                    return Key_DOUBLE_Q_2[index];
                case '／':
                    return Key_SLASH_ZEN[index];
                case '｜':
                    return Key_PIPE_ZEN[index];
                // These full-width and half-width forms return null directly. The caller gets the
                // same result as for a character that is not listed.
                case '＇':
                    return null;
                case '｀':
                    return null;
                case '｟':
                    return null;
                case '｠':
                    return null;
                case '｢':
                    return null;
                case '｣':
                    return null;
                case '･':
                    return null;

                //--------------------
                // 半角カタカナ
                //--------------------
                case 'ｦ':
                    break;
                case 'ｧ':
                    break;
                case 'ｨ':
                    break;
                case 'ｩ':
                    break;
                case 'ｪ':
                    break;
                case 'ｫ':
                    break;
                case 'ｬ':
                    break;
                case 'ｭ':
                    break;
                case 'ｮ':
                    break;
                case 'ｯ':
                    break;
                case 'ｰ':
                    break;
                case 'ｱ':
                    break;
                case 'ｲ':
                    break;
                case 'ｳ':
                    break;
                case 'ｴ':
                    break;
                case 'ｵ':
                    break;
                case 'ｶ':
                    break;
                case 'ｷ':
                    break;
                case 'ｸ':
                    break;
                case 'ｹ':
                    break;
                case 'ｺ':
                    break;
                case 'ｻ':
                    break;
                case 'ｼ':
                    break;
                case 'ｽ':
                    break;
                case 'ｾ':
                    break;
                case 'ｿ':
                    break;
                case 'ﾀ':
                    break;
                case 'ﾁ':
                    break;
                case 'ﾂ':
                    break;
                case 'ﾃ':
                    break;
                case 'ﾄ':
                    break;
                case 'ﾅ':
                    break;
                case 'ﾆ':
                    break;
                case 'ﾇ':
                    break;
                case 'ﾈ':
                    break;
                case 'ﾉ':
                    break;
                case 'ﾊ':
                    break;
                case 'ﾋ':
                    break;
                case 'ﾌ':
                    break;
                case 'ﾍ':
                    break;
                case 'ﾎ':
                    break;
                case 'ﾏ':
                    break;
                case 'ﾐ':
                    break;
                case 'ﾑ':
                    break;
                case 'ﾒ':
                    break;
                case 'ﾓ':
                    break;
                case 'ﾔ':
                    break;
                case 'ﾕ':
                    break;
                case 'ﾖ':
                    break;
                case 'ﾗ':
                    break;
                case 'ﾘ':
                    break;
                case 'ﾙ':
                    break;
                case 'ﾚ':
                    break;
                case 'ﾛ':
                    break;
                case 'ﾜ':
                    break;
                case 'ﾝ':
                    break;

                // Hiragana, kanji and any other character without a case land here, as do the
                // half-width katakana cases above.
                default:
                    break;
            }
            // Every character with no match, including every half-width katakana case above, falls
            // through the switch to this null. Callers such as LoadKeyset then store null in the
            // key property.
            return null;
        }



        /// <summary>
        /// Every per-character array holds two images, so GetImage accepts index 0 or 1 only.
        /// Elements stay null until assigned from outside this class.
        /// </summary>
        public BitmapImage[] Key_1_ZEN = new BitmapImage[2];
        /// <summary>
        /// Each field initializer creates a Key_* array once per instance, with two null slots.
        /// GetImage returns the element itself, so assigning Key_1_ZEN[0] from outside changes what
        /// the next lookup of '１' returns. The fields are public and not readonly, so outside code
        /// can also replace a whole array; the new array's length then decides which indexes work,
        /// and a null array makes its characters throw.
        /// </summary>
        public BitmapImage[] Key_2_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_3_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_4_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_5_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_6_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_7_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_8_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_9_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_0_ZEN = new BitmapImage[2];


        /// <summary>
        /// The _HAN digit arrays serve the ASCII digits '0' to '9'.
        /// </summary>
        public BitmapImage[] Key_1_HAN = new BitmapImage[2];
        public BitmapImage[] Key_2_HAN = new BitmapImage[2];
        public BitmapImage[] Key_3_HAN = new BitmapImage[2];

        public BitmapImage[] Key_4_HAN = new BitmapImage[2];
        public BitmapImage[] Key_5_HAN = new BitmapImage[2];
        public BitmapImage[] Key_6_HAN = new BitmapImage[2];

        public BitmapImage[] Key_7_HAN = new BitmapImage[2];
        public BitmapImage[] Key_8_HAN = new BitmapImage[2];
        public BitmapImage[] Key_9_HAN = new BitmapImage[2];

        public BitmapImage[] Key_0_HAN = new BitmapImage[2];



        /// <summary>
        /// The Key_X_KO_ZEN arrays are not returned by GetImage; full-width lowercase letters are
        /// given the Key_X_KO arrays instead.
        /// </summary>
        public BitmapImage[] Key_A_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_B_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_C_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_D_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_E_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_F_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_G_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_H_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_I_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_J_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_K_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_L_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_M_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_N_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_O_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_P_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_Q_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_R_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_S_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_T_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_U_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_V_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_W_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_X_KO_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_Y_KO_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_Z_KO_ZEN = new BitmapImage[2];

        /// <summary>
        /// Key_A_KO to Key_Z_KO serve both the ASCII and the full-width lowercase letters in
        /// GetImage.
        /// </summary>
        public BitmapImage[] Key_A_KO = new BitmapImage[2];
        public BitmapImage[] Key_B_KO = new BitmapImage[2];
        public BitmapImage[] Key_C_KO = new BitmapImage[2];

        public BitmapImage[] Key_D_KO = new BitmapImage[2];
        public BitmapImage[] Key_E_KO = new BitmapImage[2];
        public BitmapImage[] Key_F_KO = new BitmapImage[2];

        public BitmapImage[] Key_G_KO = new BitmapImage[2];
        public BitmapImage[] Key_H_KO = new BitmapImage[2];
        public BitmapImage[] Key_I_KO = new BitmapImage[2];

        public BitmapImage[] Key_J_KO = new BitmapImage[2];
        public BitmapImage[] Key_K_KO = new BitmapImage[2];
        public BitmapImage[] Key_L_KO = new BitmapImage[2];

        public BitmapImage[] Key_M_KO = new BitmapImage[2];
        public BitmapImage[] Key_N_KO = new BitmapImage[2];
        public BitmapImage[] Key_O_KO = new BitmapImage[2];

        public BitmapImage[] Key_P_KO = new BitmapImage[2];
        public BitmapImage[] Key_Q_KO = new BitmapImage[2];
        public BitmapImage[] Key_R_KO = new BitmapImage[2];

        public BitmapImage[] Key_S_KO = new BitmapImage[2];
        public BitmapImage[] Key_T_KO = new BitmapImage[2];
        public BitmapImage[] Key_U_KO = new BitmapImage[2];

        public BitmapImage[] Key_V_KO = new BitmapImage[2];
        public BitmapImage[] Key_W_KO = new BitmapImage[2];
        public BitmapImage[] Key_X_KO = new BitmapImage[2];

        public BitmapImage[] Key_Y_KO = new BitmapImage[2];
        public BitmapImage[] Key_Z_KO = new BitmapImage[2];


        /// <summary>
        /// The Key_X_O_ZEN arrays are not returned by GetImage either; full-width uppercase letters
        /// are given the Key_X_O arrays.
        /// </summary>
        public BitmapImage[] Key_A_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_B_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_C_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_D_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_E_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_F_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_G_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_H_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_I_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_J_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_K_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_L_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_M_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_N_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_O_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_P_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_Q_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_R_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_S_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_T_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_U_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_V_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_W_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_X_O_ZEN = new BitmapImage[2];

        public BitmapImage[] Key_Y_O_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_Z_O_ZEN = new BitmapImage[2];


        /// <summary>
        /// Key_A_O to Key_Z_O serve both the ASCII and the full-width uppercase letters in
        /// GetImage.
        /// </summary>
        public BitmapImage[] Key_A_O = new BitmapImage[2];
        public BitmapImage[] Key_B_O = new BitmapImage[2];
        public BitmapImage[] Key_C_O = new BitmapImage[2];

        public BitmapImage[] Key_D_O = new BitmapImage[2];
        public BitmapImage[] Key_E_O = new BitmapImage[2];
        public BitmapImage[] Key_F_O = new BitmapImage[2];

        public BitmapImage[] Key_G_O = new BitmapImage[2];
        public BitmapImage[] Key_H_O = new BitmapImage[2];
        public BitmapImage[] Key_I_O = new BitmapImage[2];

        public BitmapImage[] Key_J_O = new BitmapImage[2];
        public BitmapImage[] Key_K_O = new BitmapImage[2];
        public BitmapImage[] Key_L_O = new BitmapImage[2];

        public BitmapImage[] Key_M_O = new BitmapImage[2];
        public BitmapImage[] Key_N_O = new BitmapImage[2];
        public BitmapImage[] Key_O_O = new BitmapImage[2];

        public BitmapImage[] Key_P_O = new BitmapImage[2];
        public BitmapImage[] Key_Q_O = new BitmapImage[2];
        public BitmapImage[] Key_R_O = new BitmapImage[2];

        public BitmapImage[] Key_S_O = new BitmapImage[2];
        public BitmapImage[] Key_T_O = new BitmapImage[2];
        public BitmapImage[] Key_U_O = new BitmapImage[2];

        public BitmapImage[] Key_V_O = new BitmapImage[2];
        public BitmapImage[] Key_W_O = new BitmapImage[2];
        public BitmapImage[] Key_X_O = new BitmapImage[2];

        public BitmapImage[] Key_Y_O = new BitmapImage[2];
        public BitmapImage[] Key_Z_O = new BitmapImage[2];



        /// <summary>
        /// Key_NEXT is not returned by GetImage.
        /// </summary>
        public BitmapImage[] Key_NEXT = new BitmapImage[2];

        public BitmapImage[] Key_DOUBLE_Q_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_DOUBLE_Q_HAN = new BitmapImage[2];
        public BitmapImage[] Key_DOUBLE_Q_2 = new BitmapImage[2];

        /// <summary>
        /// From here, most symbols come as a _ZEN and _HAN pair, chosen by the width of the
        /// character passed to GetImage.
        /// </summary>
        public BitmapImage[] Key_SHARP_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SHARP_HAN = new BitmapImage[2];

        public BitmapImage[] Key_DOLLER_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_DOLLER_HAN = new BitmapImage[2];

        public BitmapImage[] Key_PERCENT_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_PERCENT_HAN = new BitmapImage[2];

        public BitmapImage[] Key_AND_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_AND_HAN = new BitmapImage[2];

        /// <summary>
        /// Single quotes have two _ZEN arrays, for '‘' and '’', but only one _HAN array, for the
        /// apostrophe. The full-width apostrophe '＇' returns null and uses none of them.
        /// </summary>
        public BitmapImage[] Key_SINGLE_Q_START_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SINGLE_Q_END_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SINGLE_Q_HAN = new BitmapImage[2];

        /// <summary>
        /// For each bracket kind, the full-width character reaches the _ZEN array and the ASCII
        /// character reaches the _HAN array. For example, '（' gives Key_MARU_KAKKO_START_ZEN and
        /// '(' gives Key_MARU_KAKKO_START_HAN.
        /// </summary>
        public BitmapImage[] Key_MARU_KAKKO_START_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_MARU_KAKKO_START_HAN = new BitmapImage[2];

        public BitmapImage[] Key_MARU_KAKKO_END_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_MARU_KAKKO_END_HAN = new BitmapImage[2];

        public BitmapImage[] Key_NAMI_KAKKO_START_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_NAMI_KAKKO_START_HAN = new BitmapImage[2];

        public BitmapImage[] Key_NAMI_KAKKO_END_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_NAMI_KAKKO_END_HAN = new BitmapImage[2];

        public BitmapImage[] Key_KADO_KAKKO_START_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_KADO_KAKKO_START_HAN = new BitmapImage[2];

        public BitmapImage[] Key_KADO_KAKKO_END_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_KADO_KAKKO_END_HAN = new BitmapImage[2];

        public BitmapImage[] Key_SANKAKU_KAKKO_START_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SANKAKU_KAKKO_START_HAN = new BitmapImage[2];

        public BitmapImage[] Key_SANKAKU_KAKKO_END_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SANKAKU_KAKKO_END_HAN = new BitmapImage[2];

        /// <summary>
        /// The corner bracket arrays serve only '「' and '」'.
        /// </summary>
        public BitmapImage[] Key_KAGI_KAKKO_START = new BitmapImage[2];
        public BitmapImage[] Key_KAGI_KAKKO_END = new BitmapImage[2];

        public BitmapImage[] Key_UNDER_BER_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_UNDER_BER_HAN = new BitmapImage[2];

        public BitmapImage[] Key_EQUAL_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_EQUAL_HAN = new BitmapImage[2];

        public BitmapImage[] Key_SLASH_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SLASH_HAN = new BitmapImage[2];

        /// <summary>
        /// Key_ACCENT_ZEN is not returned by GetImage; the backtick uses Key_ACCENT, and the
        /// full-width backtick '｀' returns null.
        /// </summary>
        public BitmapImage[] Key_ACCENT_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_TILDE_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_TILDE_HAN = new BitmapImage[2];

        public BitmapImage[] Key_HAT_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_HAT_HAN = new BitmapImage[2];

        public BitmapImage[] Key_YEN_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_YEN_HAN = new BitmapImage[2];

        public BitmapImage[] Key_PLUS_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_PLUS_HAN = new BitmapImage[2];

        public BitmapImage[] Key_MINUS_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_MINUS_HAN = new BitmapImage[2];
        public BitmapImage[] Key_PLUSMINUS = new BitmapImage[2];

        public BitmapImage[] Key_BACKSLASH = new BitmapImage[2];

        public BitmapImage[] Key_AT_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_AT_HAN = new BitmapImage[2];

        public BitmapImage[] Key_ASTERISK_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_ASTERISK_HAN = new BitmapImage[2];

        public BitmapImage[] Key_COLON_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_COLON_HAN = new BitmapImage[2];

        public BitmapImage[] Key_SEMICOLON_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_SEMICOLON_HAN = new BitmapImage[2];

        /// <summary>
        /// '|' and '｜' reach the pipe pair. Colon, semicolon, comma and period follow the same
        /// rule: the ASCII character uses the _HAN array and the full-width character uses the _ZEN
        /// array.
        /// </summary>
        public BitmapImage[] Key_PIPE_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_PIPE_HAN = new BitmapImage[2];

        public BitmapImage[] Key_COMMA_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_COMMA_HAN = new BitmapImage[2];

        public BitmapImage[] Key_PERIOD_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_PERIOD_HAN = new BitmapImage[2];

        public BitmapImage[] Key_TEN_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_TEN_HAN = new BitmapImage[2];

        public BitmapImage[] Key_MARU_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_MARU_HAN = new BitmapImage[2];

        public BitmapImage[] Key_EXCLAMATION_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_EXCLAMATION_HAN = new BitmapImage[2];

        /// <summary>
        /// '?' and '!' use the _HAN arrays, and '？' and '！' use the _ZEN arrays.
        /// </summary>
        public BitmapImage[] Key_QUESTION_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_QUESTION_HAN = new BitmapImage[2];

        public BitmapImage[] Key_DAKUTEN_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_DAKUTEN_HAN = new BitmapImage[2];

        public BitmapImage[] Key_HANDAKUTEN_ZEN = new BitmapImage[2];
        public BitmapImage[] Key_HANDAKUTEN_HAN = new BitmapImage[2];

        public BitmapImage[] Key_LONGTONE = new BitmapImage[2];
        public BitmapImage[] Key_NAKATEN = new BitmapImage[2];

        public BitmapImage[] Key_ACCENT = new BitmapImage[2];
        public BitmapImage[] Key_ACCENT_AIGU = new BitmapImage[2];


    }

}
