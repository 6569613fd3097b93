// Stand-in for the subscriber information (IMbnSubscriberInformation) that the Windows Mobile
// Broadband service reads from the SIM: the simulated SIM's identity (see MbnService.cs).
namespace MbnApi
{
    internal class MbnServiceSubscriberInformation : IMbnSubscriberInformation
    {
        public string SubscriberID
        {
            get
            {
                return MbnService.SUBSCRIBER_ID;
            }
        }

        public string SimIccID
        {
            get
            {
                return MbnService.SIM_ICC_ID;
            }
        }
    }
}
