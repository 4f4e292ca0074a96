/*
 * Checks DatabasePortManager's port rules without the service. It covers bounds given in either
 * order, a range that is too wide, and choosing the next port that is neither listening nor
 * recorded as used.
 */
using System.Net;
using System.Net.Sockets;
using Simply.ConnectionManagerService;
using Xunit;

namespace Accounting.Tests.Service
{
    /// <summary>The port rules the service's server starts rest on (017 DatabasePortManager).</summary>
    public class DatabasePortManagerTests
    {
        [Fact]
        public void RangeIsOrderedAndForcedBackWhenTooWide()
        {
            // Bounds given high first are stored low first.
            var ports = new DatabasePortManager(13579, 13550);
            Assert.Equal(13550, ports.StartPort);
            Assert.Equal(13579, ports.EndPort);

            // A range of 80–20000 is replaced by 13540–13579.
            ports.SetDatabaseServerPortRange(80, 20000);
            Assert.Equal(13540, ports.StartPort);
            Assert.Equal(13579, ports.EndPort);
        }

        [Fact]
        public void FreePortSkipsListeningAndUsedPorts()
        {
            // Port 0 lets the system pick a free port, which then stays listening as the busy
            // first port of the range.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int first = ((IPEndPoint)listener.LocalEndpoint).Port;
                var ports = new DatabasePortManager(first, first + 3);
                Assert.Equal((first + 1).ToString(), ports.GetOneAvaliablePort());
                ports.AddUsedPort((first + 1).ToString());
                Assert.Equal((first + 2).ToString(), ports.GetOneAvaliablePort());
                Assert.True(ports.IsPortOccupied(first + 1));
                // Releasing first + 1 makes it the next free port again.
                ports.ReleasePort((first + 1).ToString());
                Assert.Equal((first + 1).ToString(), ports.GetOneAvaliablePort());
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
