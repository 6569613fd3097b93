/*
 * Holds the bitmaps a tenkey keyboard shows and switches which ones are on display. KeyS1 to KeyS8
 * (function keys, two rows of four) and KeyT1 to KeyT12 (character keys, four rows of three) are
 * the display slots, and most other image properties are sources that the methods copy into those
 * slots by reference. Init resets the modes and loads the hiragana set. LoadKeyset fills the slots
 * for one key type and records the width flag and the normal 10-4 image, which SetSpaceKey and
 * SetMikaku read later. Sources must be assigned before Init or LoadKeyset, because a slot keeps
 * whatever reference its source held when it was copied.
 */
using System.Windows.Media.Imaging;

namespace UiControls
{
    /// <summary>
    /// All image members are plain auto-properties, so assigning a slot raises no change event from
    /// this class itself.
    /// </summary>
    public class TenkeyImageClass
    {
        // 各キーのイメージ定義
        public BitmapImage KeyS1 { get; set; }      // 機能キー1行目1列目
        public BitmapImage KeyS2 { get; set; }      // 機能キー1行目2列目
        public BitmapImage KeyS3 { get; set; }      // 機能キー1行目3列目
        public BitmapImage KeyS4 { get; set; }      // 機能キー1行目4列目

        public BitmapImage KeyS5 { get; set; }      // 機能キー2行目1列目
        public BitmapImage KeyS6 { get; set; }      // 機能キー2行目2列目
        public BitmapImage KeyS7 { get; set; }      // 機能キー2行目3列目
        public BitmapImage KeyS8 { get; set; }      // 機能キー2行目4列目

        public BitmapImage KeyT1 { get; set; }    // 10キー１行目１列目
        public BitmapImage KeyT2 { get; set; }      // 10キー１行目２列目
        public BitmapImage KeyT3 { get; set; }      // 10キー１行目３列目
        public BitmapImage KeyT4 { get; set; }      // 10キー２行目１列目
        public BitmapImage KeyT5 { get; set; }      // 10キー２行目２列目
        public BitmapImage KeyT6 { get; set; }      // 10キー２行目３列目
        public BitmapImage KeyT7 { get; set; }      // 10キー３行目１列目
        public BitmapImage KeyT8 { get; set; }      // 10キー３行目２列目
        public BitmapImage KeyT9 { get; set; }      // 10キー３行目３列目
        public BitmapImage KeyT10 { get; set; }     // 10キー４行目１列目
        public BitmapImage KeyT11 { get; set; }     // 10キー４行目２列目
        public BitmapImage KeyT12 { get; set; }     // 10キー４行目３列目

        /// <summary>
        /// LoadKeyset fills this with whatever KeyT10 holds at its end, so that SetMikaku(false)
        /// can restore the 10-4 key after the small-character image was shown.
        /// </summary>
        public BitmapImage KeyT10_Normal { get; set; }     // 10キー４行目１列目「かな」
        /// <summary>
        /// LoadKeyset sets this to the chosen type's small-character image, and SetMikaku(true)
        /// copies it into KeyT10.
        /// </summary>
        public BitmapImage KeyT10_Mikaku { get; set; }     // 10キー４行目１列目「小」

        // 個別機能キーのイメージ
        public BitmapImage Key_RTOGGLE { get; set; }
        /// <summary>
        /// SetToggleKey puts Key_RTOGGLE_RETURN in KeyS1 when allowToggle is false, and
        /// SetToggleEnable(false) puts the _DISABLE image there.
        /// </summary>
        public BitmapImage Key_RTOGGLE_RETURN { get; set; }
        public BitmapImage Key_RTOGGLE_RETURN_DISABLE { get; set; }
        public BitmapImage Key_LEFT { get; set; }
        /// <summary>
        /// Each LoadKeyset case picks its own Key_CHAR image for KeyS3: HIRA uses Key_CHAR, HAN_EI
        /// uses Key_CHAR2, HAN_SU uses Key_CHAR3, HAN_KATA uses Key_CHAR4, ZEN_EI uses Key_CHAR5,
        /// ZEN_SU uses Key_CHAR6 and ZEN_KATA uses Key_CHAR7.
        /// </summary>
        public BitmapImage Key_CHAR { get; set; }
        public BitmapImage Key_CHAR2 { get; set; }
        public BitmapImage Key_CHAR3 { get; set; }
        public BitmapImage Key_CHAR4 { get; set; }
        public BitmapImage Key_CHAR5 { get; set; }
        public BitmapImage Key_CHAR6 { get; set; }
        public BitmapImage Key_CHAR7 { get; set; }
        public BitmapImage Key_KEY { get; set; }
        public BitmapImage Key_DEL { get; set; }
        public BitmapImage Key_RIGHT { get; set; }
        /// <summary>
        /// The two space images go to KeyS7: LoadKeyset picks one by key type and SetSpaceKey picks
        /// one by isZenkaku. In HENKAN mode, Key_HENKAN replaces both.
        /// </summary>
        public BitmapImage Key_HAN_SP { get; set; }
        public BitmapImage Key_ZEN_SP { get; set; }
        public BitmapImage Key_HENKAN { get; set; }
        /// <summary>
        /// KeyS8 shows Key_LINEBREAK in KAIGYO mode and Key_ENTER in KAKUTEI mode.
        /// </summary>
        public BitmapImage Key_LINEBREAK { get; set; }
        public BitmapImage Key_ENTER { get; set; }

