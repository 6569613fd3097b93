/*
 * Stores one key combination: four modifier flags, a key code, a hold flag, and name and
 * description text.
 */
using System;

namespace VmControls
{
    /// <summary>
    /// ショートカットキー入力情報
    /// </summary>
    [Serializable]
    public class ShortcutkeyInputData
    {
        public bool KeyWindows { get; set; }
        public bool KeyAlt { get; set; }
        public bool KeyCtrl { get; set; }
        public bool KeyShift { get; set; }
        public int KeyCode { get; set; }
        public bool isHold { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    
        public ShortcutkeyInputData Clone()
        {
            // A shallow copy is enough here because every member is a bool, an int or an immutable
            // string.
            return this.MemberwiseClone() as ShortcutkeyInputData;
        }

    }
}
