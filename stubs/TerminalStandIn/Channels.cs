// STAND-IN for the payment terminal: the channels besides plain TCP. TLS carries the same frames
// (with a self-signed certificate made at start); HTTP and HTTPS take a request written as
// "http(s)://ip:port?" and the frame in Base64, and answer with a status line, then the reply frame,
// in one write, with no ACK or EOT; the payment service registered with the Android-binding
// stand-in takes the request frame's text and returns the reply frame's.
using System;
using System.Collections.Generic;
using System.IO;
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
        /// Answers each request on one connection with "HTTP/1.1 200 OK" and the reply frame.
        /// </summary>
        private void ServeHttp(Stream stream)
        {
            string body;
            while ((body = ReadHttpRequest(stream)) != null)
            {
                foreach (string reply in Terminal.Respond(body, new Exchange()))
                {
                    byte[] frame = Wire.Frame(reply);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + frame.Length + "\r\n\r\n");
                    byte[] answer = new byte[head.Length + frame.Length];
                    head.CopyTo(answer, 0);
                    frame.CopyTo(answer, head.Length);
                    stream.Write(answer, 0, answer.Length);
                }
            }
        }

        /// <summary>
        /// The body of the frame written in Base64 after the '?', read until it decodes to a whole
        /// frame; null at the end of the stream.
        /// </summary>
        private static string ReadHttpRequest(Stream stream)
        {
            StringBuilder text = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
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
            public ManualResetEventSlim Aborted { get; } = new ManualResetEventSlim();

            public override bool WaitForCard(int milliseconds)
            {
                return !Aborted.Wait(Math.Max(0, milliseconds));
            }
        }
    }
}
