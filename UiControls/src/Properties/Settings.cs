/*
 * Keeps one user-scoped setting, a bitmask of Howto pages already shown, behind a single shared
 * instance; reads and writes go through the settings base indexer, and nothing here saves the
 * values.
 */
using System.Configuration;

namespace UiControls.Properties
{
    /// <summary>
    /// User settings of UiControls.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so the settings can be used from more than one thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Howto pages already shown, one bit per Howto.PageBitId.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public uint howToFlgScene
        {
            get
            {
                // Until a value is stored, the default "0" applies, so no page bit is set.
                return (uint)this["howToFlgScene"];
            }
            set
            {
                this["howToFlgScene"] = value;
            }
        }
    }
}
