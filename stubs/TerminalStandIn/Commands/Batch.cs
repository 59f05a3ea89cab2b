// STAND-IN for the payment terminal: the batch commands (close, force close, clear, store-and-forward
// upload and delete, delete one transaction), each reply laid out field by field as the library's
// unpacker of that command reads it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// Closes the open batch: it is emptied into the batch history under the current batch
        /// number, which then goes up. The closed batch is returned; timeStamp is the request's,
        /// or now when it brings none.
        /// </summary>
        public ClosedBatch CloseBatch(string timeStamp = "")
        {
            lock (Sync)
            {
                ClosedBatch closed = new ClosedBatch { BatchNumber = BatchNumber++, TimeStamp = timeStamp != "" ? timeStamp : Now(), Records = OpenBatch.ToList() };
                OpenBatch.Clear();
                BatchHistory.Add(closed);
                return closed;
            }
        }

        /// <summary>
        /// One figure per EDC type, in the order of Wire.EdcGroups: the count of the records, or
        /// with amounts set the sum of their amounts, returns taken off.
        /// </summary>
        public static long[] PerEdcType(IEnumerable<Record> records, bool amounts)
        {
            return Wire.EdcGroups.Select(edc => records.Where(r => r.EdcType == edc)
                .Sum(r => amounts ? (r.TransactionType == Wire.Return ? -r.Amount : r.Amount) : 1L)).ToArray();
        }

        /// <summary>
        /// The store-and-forward records that a SAF indicator picks: new records (1) and all (3)
        /// are every kept record, failed ones (2) none, as the stand-in's uploads never fail; null
        /// for any other indicator.
        /// </summary>
        public List<Record> SafSelection(string safIndicator)
        {
            return safIndicator == "1" || safIndicator == "3" ? SafRecords.ToList() : safIndicator == "2" ? new List<Record>() : null;
        }

        /// <summary>
        /// B00: request fields are the time stamp (2) and additional information (3). The reply
        /// follows BatchCloseUnpacker: host (4, batch number at its sixth position), total counts
        /// (5) and total amounts (6) per EDC type joined by '=', time stamp (7).
        /// </summary>
        [Command("B00")]
        private string[] BatchClose(string[] fields, Exchange exchange)
        {
            ClosedBatch closed = CloseBatch(fields.At(2));
            return Reply(fields.At(0), Wire.Ok, "OK", ClosedHost(closed),
                string.Join("=", PerEdcType(closed.Records, false)), string.Join("=", PerEdcType(closed.Records, true)), closed.TimeStamp);
        }

        /// <summary>
        /// B02: the request's only field is the time stamp (2). The reply follows
        /// ForceBatchCloseUnpacker: host (4), line number (5) and message (6), time stamp (7).
        /// </summary>
        [Command("B02")]
        private string[] ForceBatchClose(string[] fields, Exchange exchange)
        {
            ClosedBatch closed = CloseBatch(fields.At(2));
            return Reply(fields.At(0), Wire.Ok, "OK", ClosedHost(closed), "", "", closed.TimeStamp);
        }

        private static string ClosedHost(ClosedBatch closed)
        {
            return Wire.Join(Wire.US, "00", "OK", "", "", "", closed.BatchNumber.ToString());
        }

        /// <summary>
        /// B04: empties the open batch of the EDC type in field 2 (all of it for ALL or none given)
        /// without a report; the reply has only the status.
        /// </summary>
        [Command("B04")]
        private string[] BatchClear(string[] fields, Exchange exchange)
        {
            string edcType = fields.At(2);
            lock (Sync)
            {
                OpenBatch.RemoveAll(r => edcType == "" || edcType == Wire.EdcAll || r.EdcType == edcType);
            }
            return Reply(fields.At(0), Wire.Ok, "OK");
        }

        /// <summary>
        /// B08: moves the store-and-forward records that the SAF indicator (2) picks into the open
        /// batch. The reply follows SafUploadUnpacker: count (4) and amount (5) of all kept
        /// records, time stamp (6), uploaded count (7) and amount (8), failed count (9) and total
        /// (10).
        /// </summary>
        [Command("B08")]
        private string[] SafUpload(string[] fields, Exchange exchange)
        {
            lock (Sync)
            {
                List<Record> picked = SafSelection(fields.At(2));
                if (picked == null)
                {
                    return Error(fields.At(0), Wire.BadRequest, "SAF INDICATOR REQUIRED");
                }
                string count = SafRecords.Count.ToString();
                string amount = Wire.Text(SafRecords.Sum(r => r.Amount));
                SafRecords.RemoveAll(picked.Contains);
                OpenBatch.AddRange(picked);
                return Reply(fields.At(0), Wire.Ok, "OK", count, amount, Now(), picked.Count.ToString(), Wire.Text(picked.Sum(r => r.Amount)), "0", "0");
            }
        }

        /// <summary>
        /// B10: drops the store-and-forward records that the SAF indicator (2) picks; the reply
        /// follows DeleteSafFileUnpacker: the count deleted (4).
        /// </summary>
        [Command("B10")]
        private string[] DeleteSafFile(string[] fields, Exchange exchange)
        {
            lock (Sync)
            {
                List<Record> picked = SafSelection(fields.At(2));
                if (picked == null)
                {
                    return Error(fields.At(0), Wire.BadRequest, "SAF INDICATOR REQUIRED");
                }
                SafRecords.RemoveAll(picked.Contains);
                return Reply(fields.At(0), Wire.Ok, "OK", picked.Count.ToString());
            }
        }

        /// <summary>
        /// B12: removes from the open batch the record that the request names by record number (5),
        /// reference number (6), authorization code (7) or ECR reference number (8), of the EDC
        /// type (2, ALL fits any), transaction type (3) and card type (4) when given. A request
        /// that names none is refused, one that matches none answered "not found".
        /// </summary>
        [Command("B12")]
        private string[] DeleteTransaction(string[] fields, Exchange exchange)
        {
            Func<string, string, bool> fits = (wanted, value) => wanted == "" || wanted == value;
            if (fields.At(5) + fields.At(6) + fields.At(7) + fields.At(8) == "")
            {
                return Error(fields.At(0), Wire.BadRequest, "RECORD REQUIRED");
            }
            lock (Sync)
            {
                Record record = OpenBatch.FirstOrDefault(r => fits(fields.At(2) == Wire.EdcAll ? "" : fields.At(2), r.EdcType) && fits(fields.At(3), r.TransactionType) && fits(fields.At(4), r.CardType)
                    && fits(fields.At(5), r.Number.ToString()) && fits(fields.At(6), r.ReferenceNumber) && fits(fields.At(7), r.AuthorizationCode) && fits(fields.At(8), r.EcrReferenceNumber));
                if (record == null)
                {
                    return Error(fields.At(0), Wire.NotFound, "RECORD NOT FOUND");
                }
                OpenBatch.Remove(record);
            }
            return Reply(fields.At(0), Wire.Ok, "OK");
        }
    }
}
