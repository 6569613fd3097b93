/*
 * Holds the USB charge on/off setting for the admin USB settings screen in one shared instance
 * reached through Instance, exposing one property for the view to bind.
 */
using System.Windows.Controls;
using VmControls;

namespace VmControls
{
    /// <summary>
    /// Admin/Setting/USBのVMクラス
    /// </summary>
    public class UsbAdminSettingViewModel : VmBase
    {

        #region Singleton
        /// <summary>
        /// インスタンスは一つだけ
        /// </summary>
        private static UsbAdminSettingViewModel instance = new UsbAdminSettingViewModel();

        /// <summary>
        /// プロパティ
        /// </summary>
        public static UsbAdminSettingViewModel Instance
        {
            get { return instance; }
        }
        #endregion
        #region バインド名

        /// <summary>
        /// USBチャージ状態
        /// </summary>
        private SetStatus _usbChargeStatus;    // USBチャージ状態

        #endregion


        #region プロパティ

        /// <summary>
        /// USBチャージ状態
        /// </summary>
        public SetStatus UsbChargeStatus
        {
            get { return this._usbChargeStatus; }
            set
            {
                // Notifies through VmBase only when the value changes; the field starts at
                // SetStatus.Off, the enum's zero value, until it is assigned.
                if (this._usbChargeStatus != value)
                {
                    this._usbChargeStatus = value;
                    this.OnPropertyChanged("UsbChargeStatus");
                }
            }
        }
        #endregion
   

        #region Constructor

        /// <summary>
        /// Sets nothing itself; the static field initializer calls it to create the shared
        /// instance, so the property keeps its default until assigned.
        /// </summary>
        public UsbAdminSettingViewModel() { }

        #endregion
    }
}
