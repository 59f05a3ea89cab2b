// STAND-IN for the payment terminal: the reports, each computed from what the terminal recorded
// (the open batch, the store-and-forward records, the refused payments and the closed batches) and
// laid out field by field as the library's unpacker of that report reads it.
using System;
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
        /// The counts (first) and the amounts (second) of groups of records.
        /// </summary>
        private static long[][] CountsAndAmounts(IEnumerable<IEnumerable<Record>> groups)
        {
            long[][] sums = groups.Select(CountAndAmount).ToArray();
            return new[] { sums.Select(s => s[0]).ToArray(), sums.Select(s => s[1]).ToArray() };
        }

        /// <summary>
        /// The counts and the amounts of each EDC group, credit to cash, returns taken off as the
        /// batch close takes them (PerEdcType).
        /// </summary>
        public static long[][] GroupSums(IEnumerable<Record> records)
        {
            return new[] { PerEdcType(records, false), PerEdcType(records, true) };
        }

        /// <summary>
        /// Whether a record fits a filter of a detail report or a delete: EDC type (ALL fits any),
        /// transaction type, card type, record number, reference number, authorization code and
        /// ECR reference number, in that order; an empty filter fits every value.
        /// </summary>
        public static Func<Record, bool> Fits(string[] filter)
        {
            string edcType = filter.At(0) == Wire.EdcAll ? "" : filter.At(0);
            return r => Selects(edcType, r.EdcType) && Selects(filter.At(1), r.TransactionType) && Selects(filter.At(2), r.CardType) && Selects(filter.At(3), r.Number.ToString())
                && Selects(filter.At(4), r.ReferenceNumber) && Selects(filter.At(5), r.AuthorizationCode) && Selects(filter.At(6), r.EcrReferenceNumber);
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
            string last;
            Wire.Pairs(fields.At(9)).TryGetValue("LASTTRANSACTION", out last);
            List<Record> records = DetailRecords(fields.Skip(2).ToArray(), last, fields.At(10));
            if (records.Count == 0)
            {
                return Error(fields.At(0), Wire.NotFound, "NO RECORD");
            }
            Record record = records[0];
            return Reply(fields.At(0), Wire.Ok, "OK", records.Count.ToString(), record.Number.ToString(), HostField(record), record.EdcType, record.TransactionType, "",
                AmountField(record), AccountField(record), TraceField(record));
        }

        /// <summary>
        /// The records of a local detail report that the filter (see Fits) picks: approved ones
        /// (result type 1 or empty), refused ones (2) or both (3); only the last when
        /// lastTransaction is 2.
        /// </summary>
        public List<Record> DetailRecords(string[] filter, string lastTransaction, string resultType)
        {
            List<Record> records;
            lock (Sync)
            {
                records = (resultType == "2" ? FailedRecords : resultType == "3" ? OpenBatch.Concat(FailedRecords) : OpenBatch).Where(Fits(filter)).ToList();
            }
            return lastTransaction == "2" ? records.Skip(records.Count - 1).ToList() : records;
        }

        /// <summary>
        /// R04: the last refused payment: host (4, the refusal's code and message), EDC type (5),
        /// transaction type (6), amount (7), account (8) and trace (9).
        /// </summary>
        [Command("R04")]
        private string[] LocalFailedReport(string[] fields, Exchange exchange)
        {
            Record record = LastFailed();
            if (record == null)
            {
                return Error(fields.At(0), Wire.NotFound, "NO RECORD");
            }
            return Reply(fields.At(0), Wire.Ok, "OK", FailedHost(record), record.EdcType, record.TransactionType,
                AmountField(record), AccountField(record), TraceField(record));
        }

        /// <summary>
        /// The last refused payment; null when there is none.
        /// </summary>
        public Record LastFailed()
        {
            lock (Sync)
            {
                return FailedRecords.LastOrDefault();
            }
        }

        /// <summary>
        /// The host field of a refused payment: the refusal's code and message.
        /// </summary>
        public static string FailedHost(Record record)
        {
            return Wire.Join(Wire.US, record.ResponseCode, record.ResponseMessage);
        }

        /// <summary>
        /// R06: one line for each EDC group in the open batch ("CREDIT COUNT=2 AMOUNT=1600"): the
        /// number of lines (4), the lines joined by US (5), the report type (6) and the time (7).
        /// </summary>
        [Command("R06")]
        private string[] HostReport(string[] fields, Exchange exchange)
        {
            string[] lines = HostLines();
            return Reply(fields.At(0), Wire.Ok, "OK", lines.Length.ToString(), string.Join(Wire.US.ToString(), lines), "", Now());
        }

        /// <summary>
        /// The host report's lines: one for each EDC group in the open batch.
        /// </summary>
        public string[] HostLines()
        {
            long[][] sums;
            lock (Sync)
            {
                sums = GroupSums(OpenBatch);
            }
            return Enumerable.Range(0, GroupNames.Length).Where(i => sums[0][i] > 0).Select(i => GroupNames[i] + " COUNT=" + sums[0][i] + " AMOUNT=" + sums[1][i]).ToArray();
        }

        /// <summary>
        /// R08: the last closed batch: the counts (4) and amounts (5) of each EDC group, its time
        /// (6) and number (7); zeros when no batch was closed yet.
        /// </summary>
        [Command("R08")]
        private string[] HistoryReport(string[] fields, Exchange exchange)
        {
            (long[][] sums, string timeStamp, string batchNumber) = LastBatchTotals();
            return Reply(fields.At(0), Wire.Ok, "OK", string.Join("=", sums[0]), string.Join("=", sums[1]), timeStamp, batchNumber);
        }

        /// <summary>
        /// The last closed batch's counts and amounts of each EDC group (GroupSums), its time and
        /// number; zeros and empty texts when no batch was closed yet.
        /// </summary>
        public (long[][] Sums, string TimeStamp, string BatchNumber) LastBatchTotals()
        {
            ClosedBatch batch;
            lock (Sync)
            {
                batch = BatchHistory.LastOrDefault();
            }
            return batch == null ? (GroupSums(new Record[0]), "", "") : (GroupSums(batch.Records), batch.TimeStamp, batch.BatchNumber.ToString());
        }

        /// <summary>
        /// R10: request field 2 is the SAF indicator (2 asks for the failed uploads, which the
        /// stand-in never has). The reply gives the store-and-forward records' counts (4) and
        /// amounts (5) by card brand, each joined by '='.
        /// </summary>
        [Command("R10")]
        private string[] SafSummaryReport(string[] fields, Exchange exchange)
        {
            long[][] sums = SafBrandSums(fields.At(2));
            return Reply(fields.At(0), Wire.Ok, "OK", string.Join("=", sums[0]), string.Join("=", sums[1]));
        }

        /// <summary>
        /// The counts and the amounts of the store-and-forward records by card brand, in
        /// BrandOrder; none for the SAF indicator 2.
        /// </summary>
        public long[][] SafBrandSums(string safIndicator)
        {
            lock (Sync)
            {
                IEnumerable<Record> records = safIndicator == "2" ? new Record[0] : SafRecords;
                return CountsAndAmounts(BrandOrder.Select(brand => records.Where(r => brand != "" && r.CardType == brand)));
            }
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
            string hostReference;
            Wire.Pairs(fields.At(7)).TryGetValue("HREF", out hostReference);
            Record record = HostDetailRecord(fields.At(2), fields.At(3), fields.At(4), fields.At(5), fields.At(6), hostReference ?? "");
            if (record == null)
            {
                return Error(fields.At(0), Wire.NotFound, "NO RECORD");
            }
            return Reply(fields.At(0), Wire.Ok, "OK", HostField(record), record.EdcType, record.TransactionType, "", AmountField(record), AccountField(record), TraceField(record));
        }

        /// <summary>
        /// The first open-batch record of a host detail report: the filter of Fits with the host
        /// reference number as reference number; an ECR transaction id, never recorded, picks
        /// none. Null when none fits.
        /// </summary>
        public Record HostDetailRecord(string edcType, string transactionType, string cardType, string authorizationCode, string ecrTransactionId, string hostReference)
        {
            lock (Sync)
            {
                return OpenBatch.Where(Fits(new[] { edcType, transactionType, cardType, "", hostReference, authorizationCode, "" })).FirstOrDefault(r => Selects(ecrTransactionId, ""));
            }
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
