// STAND-IN for the payment terminal: the payment commands, each reply laid out field by field as
// the library's unpacker of that command reads it.
using System.Linq;
using System.Security.Cryptography;
using System.Text;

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

        /// <summary>
        /// T02, debit: request fields are the transaction type (2), amount (3), account (4), trace
        /// (5), cashier (6) and additional information (7). The reply follows DoDebitUnpacker: host
        /// (4), transaction type (5), amount (6), account (7), trace (8), additional information (9).
        /// </summary>
        [Command("T02")]
        private string[] Debit(string[] fields, Exchange exchange)
        {
            return CardPayment(Wire.EdcDebit, fields, exchange);
        }

        /// <summary>
        /// T04, EBT: laid out as debit (DoEbtUnpacker); the amount field carries the card's balance.
        /// </summary>
        [Command("T04")]
        private string[] Ebt(string[] fields, Exchange exchange)
        {
            return CardPayment(Wire.EdcEbt, fields, exchange);
        }

        /// <summary>
        /// T06, gift: laid out as debit (DoGiftUnpacker); the amount field carries the card's
        /// balance.
        /// </summary>
        [Command("T06")]
        private string[] Gift(string[] fields, Exchange exchange)
        {
            return CardPayment(Wire.EdcGift, fields, exchange);
        }

        /// <summary>
        /// T08, loyalty: laid out as debit (DoLoyaltyUnpacker).
        /// </summary>
        [Command("T08")]
        private string[] Loyalty(string[] fields, Exchange exchange)
        {
            return CardPayment(Wire.EdcLoyalty, fields, exchange);
        }

        /// <summary>
        /// T10, cash: request fields are the transaction type (2), amount (3), trace (4), cashier (5)
        /// and additional information (6), with no account. The reply follows DoCashUnpacker: host
        /// (4), transaction type (5), amount (6), trace (7), additional information (8).
        /// </summary>
        [Command("T10")]
        private string[] Cash(string[] fields, Exchange exchange)
        {
            Record record = Pay(Wire.EdcCash, fields.At(2), fields.At(3), "", fields.At(4), fields.At(6), exchange);
            return Reply(fields.At(0), record.ResponseCode, record.ResponseMessage,
                HostField(record), record.TransactionType, AmountField(record), TraceField(record), "EDCTYPE=" + record.EdcType);
        }

        /// <summary>
        /// T16, QR payment: request fields are the transaction type (2), amount (3), trace (4),
        /// cashier (5) and commercial data (6); it goes into the batch as a credit payment. The reply
        /// follows DoQrPaymentUnpacker: host (4), transaction type (5), amount (6), trace (7),
        /// commercial data (8, the request's), additional information (9).
        /// </summary>
        [Command("T16")]
        private string[] QrPayment(string[] fields, Exchange exchange)
        {
            Record record = Pay(Wire.EdcCredit, fields.At(2), fields.At(3), "", fields.At(4), "", exchange);
            return Reply(fields.At(0), record.ResponseCode, record.ResponseMessage,
                HostField(record), record.TransactionType, AmountField(record), TraceField(record), fields.At(6), "EDCTYPE=" + record.EdcType);
        }

        /// <summary>
        /// T18, card information: request fields are the transaction type (2), amount (3) and the
        /// card unique identifier flag (4, "2" asks for it). The reply follows
        /// GetCardInformationUnpacker: masked card (4), additional information (5), account (6),
        /// card unique identifier (7); it answers the card that the settings give.
        /// </summary>
        [Command("T18")]
        private string[] CardInformation(string[] fields, Exchange exchange)
        {
            Record card = ReadCard(exchange);
            if (card == null)
            {
                return Error(fields.At(0), Wire.Aborted, "ABORTED");
            }
            return Reply(fields.At(0), Wire.Ok, "OK", Wire.Masked(card.Card), "CARDBIN=" + CardBin(card), AccountField(card), CardIdentifier(fields.At(4)));
        }

        /// <summary>
        /// The card that the settings give, once it was presented; null when the library aborted
        /// the wait.
        /// </summary>
        private Record ReadCard(Exchange exchange)
        {
            return exchange.WaitForCard(Settings.CardDelayMs) ? new Record { Card = Settings.CardNumber, CardType = Settings.CardType, EntryMode = Settings.EntryMode } : null;
        }

        private static string CardBin(Record card)
        {
            return card.Card.Substring(0, System.Math.Min(6, card.Card.Length));
        }

        /// <summary>
        /// A payment of the debit, EBT, gift or loyalty layout; gift and EBT replies carry the card's
        /// balance on their type after the payment.
        /// </summary>
        private string[] CardPayment(string edcType, string[] fields, Exchange exchange)
        {
            Record record = Pay(edcType, fields.At(2), fields.At(3), fields.At(4), fields.At(5), fields.At(7), exchange);
            return Reply(fields.At(0), record.ResponseCode, record.ResponseMessage,
                HostField(record), record.TransactionType, AmountField(record, BalanceAfter(edcType)), AccountField(record), TraceField(record), "EDCTYPE=" + record.EdcType);
        }

        /// <summary>
        /// The balance that a payment's reply carries: the card's on gift and EBT, none on others.
        /// </summary>
        private string BalanceAfter(string edcType)
        {
            return edcType == Wire.EdcGift || edcType == Wire.EdcEbt ? Wire.Text(Balance(edcType)) : "";
        }

        /// <summary>
        /// The balance of the stand-in's card on an EDC type: the setting less the sales and plus the
        /// returns kept on that type, open, stored or closed.
        /// </summary>
        private long Balance(string edcType)
        {
            lock (Sync)
            {
                return Settings.CardBalance - OpenBatch.Concat(SafRecords).Concat(BatchHistory.SelectMany(b => b.Records))
                    .Where(r => r.EdcType == edcType)
                    .Sum(r => r.TransactionType == Wire.Sale ? r.Amount : r.TransactionType == Wire.Return ? -r.Amount : 0);
            }
        }

        /// <summary>
        /// The card unique identifier of the stand-in's card when the flag asks for it ("2"), the
        /// same for one card number; empty otherwise.
        /// </summary>
        private string CardIdentifier(string flag)
        {
            if (flag != "2")
            {
                return "";
            }
            using (SHA256 sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.ASCII.GetBytes(Settings.CardNumber)).Take(8).Select(b => b.ToString("X2")));
            }
        }
    }
}
