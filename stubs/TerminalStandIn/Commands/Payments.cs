// STAND-IN for the payment terminal: what every payment command shares. A payment is approved for
// the amount asked for (with its tip, cash back and fees), gets a new reference number and goes
// into the open batch, or into the store-and-forward records while the stand-in is offline. An
// inquiry needs no amount and goes nowhere.
using System.Collections.Generic;
using System.Linq;

namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// Carries out a payment of an EDC type from the request's transaction type and its amount,
        /// account, trace and additional-information fields as the library packs them.
        /// </summary>
        public Record Pay(string edcType, string transactionType, string amountField, string accountField, string traceField, string additionalField, Exchange exchange)
        {
            string[] amount = Wire.Split(amountField, Wire.US);
            string[] account = Wire.Split(accountField, Wire.US);
            string[] trace = Wire.Split(traceField, Wire.US);
            Dictionary<string, string> additional = Wire.Pairs(additionalField);
            Record record = new Record
            {
                EdcType = edcType,
                TransactionType = transactionType,
                EcrReferenceNumber = trace.At(0),
                Card = account.At(0) != "" ? account.At(0) : Settings.CardNumber,
                CardType = Settings.CardType,
                EntryMode = account.At(0) != "" ? "1" : Settings.EntryMode,
                TimeStamp = Now(),
                Tip = Wire.Cents(amount.At(1)),
                CashBack = Wire.Cents(amount.At(2)),
                Fee = Wire.Cents(amount.At(3)) + Wire.Cents(amount.At(6))
            };
            if (transactionType == "")
            {
                return Refuse(record, Wire.BadRequest, "TRANSACTION TYPE REQUIRED");
            }
            string reportStatus;
            if (additional.TryGetValue("REPORTSTATUS", out reportStatus) && reportStatus == "1")
            {
                exchange.SendStatus("1");
            }
            if (!exchange.WaitForCard(Settings.CardDelayMs))
            {
                return Refuse(record, Wire.Aborted, "ABORTED");
            }
            lock (Sync)
            {
                if (transactionType == Wire.Void)
                {
                    Record original = OpenBatch.FirstOrDefault(r => r.ReferenceNumber == trace.At(3) && r.EdcType == edcType);
                    if (original == null)
                    {
                        return Refuse(record, Wire.NotFound, "ORIGINAL NOT FOUND");
                    }
                    OpenBatch.Remove(original);
                    record.Amount = original.Amount;
                    record.Card = original.Card;
                }
                else if (transactionType != Wire.Inquiry)
                {
                    if (amount.At(0) == "")
                    {
                        return Refuse(record, Wire.BadRequest, "AMOUNT REQUIRED");
                    }
                    record.Amount = Wire.Cents(amount.At(0)) + record.Tip + record.CashBack + record.Fee;
                }
                record.Number = NextRecordNumber();
                record.ReferenceNumber = NextReferenceNumber();
                record.AuthorizationCode = record.ReferenceNumber.PadLeft(6, '0');
                if (transactionType != Wire.Void && transactionType != Wire.Inquiry)
                {
                    (Settings.Offline ? SafRecords : OpenBatch).Add(record);
                }
            }
            return record;
        }

        private Record Refuse(Record record, string code, string message)
        {
            record.ResponseCode = code;
            record.ResponseMessage = message;
            lock (Sync)
            {
                FailedRecords.Add(record);
            }
            return record;
        }

        /// <summary>
        /// The host field: host code and message, authorization code, host reference number,
        /// trace number and batch number.
        /// </summary>
        public string HostField(Record record)
        {
            return record.ResponseCode == Wire.Ok
                ? Wire.Join(Wire.US, "00", record.ResponseMessage, record.AuthorizationCode, record.ReferenceNumber, record.ReferenceNumber, BatchNumber.ToString())
                : "";
        }

        /// <summary>
        /// The amount field: approved amount, amount due, tip, cash back, merchant fee.
        /// </summary>
        public static string AmountField(Record record, string balance1 = "", string balance2 = "")
        {
            return record.ResponseCode == Wire.Ok
                ? Wire.Join(Wire.US, Wire.Text(record.Amount), "0", Wire.Text(record.Tip), Wire.Text(record.CashBack), Wire.Text(record.Fee), "", balance1, balance2)
                : "";
        }

        /// <summary>
        /// The account field: masked card, entry mode, expiry, EBT type, voucher, current account,
        /// card type and cardholder.
        /// </summary>
        public string AccountField(Record record)
        {
            return Wire.Join(Wire.US, Wire.Masked(record.Card), record.EntryMode, Settings.CardExpiry, "", "", "", record.CardType, Settings.CardHolder);
        }

        /// <summary>
        /// The trace field: the terminal's reference number, the ECR's, and the time stamp.
        /// </summary>
        public static string TraceField(Record record)
        {
            return Wire.Join(Wire.US, record.ReferenceNumber, record.EcrReferenceNumber, record.TimeStamp);
        }
    }
}
