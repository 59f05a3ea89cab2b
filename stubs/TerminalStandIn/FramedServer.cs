// STAND-IN for the payment terminal: the framed protocol over a stream. A request frame (STX, body,
// ETX, check byte) is answered with ACK, or NAK when the check byte is wrong; each reply frame is
// sent and the library's ACK awaited; EOT closes the exchange.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace TerminalStandIn
{
    public class FramedServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly Func<Stream, Stream> _wrap;

        /// <summary>
        /// Listens on 127.0.0.1 at port (0 takes a free one) and serves each connection through
        /// serve; wrap may put a layer (TLS, HTTP) around each connection's stream.
        /// </summary>
        public FramedServer(int port, Action<Stream> serve, Func<Stream, Stream> wrap = null)
        {
            _wrap = wrap ?? (s => s);
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = await _listener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    _ = Task.Run(() =>
                    {
                        using (client)
                        {
                            try
                            {
                                using (Stream stream = _wrap(client.GetStream()))
                                {
                                    serve(stream);
                                }
                            }
                            catch (Exception)
                            {
                                // The library closed the connection, or sent what the stand-in can't read.
                            }
                        }
                    });
                }
            });
        }

        public int Port { get; }

        public void Dispose()
        {
            _listener.Stop();
        }

        /// <summary>
        /// Serves framed requests on one connection until the library closes it.
        /// </summary>
        public static void ServeFrames(StandInTerminal terminal, Stream stream, int first = -1, int second = -1)
        {
            while (true)
            {
                string body = ReadFrame(stream, first, second);
                first = -1;
                second = -1;
                if (body == null)
                {
                    return;
                }
                if (terminal.MissesFrame())
                {
                    continue;
                }
                stream.WriteByte(Wire.Ack);
                IList<string> replies = terminal.Respond(body, new FramedExchange(stream));
                if (replies.Count == 0)
                {
                    continue;
                }
                foreach (string reply in replies)
                {
                    Send(stream, Wire.Frame(reply));
                }
                stream.WriteByte(Wire.Eot);
            }
        }

        /// <summary>
        /// Writes a frame and waits for the library's ACK, sending it again on NAK, three times at
        /// most.
        /// </summary>
        public static void Send(Stream stream, byte[] frame)
        {
            for (int i = 0; i < 3; i++)
            {
                stream.Write(frame, 0, frame.Length);
                int answer = stream.ReadByte();
                if (answer != Wire.Nak)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The body of the next frame with a right check byte, answering NAK to the others; null
        /// at the end of the stream. first and second are bytes already read from it, or -1.
        /// </summary>
        public static string ReadFrame(Stream stream, int first = -1, int second = -1)
        {
            while (true)
            {
                int b = first >= 0 ? first : stream.ReadByte();
                first = -1;
                while (b >= 0 && b != Wire.Stx)
                {
                    b = stream.ReadByte();
                }
                if (b < 0)
                {
                    return null;
                }
                MemoryStream body = new MemoryStream();
                if (second >= 0)
                {
                    body.WriteByte((byte)second);
                    second = -1;
                }
                while ((b = stream.ReadByte()) >= 0 && b != Wire.Etx)
                {
                    body.WriteByte((byte)b);
                }
                int lrc = stream.ReadByte();
                if (b < 0 || lrc < 0)
                {
                    return null;
                }
                body.WriteByte(Wire.Etx);
                byte[] checkedPart = body.ToArray();
                if (Wire.Lrc(checkedPart, 0, checkedPart.Length) == lrc)
                {
                    return Wire.Latin1.GetString(checkedPart, 0, checkedPart.Length - 1);
                }
                stream.WriteByte(Wire.Nak);
            }
        }
    }

    /// <summary>
    /// A framed exchange on one connection.
    /// </summary>
    public class FramedExchange : Exchange
    {
        public FramedExchange(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; }

        /// <summary>
        /// An A35 frame whose sixth field (counting the leading "0") is the status, as the library
        /// reads it; the library does not acknowledge it. It reads a frame whole and drops what came
        /// in the same read after the check byte, so the report is given a moment to go alone.
        /// </summary>
        public override void SendStatus(string status)
        {
            byte[] frame = Wire.Frame(string.Join(Wire.FS.ToString(), "0", "A35", Wire.Version, Wire.Ok, "OK", status));
            Stream.Write(frame, 0, frame.Length);
            Thread.Sleep(50);
        }

        /// <summary>
        /// Waits while watching the stream: the library's abort frame (A14, which it does not expect
        /// to be acknowledged) or the end of the stream ends the wait with false; other frames are
        /// let by. Only a network stream can be watched; on any other the wait just passes.
        /// </summary>
        public override bool WaitForCard(int milliseconds)
        {
            NetworkStream network = Stream as NetworkStream;
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (DateTime.UtcNow < end)
            {
                if (network == null || !network.DataAvailable)
                {
                    Thread.Sleep(10);
                    continue;
                }
                string body = FramedServer.ReadFrame(Stream);
                if (body == null || body.Split(Wire.FS)[0] == "A14")
                {
                    return false;
                }
            }
            return true;
        }
    }
}