        // 機能キー「子音」「小」「小小」
        // 「ひらがな」のキー配列定義
        public BitmapImage KeyT1_HIRA { get; set; }
        /// <summary>
        /// Each source set has one image per character slot, and the matching LoadKeyset case
        /// copies them to KeyT1 to KeyT12. The _MIKAKU variants feed KeyT10_Mikaku instead.
        /// </summary>
        public BitmapImage KeyT2_HIRA { get; set; }
        public BitmapImage KeyT3_HIRA { get; set; }
        public BitmapImage KeyT4_HIRA { get; set; }
        public BitmapImage KeyT5_HIRA { get; set; }
        public BitmapImage KeyT6_HIRA { get; set; }
        public BitmapImage KeyT7_HIRA { get; set; }
        public BitmapImage KeyT8_HIRA { get; set; }
        public BitmapImage KeyT9_HIRA { get; set; }
        public BitmapImage KeyT10_HIRA { get; set; }
        public BitmapImage KeyT10_HIRA_MIKAKU { get; set; }
        public BitmapImage KeyT11_HIRA { get; set; }
        public BitmapImage KeyT12_HIRA { get; set; }
        // 「全角カタカナ」のキー配列定義
        public BitmapImage KeyT1_ZEN_KATA { get; set; }
        public BitmapImage KeyT2_ZEN_KATA { get; set; }
        public BitmapImage KeyT3_ZEN_KATA { get; set; }
        public BitmapImage KeyT4_ZEN_KATA { get; set; }
        public BitmapImage KeyT5_ZEN_KATA { get; set; }
        public BitmapImage KeyT6_ZEN_KATA { get; set; }
        public BitmapImage KeyT7_ZEN_KATA { get; set; }
        public BitmapImage KeyT8_ZEN_KATA { get; set; }
        public BitmapImage KeyT9_ZEN_KATA { get; set; }
        public BitmapImage KeyT10_ZEN_KATA { get; set; }
        public BitmapImage KeyT10_ZEN_KATA_MIKAKU { get; set; }
        public BitmapImage KeyT11_ZEN_KATA { get; set; }
        public BitmapImage KeyT12_ZEN_KATA { get; set; }
        // 「半角カタカナ」のキー配列定義
        public BitmapImage KeyT1_HAN_KATA { get; set; }
        public BitmapImage KeyT2_HAN_KATA { get; set; }
        public BitmapImage KeyT3_HAN_KATA { get; set; }
        public BitmapImage KeyT4_HAN_KATA { get; set; }
        public BitmapImage KeyT5_HAN_KATA { get; set; }
        public BitmapImage KeyT6_HAN_KATA { get; set; }
        public BitmapImage KeyT7_HAN_KATA { get; set; }
        public BitmapImage KeyT8_HAN_KATA { get; set; }
        public BitmapImage KeyT9_HAN_KATA { get; set; }
        public BitmapImage KeyT10_HAN_KATA { get; set; }
        public BitmapImage KeyT11_HAN_KATA { get; set; }
        public BitmapImage KeyT12_HAN_KATA { get; set; }
        // 「全角英数」のキー配列定義
        public BitmapImage KeyT1_ZEN_EI { get; set; }
        public BitmapImage KeyT2_ZEN_EI { get; set; }
        public BitmapImage KeyT3_ZEN_EI { get; set; }
        public BitmapImage KeyT4_ZEN_EI { get; set; }
        public BitmapImage KeyT5_ZEN_EI { get; set; }
        public BitmapImage KeyT6_ZEN_EI { get; set; }
        public BitmapImage KeyT7_ZEN_EI { get; set; }
        public BitmapImage KeyT8_ZEN_EI { get; set; }
        public BitmapImage KeyT9_ZEN_EI { get; set; }
        public BitmapImage KeyT10_ZEN_EI { get; set; }
        public BitmapImage KeyT10_ZEN_EI_MIKAKU { get; set; }
        public BitmapImage KeyT11_ZEN_EI { get; set; }
        public BitmapImage KeyT12_ZEN_EI { get; set; }
        // 「半角英数」のキー配列定義
        public BitmapImage KeyT1_EI { get; set; }
        public BitmapImage KeyT2_EI { get; set; }
        public BitmapImage KeyT3_EI { get; set; }
        public BitmapImage KeyT4_EI { get; set; }
        public BitmapImage KeyT5_EI { get; set; }
        public BitmapImage KeyT6_EI { get; set; }
        public BitmapImage KeyT7_EI { get; set; }
        public BitmapImage KeyT8_EI { get; set; }
        public BitmapImage KeyT9_EI { get; set; }
        public BitmapImage KeyT10_EI { get; set; }
        public BitmapImage KeyT10_EI_MIKAKU { get; set; }
        public BitmapImage KeyT11_EI { get; set; }
        public BitmapImage KeyT12_EI { get; set; }
        // 「全角数字」のキー配列定義
        public BitmapImage KeyT1_ZEN_SU { get; set; }
        /// <summary>
        /// The two digit sets have no _MIKAKU image, so LoadKeyset sets KeyT10_Mikaku to null for
        /// ZEN_SU and HAN_SU.
        /// </summary>
        public BitmapImage KeyT2_ZEN_SU { get; set; }
        public BitmapImage KeyT3_ZEN_SU { get; set; }
        public BitmapImage KeyT4_ZEN_SU { get; set; }
        public BitmapImage KeyT5_ZEN_SU { get; set; }
        public BitmapImage KeyT6_ZEN_SU { get; set; }
        public BitmapImage KeyT7_ZEN_SU { get; set; }
        public BitmapImage KeyT8_ZEN_SU { get; set; }
        public BitmapImage KeyT9_ZEN_SU { get; set; }
        public BitmapImage KeyT10_ZEN_SU { get; set; }
        public BitmapImage KeyT11_ZEN_SU { get; set; }
        public BitmapImage KeyT12_ZEN_SU { get; set; }
        // 「半角数字」のキー配列定義
        public BitmapImage KeyT1_HAN_SU { get; set; }
        public BitmapImage KeyT2_HAN_SU { get; set; }
        public BitmapImage KeyT3_HAN_SU { get; set; }
        public BitmapImage KeyT4_HAN_SU { get; set; }
        public BitmapImage KeyT5_HAN_SU { get; set; }
        public BitmapImage KeyT6_HAN_SU { get; set; }
        public BitmapImage KeyT7_HAN_SU { get; set; }
        public BitmapImage KeyT8_HAN_SU { get; set; }
        public BitmapImage KeyT9_HAN_SU { get; set; }
        public BitmapImage KeyT10_HAN_SU { get; set; }
        public BitmapImage KeyT11_HAN_SU { get; set; }
        public BitmapImage KeyT12_HAN_SU { get; set; }

