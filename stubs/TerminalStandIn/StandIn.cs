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
        /// the JSON one.
        /// </summary>
        private void ServeTcp(Stream stream)
        {
            int first = stream.ReadByte();
            if (first == 'P')
            {
                ServeJson(stream);
            }
            else if (first >= 0)
            {
                FramedServer.ServeFrames(Terminal, stream, first);
            }
        }

        partial void StartOtherChannels();

        partial void StopOtherChannels();

        partial void ServeJson(Stream stream);

        public void Dispose()
        {
            _tcp.Dispose();
            StopOtherChannels();
        }
    }
}
