// STAND-IN for the payment terminal: the reports, each computed from what the terminal recorded
// (the open batch, the store-and-forward records, the refused payments and the closed batches) and
// laid out field by field as the library's unpacker of that report reads it.
using System.Collections.Generic;
using System.Linq;

namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// For each EDC group, the transaction type of each count and amount pair in the order the
        /// library's totals unpacker reads them ("" for a kind the stand-in never records).
        /// </summary>
        private static readonly Dictionary<string, string[]> TotalsLayout = new Dictionary<string, string[]>
        {
            { Wire.EdcCredit, new[] { Wire.Sale, "", Wire.Return, Wire.Authorization, Wire.PostAuthorization } },
            { Wire.EdcDebit, new[] { Wire.Sale, Wire.Return, Wire.Authorization, Wire.PostAuthorization } },
            { Wire.EdcEbt, new[] { Wire.Sale, Wire.Return, "", Wire.Authorization, Wire.PostAuthorization } },
            { Wire.EdcGift, new[] { Wire.Sale, Wire.Authorization, Wire.PostAuthorization, "", "", "", Wire.Return } },
            { Wire.EdcLoyalty, new[] { Wire.Sale, "", "", Wire.Return } },
            { Wire.EdcCash, new[] { Wire.Sale, Wire.Return } }
        };

        private static readonly string[] GroupNames = { "CREDIT", "DEBIT", "EBT", "GIFT", "LOYALTY", "CASH" };

        /// <summary>
        /// The card types' wire numbers in the brand order of the library's card totals unpackers
        /// ("" for the one brand with no card type).
        /// </summary>
        private static readonly string[] BrandOrder = { "1", "2", "3", "5", "4", "7", "6", "", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20" };

        /// <summary>
        /// The open batch's totals of one EDC group: a count and an amount for each pair of the
        /// group's layout (so SaleCount, SaleAmount, ... for credit), only of a card type when one
        /// is given; empty for a type with no group.
        /// </summary>
        public long[] Totals(string edcType, string cardType = "")
        {
            string[] layout;
            if (!TotalsLayout.TryGetValue(edcType, out layout))
            {
                return new long[0];
            }
            lock (Sync)
            {
                return layout.SelectMany(type => CountAndAmount(OpenBatch.Where(r => r.EdcType == edcType && r.TransactionType == type && Selects(cardType, r.CardType)))).ToArray();
            }
        }

        /// <summary>
        /// The totals field: one group's pairs joined by '='; for ALL every group, credit to cash,
        /// joined by '&amp;'.
        /// </summary>
        public string TotalsField(string edcType, string cardType = "")
        {
            string[] groups = edcType == Wire.EdcAll ? Wire.EdcGroups : new[] { edcType };
            return string.Join("&", groups.Select(group => string.Join("=", Totals(group, cardType))));
        }

        private static long[] CountAndAmount(IEnumerable<Record> records)
        {
            return new long[] { records.Count(), records.Sum(r => r.Amount) };
        }

        /// <summary>
        /// An empty filter selects every value.
        /// </summary>
        private static bool Selects(string filter, string value)
        {
            return filter == "" || filter == value;
        }

        /// <summary>
        /// The counts and the amounts of each EDC group, credit to cash, each joined by '='.
        /// </summary>
        private static string[] GroupSums(IEnumerable<Record> records)
        {
            long[][] sums = Wire.EdcGroups.Select(group => CountAndAmount(records.Where(r => r.EdcType == group))).ToArray();
            return new[] { string.Join("=", sums.Select(s => s[0])), string.Join("=", sums.Select(s => s[1])) };
        }

        /// <summary>
        /// R00: request fields are the EDC type (2) and card type (3). The reply gives the EDC
        /// type (4) and the totals (5).
        /// </summary>
        [Command("R00")]
        private string[] LocalTotalReport(string[] fields, Exchange exchange)
        {
            if (fields.At(2) == "")
            {
                return Error(fields.At(0), Wire.BadRequest, "EDC TYPE REQUIRED");
            }
            return Reply(fields.At(0), Wire.Ok, "OK", fields.At(2), TotalsField(fields.At(2), fields.At(3)));
        }

        /// <summary>
        /// R02: request fields are the EDC type (2), transaction type (3), card type (4), record
        /// number (5), reference number (6), authorization code (7), ECR reference number (8),
        /// additional information (9, LASTTRANSACTION=2 keeps the last record) and result type (10:
        /// 1 approved, 2 refused, 3 both; approved when empty). The reply gives the number of
        /// records selected (4) and the first of them: its number (5), host (6), EDC type (7),
        /// transaction type (8), amount (10), account (11) and trace (12).
        /// </summary>
        [Command("R02")]
        private string[] LocalDetailReport(string[] fields, Exchange exchange)
        {
            string edcType = fields.At(2) == Wire.EdcAll ? "" : fields.At(2);
            string result = fields.At(10);
            string last;
            List<Record> records;
            lock (Sync)
            {
                records = (result == "2" ? FailedRecords : result == "3" ? OpenBatch.Concat(FailedRecords) : OpenBatch)
                    .Where(r => Selects(edcType, r.EdcType) && Selects(fields.At(3), r.TransactionType) && Selects(fields.At(4), r.CardType)
                        && Selects(fields.At(5), r.Number.ToString()) && Selects(fields.At(6), r.ReferenceNumber) && Selects(fields.At(7), r.AuthorizationCode)
                        && Selects(fields.At(8), r.EcrReferenceNumber)).ToList();
            }
            if (Wire.Pairs(fields.At(9)).TryGetValue("LASTTRANSACTION", out last) && last == "2")
            {
                records = records.Skip(records.Count - 1).ToList();
            }
            if (records.Count == 0)
            {
                return Error(fields.At(0), Wire.NotFound, "NO RECORD");
            }
            Record record = records[0];
            return Reply(fields.At(0), Wire.Ok, "OK", records.Count.ToString(), record.Number.ToString(), HostField(record), record.EdcType, record.TransactionType, "",
                AmountField(record), AccountField(record), TraceField(record));
        }

        /// <summary>
        /// R04: the last refused payment: host (4, the refusal's code and message), EDC type (5),
        /// transaction type (6), amount (7), account (8) and trace (9).
        /// </summary>
        [Command("R04")]
        private string[] LocalFailedReport(string[] fields, Exchange exchange)
        {
            Record record;
            lock (Sync)
            {
                record = FailedRecords.LastOrDefault();
            }
            if (record == null)
            {
                return Error(fields.At(0), Wire.NotFound, "NO RECORD");
            }
            return Reply(fields.At(0), Wire.Ok, "OK", Wire.Join(Wire.US, record.ResponseCode, record.ResponseMessage), record.EdcType, record.TransactionType,
                AmountField(record), AccountField(record), TraceField(record));
        }

        /// <summary>
        /// R06: one line for each EDC group in the open batch ("CREDIT COUNT=2 AMOUNT=1600"): the
        /// number of lines (4), the lines joined by US (5), the report type (6) and the time (7).
        /// </summary>
        [Command("R06")]
        private string[] HostReport(string[] fields, Exchange exchange)
        {
            List<string> lines = new List<string>();
            lock (Sync)
            {
                for (int i = 0; i < Wire.EdcGroups.Length; i++)
                {
                    long[] sums = CountAndAmount(OpenBatch.Where(r => r.EdcType == Wire.EdcGroups[i]));
                    if (sums[0] > 0)
                    {
                        lines.Add(GroupNames[i] + " COUNT=" + sums[0] + " AMOUNT=" + sums[1]);
                    }
                }
            }
            return Reply(fields.At(0), Wire.Ok, "OK", lines.Count.ToString(), string.Join(Wire.US.ToString(), lines), "", Now());
        }

        /// <summary>
        /// R08: the last closed batch: the counts (4) and amounts (5) of each EDC group, its time
        /// (6) and number (7); zeros when no batch was closed yet.
        /// </summary>
        [Command("R08")]
        private string[] HistoryReport(string[] fields, Exchange exchange)
        {
            ClosedBatch batch;
            lock (Sync)
            {
                batch = BatchHistory.LastOrDefault() ?? new ClosedBatch { BatchNumber = 0, TimeStamp = "", Records = new List<Record>() };
            }
            string[] sums = GroupSums(batch.Records);
            return Reply(fields.At(0), Wire.Ok, "OK", sums[0], sums[1], batch.TimeStamp, batch.BatchNumber == 0 ? "" : batch.BatchNumber.ToString());
        }

        /// <summary>
        /// R10: request field 2 is the SAF indicator (2 asks for the failed uploads, which the
        /// stand-in never has). The reply gives the store-and-forward records' counts (4) and
        /// amounts (5) by card brand, each joined by '='.
        /// </summary>
        [Command("R10")]
        private string[] SafSummaryReport(string[] fields, Exchange exchange)
        {
            long[][] sums;
            lock (Sync)
            {
                IEnumerable<Record> records = fields.At(2) == "2" ? new Record[0] : SafRecords;
                sums = BrandOrder.Select(brand => CountAndAmount(records.Where(r => brand != "" && r.CardType == brand))).ToArray();
            }
            return Reply(fields.At(0), Wire.Ok, "OK", string.Join("=", sums.Select(s => s[0])), string.Join("=", sums.Select(s => s[1])));
        }

        /// <summary>
        /// R12: request fields are the EDC type (2), transaction type (3), card type (4),
        /// authorization code (5), ECR transaction id (6, never recorded, so any selects nothing)
        /// and additional information (7, HREF=host reference number). The reply gives the first
        /// open-batch record selected: host (4), EDC type (5), transaction type (6), amount (8),
        /// account (9) and trace (10).
        /// </summary>
        [Command("R12")]
        private string[] HostDetailReport(string[] fields, Exchange exchange)
        {
            string edcType = fields.At(2) == Wire.EdcAll ? "" : fields.At(2);
            string hostReference;
            Wire.Pairs(fields.At(7)).TryGetValue("HREF", out hostReference);
            Record record;
            lock (Sync)
            {
                record = OpenBatch.FirstOrDefault(r => Selects(edcType, r.EdcType) && Selects(fields.At(3), r.TransactionType) && Selects(fields.At(4), r.CardType)
                    && Selects(fields.At(5), r.AuthorizationCode) && Selects(fields.At(6), "") && Selects(hostReference ?? "", r.ReferenceNumber));
            }
            if (record == null)
            {
                return Error(fields.At(0), Wire.NotFound, "NO RECORD");
            }
            return Reply(fields.At(0), Wire.Ok, "OK", HostField(record), record.EdcType, record.TransactionType, "", AmountField(record), AccountField(record), TraceField(record));
        }

        /// <summary>
        /// R14: the closed batches, each as its number and time joined by ',', joined by '|'.
        /// </summary>
        [Command("R14")]
        private string[] GetBatchHistoryList(string[] fields, Exchange exchange)
        {
            lock (Sync)
            {
                return Reply(fields.At(0), Wire.Ok, "OK", string.Join("|", BatchHistory.Select(b => b.BatchNumber + "," + b.TimeStamp)));
            }
        }
    }
}
