using System;
using System.Net;

namespace Sn1Settings.Common
{
    /// <summary>
    /// A WebClient whose requests time out after the given milliseconds; a timeout surfaces as
    /// a WebException with Status Timeout.
    /// </summary>
#pragma warning disable SYSLIB0014
    public class WebClientAddTimeout : WebClient
    {
        private int timeout;

        public WebClientAddTimeout(int timeout)
        {
            this.timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = timeout;
            var httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
            {
                httpRequest.ReadWriteTimeout = timeout;
            }
            return request;
        }
    }
#pragma warning restore SYSLIB0014
}
