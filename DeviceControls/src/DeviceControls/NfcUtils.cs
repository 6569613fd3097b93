/*
 * Holds the string constants used for the Android side; all three hold the same value.
 */
using System;

namespace DeviceControls
{
    class NfcUtils
    {
        public const String MimeTypeForAndroid = "jp.co.sharp.android.quickagent";
        public const String PackageNameMeeting = "jp.co.sharp.android.quickagent";
        public const String PackageNameSendFiles = "jp.co.sharp.android.quickagent";
    }
}
