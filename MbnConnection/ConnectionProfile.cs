namespace MbnConnection
{
    using System.Xml.Linq;
    using MbnApi;

    /// <summary>
    /// A connection profile requested by the caller.
    /// </summary>
    internal class ConnectionProfile
    {
        /// <summary>
        /// The profile that stands for no requested connection.
        /// </summary>
        internal static readonly ConnectionProfile EmptyProfile = new ConnectionProfile(string.Empty, string.Empty, string.Empty, MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_NONE);

        /// <summary>
        /// Namespace of the Mobile Broadband profile XML.
        /// </summary>
        private static readonly XNamespace PROFILE_NAMESPACE = "http://www.microsoft.com/networking/WWAN/profile/v1";

        private readonly string apn;

        private readonly string username;

        private readonly string password;

        private readonly MBN_AUTH_PROTOCOL authProtocol;

        /// <summary>
        /// Initializes a new instance of the ConnectionProfile class.
        /// </summary>
        /// <param name="apn">Access point name.</param>
        /// <param name="username">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="authProtocol">Authentication protocol.</param>
        internal ConnectionProfile(string apn, string username, string password, MBN_AUTH_PROTOCOL authProtocol)
        {
            this.apn = apn;
            this.username = username;
            this.password = password;
            this.authProtocol = authProtocol;
        }

        /// <summary>
        /// Gets the profile XML for a temporary profile; the profile is named after its APN.
        /// </summary>
        /// <param name="subscriberInformation">Subscriber information of the interface.</param>
        /// <returns>Profile XML.</returns>
        internal string GetProfileXmlData(IMbnSubscriberInformation subscriberInformation)
        {
            XNamespace ns = PROFILE_NAMESPACE;
            var profile = new XElement(ns + "MBNProfile",
                new XElement(ns + "Name", this.apn),
                new XElement(ns + "IsDefault", "false"),
                new XElement(ns + "SubscriberID", subscriberInformation.SubscriberID),
                new XElement(ns + "SimIccID", subscriberInformation.SimIccID),
                new XElement(ns + "ConnectionMode", "manual"),
                new XElement(ns + "Context",
                    new XElement(ns + "AccessString", this.apn),
                    new XElement(ns + "UserLogonCred",
                        new XElement(ns + "UserName", this.username),
                        new XElement(ns + "Password", this.password)),
                    new XElement(ns + "Compression", "DISABLE"),
                    new XElement(ns + "AuthProtocol", GetAuthProtocolText(this.authProtocol))));

            return profile.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Gets the AuthProtocol element text.
        /// </summary>
        /// <param name="authProtocol">Authentication protocol.</param>
        /// <returns>Element text.</returns>
        private static string GetAuthProtocolText(MBN_AUTH_PROTOCOL authProtocol)
        {
            switch (authProtocol)
            {
                case MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_PAP:
                    return "PAP";
                case MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_CHAP:
                    return "CHAP";
                case MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_MSCHAPV2:
                    return "MsCHAPv2";
                default:
                    return "NONE";
            }
        }
    }
}