        // 切り替えモード（文字と記号切り替え／再変換）
        public bool allowToggle;

        // スペースキー文字
        public enum SpaceMode
        {
            SPACE,      // 「スペース」
            HENKAN      // 「変換」
        }
        /// <summary>
        /// Only SetSpaceKey reads this. LoadKeyset chooses KeyS7 by key type, so after a key-set
        /// change KeyS7 shows a space image even in HENKAN mode until SetSpaceMode runs.
        /// </summary>
        public SpaceMode spMode;

        // エンターキー文字
        public enum EnterMode
        {
            KAIGYO,     // 「改行」
            KAKUTEI     // 「確定」
        }
        /// <summary>
        /// Only SetEnterKey reads this. LoadKeyset resets KeyS8 to Key_LINEBREAK whatever this
        /// holds, so KAKUTEI shows again only once SetEnterKey runs through SetEnterMode or
        /// ToggleEnterMode.
        /// </summary>
        public EnterMode enterMode;

        // キーフォーマット
        public enum KeyType
        {
            HIRA,       // ひらがな
            ZEN_KATA,   // 全角カタカナ
            HAN_KATA,   // 半角カタカナ
            ZEN_EI,     // 全角英数
            HAN_EI,     // 半角英数
            ZEN_SU,     // 全角数字
            HAN_SU      // 半角数字
        }

