// STAND-IN for the payment terminal: its settings. Every property can be given on the command
// line as --Name=value.
namespace TerminalStandIn
{
    public partial class StandInSettings
    {
        /// <summary>
        /// The TCP port of the framed protocol (and of the JSON protocol when it is on); 0 takes a
        /// free port.
        /// </summary>
        public int Port { get; set; } = 10009;

        /// <summary>
        /// When set, the handshake reports the JSON protocol and commands are served as JSON.
        /// </summary>
        public bool JsonProtocol { get; set; }

        /// <summary>
        /// The card that the stand-in reads when a request brings none.
        /// </summary>
        public string CardNumber { get; set; } = "4111111111111111";
        public string CardExpiry { get; set; } = "1230";
        public string CardHolder { get; set; } = "STAND IN/CARD";
        /// <summary>
        /// The card type's number on the wire (1 is Visa).
        /// </summary>
        public string CardType { get; set; } = "1";
        /// <summary>
        /// The entry mode's number on the wire (3 is chip).
        /// </summary>
        public string EntryMode { get; set; } = "3";

        /// <summary>
        /// Milliseconds that a payment waits for the card before it is answered.
        /// </summary>
        public int CardDelayMs { get; set; }

        /// <summary>
        /// When set, approved payments are kept as store-and-forward records instead of going to
        /// the open batch.
        /// </summary>
        public bool Offline { get; set; }
    }
}
