// STAND-IN for the payment terminal: the channels besides plain TCP. TLS carries the same frames
// (with a self-signed certificate made at start); HTTP and HTTPS take a request written as
// "http(s)://ip:port?" and the frame in Base64, and answer with a status line, then the reply frame,
// in one write, with no ACK or EOT, and a JSON body POSTed to /POSLinkJSON is answered the same way
// with the reply body; the payment service registered with the Android-binding
// stand-in takes the request frame's text and returns the reply frame's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using AndroidServiceBinding;

namespace TerminalStandIn
{
    public partial class StandIn
    {
        private X509Certificate2 _certificate;
        private FramedServer _ssl;
        private FramedServer _http;
        private FramedServer _https;

        public int SslPort
        {
            get { return _ssl.Port; }
        }

        public int HttpPort
        {
            get { return _http.Port; }
        }

        public int HttpsPort
        {
            get { return _https.Port; }
        }

        partial void StartOtherChannels()
        {
            using (ECDsa key = ECDsa.Create(ECCurve.NamedCurves.nistP256))
            {
                CertificateRequest request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256);
                using (X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)))
                {
                    _certificate = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
                }
            }
            StandInSettings settings = Terminal.Settings;
            _ssl = new FramedServer(settings.SslPort, ServeTcp, Tls);
            _http = new FramedServer(settings.HttpPort, ServeHttp);
            _https = new FramedServer(settings.HttpsPort, ServeHttp, Tls);
            ServiceManager.Register(settings.PackageName, new PaymentService(Terminal));
        }

        partial void StopOtherChannels()
        {
            ServiceManager.Unregister(Terminal.Settings.PackageName);
            _ssl.Dispose();
            _http.Dispose();
            _https.Dispose();
            _certificate.Dispose();
        }

        private Stream Tls(Stream stream)
        {
            SslStream tls = new SslStream(stream);
            tls.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
            return tls;
        }

        /// <summary>
        /// Answers each request on one connection with "HTTP/1.1 200 OK" and the reply frame, or
        /// for a POST the JSON reply body.
        /// </summary>
        private void ServeHttp(Stream stream)
        {
            int first;
            while ((first = stream.ReadByte()) >= 0)
            {
                if (first == 'P')
                {
                    Answer(stream, Encoding.UTF8.GetBytes(Terminal.RespondJson(Encoding.UTF8.GetString(ReadPost(stream)))));
                    continue;
                }
                string body = ReadHttpRequest(stream, first);
                if (body == null)
                {
                    return;
                }
                foreach (string reply in Terminal.Respond(body, new Exchange()))
                {
                    Answer(stream, Wire.Frame(reply));
                }
            }
        }

        private static void Answer(Stream stream, byte[] content)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + content.Length + "\r\n\r\n");
            byte[] answer = head.Concat(content).ToArray();
            stream.Write(answer, 0, answer.Length);
        }

        /// <summary>
        /// The body of a POST, its first byte already read: the head is read to its empty line,
        /// then as many bytes as its Content-Length gives.
        /// </summary>
        private static byte[] ReadPost(Stream stream)
        {
            StringBuilder head = new StringBuilder("P");
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                head.Append((char)b);
            }
            string length = head.ToString().Split("\r\n").First(line => line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase));
            byte[] body = new byte[int.Parse(length.Substring(length.IndexOf(':') + 1).Trim())];
            ReadExactly(stream, body, 0, body.Length);
            return body;
        }

        /// <summary>
        /// The body of the frame written in Base64 after the '?', its first byte already read, read
        /// until it decodes to a whole frame; null at the end of the stream.
        /// </summary>
        private static string ReadHttpRequest(Stream stream, int first)
        {
            StringBuilder text = new StringBuilder();
            for (int b = first; b >= 0; b = stream.ReadByte())
            {
                text.Append((char)b);
                string request = text.ToString();
                int query = request.IndexOf('?');
                string base64 = request.Substring(query + 1);
                if (query >= 0 && base64.Length > 0 && base64.Length % 4 == 0)
                {
                    byte[] frame = Convert.FromBase64String(base64);
                    if (frame.Length > 2 && frame[frame.Length - 2] == Wire.Etx)
                    {
                        return FramedServer.ReadFrame(new MemoryStream(frame));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The payment service: each request frame's text is answered with the reply frame's text,
        /// and AbortTrans ends the wait for the card.
        /// </summary>
        private sealed class PaymentService : IPaymentService
        {
            private readonly StandInTerminal _terminal;
            private readonly ServiceExchange _exchange = new ServiceExchange();

            public PaymentService(StandInTerminal terminal)
            {
                _terminal = terminal;
            }

            public string DoTrans(string request)
            {
                _exchange.Aborted.Reset();
                string body = FramedServer.ReadFrame(new MemoryStream(Wire.Latin1.GetBytes(request)));
                IList<string> replies = body == null ? new string[0] : _terminal.Respond(body, _exchange);
                return replies.Count == 0 ? "" : Wire.Latin1.GetString(Wire.Frame(replies[replies.Count - 1]));
            }

            public void AbortTrans()
            {
                _exchange.Aborted.Set();
            }
        }

        private sealed class ServiceExchange : Exchange
        {
            /// <summary>
            /// The library has no JSON exchange on the Android channel, so the service keeps the
            /// framed protocol.
            /// </summary>
            public override bool CarriesJson
            {
                get { return false; }
            }

            public ManualResetEventSlim Aborted { get; } = new ManualResetEventSlim();

            public override bool WaitForCard(int milliseconds)
            {
                return !Aborted.Wait(Math.Max(0, milliseconds));
            }
        }
    }
}
