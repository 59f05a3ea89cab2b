// STAND-IN for the payment terminal: starts the terminal and the channels that reach it.
using System;
using System.IO;

namespace TerminalStandIn
{
    public partial class StandIn : IDisposable
    {
        private readonly FramedServer _tcp;

        private StandIn(StandInSettings settings)
        {
            Terminal = new StandInTerminal(settings);
            _tcp = new FramedServer(settings.Port, ServeTcp);
            StartOtherChannels();
        }

        public StandInTerminal Terminal { get; }

        /// <summary>
        /// The TCP port that the stand-in listens on.
        /// </summary>
        public int Port
        {
            get { return _tcp.Port; }
        }

        public static StandIn Start(StandInSettings settings)
        {
            return new StandIn(settings);
        }

        /// <summary>
        /// A connection that starts with STX speaks the framed protocol, one that starts with "PJ"
        /// the JSON one; STX and "PJ" is the JSON one as a program's own channel frames it.
        /// </summary>
        private void ServeTcp(Stream stream)
        {
            int first = stream.ReadByte();
            int second = first == Wire.Stx ? stream.ReadByte() : -1;
            if (first == 'P' || second == 'P')
            {
                ServeJson(stream, second == 'P');
            }
            else if (first >= 0)
            {
                FramedServer.ServeFrames(Terminal, stream, first, second);
            }
        }

        partial void StartOtherChannels();

        partial void StopOtherChannels();

        partial void ServeJson(Stream stream, bool framed);

        public void Dispose()
        {
            _tcp.Dispose();
            StopOtherChannels();
        }
    }
}
