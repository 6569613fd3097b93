/*
 * Describes one shortcut sheet that can be written as XML, with its name, process name, enabled
 * and preset flags and an array of key entries, and makes deep copies of it.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace VmControls
{
    /// <summary>
    /// ショートカットキー情報
    /// </summary>
    [Serializable]
    public class ShortcutkeyData
    {
        /// <summary>
        /// シートID
        /// </summary>
        public int SheetId { get; set; }
        /// <summary>
        /// シート名称
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// プロセス名
        /// </summary>
        public string ProcessName { get; set; }
        /// <summary>
        /// 有効に設定するかどうか
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// プリセットフラグ
        /// </summary>
        public bool IsPreset { get; set; }
        /// <summary>
        /// ショートカットキー入力情報
        /// </summary>
        public ShortcutkeyInputData[] ShortcutkeyInputData { get { return _shortcutkeyInputData; } set { _shortcutkeyInputData = value; } }
        /// <summary>
        /// Excluded from XML so the array is written once, through the ShortcutkeyInputData
        /// property; it starts with 8 null slots.
        /// </summary>
        [XmlIgnore]
        public ShortcutkeyInputData[] _shortcutkeyInputData = new ShortcutkeyInputData[8];

        public ShortcutkeyData Clone()
        {
            var obj = (ShortcutkeyData)this.MemberwiseClone();
            if (_shortcutkeyInputData != null)
            {
                // A new array replaces the shared one, with each entry cloned and null slots kept;
                // 8 slots with 2 filled give 2 copies and 6 nulls.
                obj._shortcutkeyInputData = _shortcutkeyInputData.Select(x => x != null ? x.Clone() : null).ToArray();
            }

            return obj;
        }
    }
}
