using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkCore.CommunicationSetting;
using POSLinkSemiIntegration.Transaction;
using TerminalStandIn;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    /// <summary>
    /// The start and a credit sale over each channel besides plain TCP.
    /// </summary>
    public class ChannelTests : StandInTerminalTests
    {
        public ChannelTests() : base(new StandInSettings { PackageName = "channel.tests" })
        {
        }

        [Fact]
        public void CreditOverTls()
        {
            AssertCreditApproved(new SslSetting { Ip = "127.0.0.1", Port = StandIn.SslPort, Timeout = 5000 });
        }

        [Fact]
        public void CreditOverTlsWhenTheTerminalMissesTheFirstFrame()
        {
            // One missed frame means the first request frame gets no ACK, so the library sends it
            // again after its wait; the single open-batch record then shows that the sale was
            // booked once, not twice.
            StandIn.Terminal.Settings.MissedFrames = 1;

            AssertCreditApproved(new SslSetting { Ip = "127.0.0.1", Port = StandIn.SslPort, Timeout = 5000 });
        }

        [Fact]
        public void ATlsHandshakeThatDoesNotFinishIsAConnectErrorOverTlsAndHttps()
        {
            // This listener is started but nothing ever accepts from it, so the operating system
            // completes the TCP connect while nothing answers the TLS handshake.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            SslSetting ssl = new SslSetting { Ip = "127.0.0.1", Port = StandIn.SslPort, Timeout = 5000 };
            HttpsSetting https = new HttpsSetting { Ip = "127.0.0.1", Port = StandIn.HttpsPort, Timeout = 5000 };
            Terminal[] terminals = { Connect(ssl), Connect(https) };
            ssl.Port = https.Port = ((IPEndPoint)silent.LocalEndpoint).Port;

            foreach (Terminal terminal in terminals)
            {
                DoCreditResponse response;
                ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1000" } }, out response);

                // On both channels, a handshake that never finishes must be reported as
                // ConnectError.
                Assert.Equal(ExecutionResult.Code.ConnectError, result.GetErrorCode());
            }
            silent.Stop();
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void CreditOverHttp()
        {
            AssertCreditApproved(new HttpSetting { Ip = "127.0.0.1", Port = StandIn.HttpPort, Timeout = 5000 });
        }

        [Fact]
        public void CreditOverHttps()
        {
            AssertCreditApproved(new HttpsSetting { Ip = "127.0.0.1", Port = StandIn.HttpsPort, Timeout = 5000 });
        }

        [Fact]
        public void CreditOverAChannelThatTheProgramSupplies()
        {
            AssertCreditApproved(new SocketChannel(StandIn.Port) { Timeout = 5000 });
        }

        [Fact]
        public void CreditOverTheAndroidPaymentService()
        {
            AssertCreditApproved(new ServiceSetting { PackageName = "channel.tests" });
        }

        [Fact]
        public void CreditOverTcpWithTheRepliesArrivingAByteAtATime()
        {
            // The relay's port takes the place of the terminal's, so the library must assemble
            // each reply frame from many one-byte reads.
            using (BytewiseRelay relay = new BytewiseRelay(StandIn.Port))
            {
                AssertCreditApproved(new TcpSetting { Ip = "127.0.0.1", Port = relay.Port, Timeout = 5000 });
            }
        }

        [Fact]
        public void UnreachablePortOrUnknownServiceGivesNull()
        {
            // Binding to port 0 and stopping at once gives a port that nothing listens on, which
            // serves as the unreachable target for every network channel.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            POSLinkSemi semi = POSLinkSemi.GetPOSLinkSemi();

            Assert.Null(semi.GetTerminal(new SslSetting { Ip = "127.0.0.1", Port = closedPort, Timeout = 2000 }));
            Assert.Null(semi.GetTerminal(new HttpSetting { Ip = "127.0.0.1", Port = closedPort, Timeout = 2000 }));
            Assert.Null(semi.GetTerminal(new HttpsSetting { Ip = "127.0.0.1", Port = closedPort, Timeout = 2000 }));
            Assert.Null(semi.GetTerminal(new SocketChannel(closedPort) { Timeout = 2000 }));
            // No service is registered under this package name, so the Android channel also gives
            // no terminal.
            Assert.Null(semi.GetTerminal(new ServiceSetting { PackageName = "no.such.service" }));
        }

        private void AssertCreditApproved(CommunicationSetting setting)
        {
            Terminal terminal = Connect(setting);
            DoCreditResponse response;

            terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1000", TipAmount = "234" } }, out response);

            Assert.Equal("000000", response.ResponseCode);
            // The approved amount is the 1000 sale plus the 234 tip, which is 1234.
            Assert.Equal("1234", response.AmountInformation.ApprovedAmount);
            // Exactly one record shows that the sale was booked once over this channel.
            Assert.Single(StandIn.Terminal.OpenBatch);
        }

        /// <summary>
        /// The shortest channel that a calling program could write: a socket to the stand-in.
        /// </summary>
        internal class SocketChannel : CustomerCommunicationSetting
        {
            private readonly int _port;
            /// <summary>
            /// Open sets this field; Close tolerates it still being null when Open never ran or
            /// failed.
            /// </summary>
            private TcpClient _client;

            public SocketChannel(int port)
            {
                _port = port;
            }

            public override void Open()
            {
                _client = new TcpClient("127.0.0.1", _port);
            }

            public override void Close()
            {
                _client?.Dispose();
            }

            public override int Read(ref byte[] buffer, int offset, int count)
            {
                // Returns 0 instead of blocking when no bytes are waiting, so a read never blocks
                // on an idle socket.
                return _client.Available == 0 ? 0 : _client.GetStream().Read(buffer, offset, count);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                _client.GetStream().Write(buffer, offset, count);
            }

            public override bool IsSameCommunication(CustomerCommunicationSetting other)
            {
                // Two channels count as the same communication when they reach the same port.
                return other is SocketChannel channel && channel._port == _port;
            }
        }

        /// <summary>
        /// Passes the library's bytes on to the stand-in as they come, and the stand-in's back a
        /// byte at a time, as a slow network may deliver them.
        /// </summary>
        internal sealed class BytewiseRelay : IDisposable
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

            public BytewiseRelay(int port)
            {
                _listener.Start();
                // Accepts connections for as long as the listener runs; once Dispose stops the
                // listener, the pending accept fails and the loop ends with the faulted task.
                Task.Run(async () =>
                {
                    while (true)
                    {
                        TcpClient library = await _listener.AcceptTcpClientAsync();
                        TcpClient terminal = new TcpClient("127.0.0.1", port);
                        // With Nagle's algorithm turned off, each one-byte write leaves as its own
                        // packet instead of being gathered with the next.
                        library.NoDelay = true;
                        _ = library.GetStream().CopyToAsync(terminal.GetStream()).ContinueWith(_ => terminal.Close());
                        _ = Task.Run(() =>
                        {
                            // Replies are forwarded one byte per write with a 1 ms pause between
                            // them; an error on either socket ends the forwarding, and the
                            // library's side is then closed.
                            try
                            {
                                int next;
                                while ((next = terminal.GetStream().ReadByte()) >= 0)
                                {
                                    library.GetStream().WriteByte((byte)next);
                                    Thread.Sleep(1);
                                }
                            }
                            catch (Exception)
                            {
                            }
                            library.Close();
                        });
                    }
                });
            }

            public int Port
            {
                get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
            }

            public void Dispose()
            {
                _listener.Stop();
            }
        }

        /// <summary>
        /// Uses AidlSetting as it stands; the PackageName given chooses the payment service.
        /// </summary>
        internal class ServiceSetting : AidlSetting
        {
        }
    }
}
