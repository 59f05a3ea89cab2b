// STAND-IN for the payment terminal: the handshake.
namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// A00: the reply's last field is the protocol flag, "1" when the stand-in speaks JSON on
        /// the exchange's channel.
        /// </summary>
        [Command("A00")]
        private string[] Initialize(string[] fields, Exchange exchange)
        {
            return Reply(fields.At(0), Wire.Ok, "OK", Settings.JsonProtocol && exchange.CarriesJson ? "1" : "");
        }
    }
}
