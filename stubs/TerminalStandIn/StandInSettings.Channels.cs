// STAND-IN for the payment terminal: the settings of the other channels that reach it.
namespace TerminalStandIn
{
    public partial class StandInSettings
    {
        /// <summary>
        /// The ports of the framed protocol over TLS, of HTTP and of HTTPS; 0 takes a free port.
        /// </summary>
        public int SslPort { get; set; }
        public int HttpPort { get; set; }
        public int HttpsPort { get; set; }

        /// <summary>
        /// The package name that the stand-in registers its payment service under with the
        /// Android-binding stand-in.
        /// </summary>
        public string PackageName { get; set; } = "com.standin.terminal";

        /// <summary>
        /// Request frames that the stand-in misses, as on a noisy line, before it takes one: each
        /// gets no ACK, so the library sends it again after its wait.
        /// </summary>
        public int MissedFrames { get; set; }
    }
}
