/*
 * Checks that POSLinkSemi.GetTerminal handshakes with the StandIn before returning a SEMI
 * terminal, and keeps that terminal for the same setting until RemoveTerminal is called. An
 * address where nothing listens gives null.
 */
using System.Net;
using System.Net.Sockets;
using POSLinkCore.CommunicationSetting;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    public class StartTests : StandInTerminalTests
    {
        [Fact]
        public void GetTerminalHandshakesKeepsTheTerminalAndForgetsItOnRemove()
        {
            POSLinkSemi semi = POSLinkSemi.GetPOSLinkSemi();
            Terminal terminal = semi.GetTerminal(Setting());
            Assert.NotNull(terminal);
            // ProtocalFlag is an int, so the enum is cast before comparing.
            Assert.Equal((int)POSLinkCommon.Common.ProtocalFlag.SEMI, terminal.ProtocalFlag);

            // The kept terminal is found again without a handshake, so it comes back even while
            // the stand-in is gone.
            StandIn.Dispose();
            Assert.NotNull(semi.GetTerminal(Setting()));

            semi.RemoveTerminal(terminal);
            // Once removed, a new handshake is needed, and with the StandIn gone it fails.
            Assert.Null(semi.GetTerminal(Setting()));
        }

        [Fact]
        public void UnreachableAddressGivesNull()
        {
            // Port 0 makes the system pick a free port; stopping the listener leaves that port
            // with nothing listening on it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.Null(POSLinkSemi.GetPOSLinkSemi().GetTerminal(new TcpSetting { Ip = "127.0.0.1", Port = closedPort, Timeout = 2000 }));
        }
    }
}