        /// <summary>
        /// Sets the three modes to their defaults but puts none of their images in place directly.
        /// LoadKeyset(HIRA) then sets KeyS1 to Key_RTOGGLE, KeyS7 to Key_ZEN_SP and KeyS8 to
        /// Key_LINEBREAK on its own.
        /// </summary>
        public void Init()
        {
            // 初期値は文字切り替え
            allowToggle = false;

            // スペースキー文字の初期値は「スペース」
            spMode = SpaceMode.SPACE;

            // エンターキー文字の初期値は「改行」
            enterMode = EnterMode.KAIGYO;

            // 初期はひらがな
            isZenkaku = false;
            // isZenkaku was just set to false, but the HIRA case sets it back to true, so the
            // field ends true after Init.
            LoadKeyset(KeyType.HIRA);
        }

        // キー定義をフォーマットに応じて読込：
        public void LoadKeyset(KeyType key)
        {
            // 共通
            KeyS1 = Key_RTOGGLE;
            // Together with KeyS1 above, these common slots are reset on every call. This discards
            // any image that SetToggleMode, SetToggleEnable or SetEnterMode placed in KeyS1 or
            // KeyS8.
            KeyS2 = Key_LEFT;
            KeyS4 = Key_KEY;
            KeyS5 = Key_DEL;
            KeyS6 = Key_RIGHT;
            KeyS8 = Key_LINEBREAK;

            // There is no default case, so a value outside the seven members leaves KeyS3, KeyS7,
            // the character slots, KeyT10_Mikaku and isZenkaku as they were. The common slots
            // above and KeyT10_Normal are still updated.
            switch (key)
            {
                case KeyType.HIRA:
                    KeyS3 = Key_CHAR;
                    KeyS7 = Key_ZEN_SP;
                    KeyT1 = KeyT1_HIRA;
                    KeyT2 = KeyT2_HIRA;
                    KeyT3 = KeyT3_HIRA;
                    KeyT4 = KeyT4_HIRA;
                    KeyT5 = KeyT5_HIRA;
                    KeyT6 = KeyT6_HIRA;
                    KeyT7 = KeyT7_HIRA;
                    KeyT8 = KeyT8_HIRA;
                    KeyT9 = KeyT9_HIRA;
                    KeyT10 = KeyT10_HIRA;
                    KeyT11 = KeyT11_HIRA;
                    KeyT12 = KeyT12_HIRA;
                    // This is stored for SetMikaku to use, and KeyT10 itself stays the normal
                    // image until SetMikaku(true) is called.
                    KeyT10_Mikaku = KeyT10_HIRA_MIKAKU;
                    // isZenkaku follows the type's width and decides which space image SetSpaceKey
                    // picks later. For example, HIRA gives true, so SPACE mode shows Key_ZEN_SP.
                    isZenkaku = true;
                    break;
                case KeyType.ZEN_KATA:
                    KeyS3 = Key_CHAR7;
                    KeyS7 = Key_ZEN_SP;
                    KeyT1 = KeyT1_ZEN_KATA;
                    KeyT2 = KeyT2_ZEN_KATA;
                    KeyT3 = KeyT3_ZEN_KATA;
                    KeyT4 = KeyT4_ZEN_KATA;
                    KeyT5 = KeyT5_ZEN_KATA;
                    KeyT6 = KeyT6_ZEN_KATA;
                    KeyT7 = KeyT7_ZEN_KATA;
                    KeyT8 = KeyT8_ZEN_KATA;
                    KeyT9 = KeyT9_ZEN_KATA;
                    KeyT10 = KeyT10_ZEN_KATA;
                    KeyT11 = KeyT11_ZEN_KATA;
                    KeyT12 = KeyT12_ZEN_KATA;
                    KeyT10_Mikaku = KeyT10_ZEN_KATA_MIKAKU;
                    isZenkaku = true;
                    break;
                case KeyType.HAN_KATA:
                    KeyS3 = Key_CHAR4;
                    KeyS7 = Key_HAN_SP;
                    KeyT1 = KeyT1_HAN_KATA;
                    KeyT2 = KeyT2_HAN_KATA;
                    KeyT3 = KeyT3_HAN_KATA;
                    KeyT4 = KeyT4_HAN_KATA;
                    KeyT5 = KeyT5_HAN_KATA;
                    KeyT6 = KeyT6_HAN_KATA;
                    KeyT7 = KeyT7_HAN_KATA;
                    KeyT8 = KeyT8_HAN_KATA;
                    KeyT9 = KeyT9_HAN_KATA;
                    KeyT10 = KeyT10_HAN_KATA;
                    KeyT11 = KeyT11_HAN_KATA;
                    KeyT12 = KeyT12_HAN_KATA;
                    // Half-width katakana has no small image of its own and reuses the full-width
                    // katakana one.
                    KeyT10_Mikaku = KeyT10_ZEN_KATA_MIKAKU;
                    isZenkaku = false;
                    break;
                case KeyType.ZEN_EI:
                    KeyS3 = Key_CHAR5;
                    KeyS7 = Key_ZEN_SP;
                    KeyT1 = KeyT1_ZEN_EI;
                    KeyT2 = KeyT2_ZEN_EI;
                    KeyT3 = KeyT3_ZEN_EI;
                    KeyT4 = KeyT4_ZEN_EI;
                    KeyT5 = KeyT5_ZEN_EI;
                    KeyT6 = KeyT6_ZEN_EI;
                    KeyT7 = KeyT7_ZEN_EI;
                    KeyT8 = KeyT8_ZEN_EI;
                    KeyT9 = KeyT9_ZEN_EI;
                    KeyT10 = KeyT10_ZEN_EI;
                    KeyT11 = KeyT11_ZEN_EI;
                    KeyT12 = KeyT12_ZEN_EI;
                    KeyT10_Mikaku = KeyT10_ZEN_EI_MIKAKU;
                    isZenkaku = true;
                    break;
                case KeyType.HAN_EI:
                    KeyS3 = Key_CHAR2;
                    KeyS7 = Key_HAN_SP;
                    KeyT1 = KeyT1_EI;
                    KeyT2 = KeyT2_EI;
                    KeyT3 = KeyT3_EI;
                    KeyT4 = KeyT4_EI;
                    KeyT5 = KeyT5_EI;
                    KeyT6 = KeyT6_EI;
                    KeyT7 = KeyT7_EI;
                    KeyT8 = KeyT8_EI;
                    KeyT9 = KeyT9_EI;
                    KeyT10 = KeyT10_EI;
                    KeyT11 = KeyT11_EI;
                    KeyT12 = KeyT12_EI;
                    KeyT10_Mikaku = KeyT10_EI_MIKAKU;
                    isZenkaku = false;
                    break;
                case KeyType.ZEN_SU:
                    KeyS3 = Key_CHAR6;
                    KeyS7 = Key_ZEN_SP;
                    KeyT1 = KeyT1_ZEN_SU;
                    KeyT2 = KeyT2_ZEN_SU;
                    KeyT3 = KeyT3_ZEN_SU;
                    KeyT4 = KeyT4_ZEN_SU;
                    KeyT5 = KeyT5_ZEN_SU;
                    KeyT6 = KeyT6_ZEN_SU;
                    KeyT7 = KeyT7_ZEN_SU;
                    KeyT8 = KeyT8_ZEN_SU;
                    KeyT9 = KeyT9_ZEN_SU;
                    KeyT10 = KeyT10_ZEN_SU;
                    KeyT11 = KeyT11_ZEN_SU;
                    KeyT12 = KeyT12_ZEN_SU;
                    // Null here means that a later SetMikaku(true) leaves the 10-4 slot with no
                    // image.
                    KeyT10_Mikaku = null;
                    isZenkaku = true;
                    break;
                case KeyType.HAN_SU:
                    KeyS3 = Key_CHAR3;
                    KeyS7 = Key_HAN_SP;
                    KeyT1 = KeyT1_HAN_SU;
                    KeyT2 = KeyT2_HAN_SU;
                    KeyT3 = KeyT3_HAN_SU;
                    KeyT4 = KeyT4_HAN_SU;
                    KeyT5 = KeyT5_HAN_SU;
                    KeyT6 = KeyT6_HAN_SU;
                    KeyT7 = KeyT7_HAN_SU;
                    KeyT8 = KeyT8_HAN_SU;
                    KeyT9 = KeyT9_HAN_SU;
                    KeyT10 = KeyT10_HAN_SU;
                    KeyT11 = KeyT11_HAN_SU;
                    KeyT12 = KeyT12_HAN_SU;
                    KeyT10_Mikaku = null;
                    isZenkaku = false;
                    break;
            }
            // This is captured after the switch, so it holds the new type's normal 10-4 image even
            // if SetMikaku(true) had replaced KeyT10 before this call.
            KeyT10_Normal = KeyT10;
        }

