// STAND-IN for the payment terminal: the payment commands, each reply laid out field by field as
// the library's unpacker of that command reads it.
namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// T00, credit: request fields are the transaction type (2), amount (3), account (4), trace
        /// (5) and additional information (10). The reply follows DoCreditUnpacker: host (4),
        /// transaction type (5), amount (6), account (7), trace (8), additional information (12).
        /// </summary>
        [Command("T00")]
        private string[] Credit(string[] fields, Exchange exchange)
        {
            Record record = Pay(Wire.EdcCredit, fields.At(2), fields.At(3), fields.At(4), fields.At(5), fields.At(10), exchange);
            return Reply(fields.At(0), record.ResponseCode, record.ResponseMessage,
                HostField(record), record.TransactionType, AmountField(record), AccountField(record), TraceField(record), "", "", "", "EDCTYPE=" + record.EdcType);
        }
    }
}
