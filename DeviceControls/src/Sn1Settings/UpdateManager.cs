using System;
using VmControls;

namespace Sn1Settings
{
    /// <summary>
    /// The updater notice settings, kept under "Updater" where MainWindow reads them.
    /// </summary>
    public class UpdateManager
    {
        private const string UpdaterKeyName = "Updater";
        private const string ToastSuppressionValueName = "ToastSuppression";

        private static UpdateManager _instance = new UpdateManager();

        public static UpdateManager Instance
        {
            get { return _instance; }
        }

        private UpdateManager()
        {
        }

        /// <summary>
        /// 更新通知の抑止: stops the toasts and the notice on the admin settings.
        /// </summary>
        public bool UpdaterNotificationSuppressed
        {
            get
            {
                int suppress;
                Parameters.GetValue(UpdaterKeyName, ToastSuppressionValueName, out suppress, 0);
                return suppress != 0;
            }
            set
            {
                Parameters.SetValue(UpdaterKeyName, ToastSuppressionValueName, value ? 1 : 0);
                InfoSettingViewModel.Instance.UpdaterNotificationSuppressed = value;
            }
        }
    }
}