        // 切り替えモード：
        public void SetToggleMode(bool mode)
        {
            // allowToggle is stored first because SetToggleKey reads it to choose the KeyS1 image.
            allowToggle = mode;
            SetToggleKey();
        }

        // 切り替えキー有／無：
        public void SetToggleEnable(bool isEnable)
        {
            // Passing true reassigns KeyS1 to itself, so it does not undo an earlier false. The
            // disabled image stays until SetToggleMode or LoadKeyset sets KeyS1 again.
            KeyS1 = isEnable ? this.KeyS1 : Key_RTOGGLE_RETURN_DISABLE;
        }

        private void SetToggleKey()
        {
            // True shows Key_RTOGGLE and false shows Key_RTOGGLE_RETURN. The disabled image is
            // never chosen here, so this call also replaces the image set by
            // SetToggleEnable(false).
            if (allowToggle)
            {
                // 文字切り替え。
                KeyS1 = Key_RTOGGLE;
            }
            else
            {
                // 再変換。
                KeyS1 = Key_RTOGGLE_RETURN;
            }
        }

        // 改行／確定キー切り替え：
        public void ToggleEnterMode()
        {
            // Flips between the two members. Starting from KAIGYO, one call gives KAKUTEI and
            // KeyS8 becomes Key_ENTER, and a second call returns to Key_LINEBREAK.
            enterMode = (enterMode == EnterMode.KAIGYO) ? EnterMode.KAKUTEI : EnterMode.KAIGYO;

            SetEnterKey();
        }

