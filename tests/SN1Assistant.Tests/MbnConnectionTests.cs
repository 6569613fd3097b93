using System.Diagnostics;
using System.IO;
using System.Linq;
using MbnApi;
using MbnConnection;
using Xunit;

namespace SN1Assistant.Tests
{
    /// <summary>
    /// The retry rule of the connection state machine, through ConnectionInterface and the
    /// broadband stand-in. Only rejected APNs are used, so the stand-in's state file is not written.
    /// </summary>
    public class MbnConnectionTests
    {
        [Fact]
        public void ARejectedConnectionIsRetriedThreeTimesThenDisconnectedAndTheNextStartsAfresh()
        {
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                Assert.False(ConnectionInterface.Instance.Connect("rejected.example", "user", "pass", MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_PAP));
                Assert.False(ConnectionInterface.Instance.Connect("rejected.example", "user", "pass", MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_PAP));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            bool isConnected;
            string profileName;
            Assert.True(ConnectionInterface.Instance.GetStatus(out isConnected, out profileName));
            Assert.False(isConnected);
            string[] lines = log.ToString().Replace("\r", "").Split('\n');
            Assert.Equal(new[] { "Retry: 1", "Retry: 2", "Retry: 3", "Retry: 1", "Retry: 2", "Retry: 3" }, lines.Where(l => l.StartsWith("Retry: ")));
            Assert.Equal("State: ConnectionStateDisconnected", lines.Last(l => l.StartsWith("State: ")));
        }
    }
}
