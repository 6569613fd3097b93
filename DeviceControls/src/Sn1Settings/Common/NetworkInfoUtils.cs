using System;
using Windows.Networking.Connectivity;
using Windows.Networking.NetworkOperators;

namespace Sn1Settings.Common
{
    public static class NetworkInfoUtils
    {
        /// <summary>
        /// Whether the mobile broadband (LTE) connection is being shared (tethering).
        /// </summary>
        /// <returns>0 while it is shared, 1 when it is not, -1 if the state can't be read.</returns>
        public static int CheckLteSharingStatus()
        {
            try
            {
                foreach (ConnectionProfile profile in NetworkInformation.GetConnectionProfiles())
                {
                    if (!profile.IsWwanConnectionProfile)
                    {
                        continue;
                    }
                    var tethering = NetworkOperatorTetheringManager.CreateFromConnectionProfile(profile);
                    if (tethering.TetheringOperationalState == TetheringOperationalState.On)
                    {
                        return 0;
                    }
                }
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