        public void SetEnterMode(EnterMode mode)
        {
            enterMode = mode;
            SetEnterKey();
        }

        private void SetEnterKey()
        {
            // A value outside the two members matches no case and leaves KeyS8 unchanged.
            switch (enterMode)
            {   // 「確定」
                case EnterMode.KAKUTEI:
                    KeyS8 = Key_ENTER;
                    break;
                // 「改行」
                case EnterMode.KAIGYO:
                    KeyS8 = Key_LINEBREAK;
                    break;
            }
        }

        // スペース／再変換キー切り替え：
        public void SetSpaceMode(SpaceMode mode)
        {
            spMode = mode;
            SetSpaceKey();
        }

        private void SetSpaceKey()
        {
            switch (spMode)
            {
                // 「スペース」－「全角」or「半角」
                case SpaceMode.SPACE:
                    // isZenkaku is whatever the last LoadKeyset set. After LoadKeyset(HAN_EI) it
                    // is false, so SPACE mode shows Key_HAN_SP.
                    if (this.isZenkaku)
                    {
                        KeyS7 = Key_ZEN_SP;
                    }
                    else
                    {
                        KeyS7 = Key_HAN_SP;
                    }
                    break;
                // 「変換」
                case SpaceMode.HENKAN:
                    // HENKAN ignores the width and always shows the same image.
                    KeyS7 = Key_HENKAN;
                    break;
            }
        }

        // 「小」「小小」の有効化
        // 文字キー10-4の切り替え
        public void SetMikaku(bool isOn = true)
        {
            // isOn defaults to true, so calling SetMikaku() with no argument shows the
            // small-character image.
            if (isOn)
            {
                // Both images come from the last LoadKeyset, so switching back and forth only
                // swaps references and never reloads a key set.
                KeyT10 = KeyT10_Mikaku;
            }
            else
            {
                KeyT10 = KeyT10_Normal;
            }
        }

        // 現在の配列が全角か否か
        private bool isZenkaku = true;
    }
}
