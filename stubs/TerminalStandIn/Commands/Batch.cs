// STAND-IN for the payment terminal: the batch commands (close, force close, clear, store-and-forward
// upload and delete, delete one transaction), each reply laid out field by field as the library's
// unpacker of that command reads it.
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
        /// B04: empties the open batch of the EDC type in field 2 without a report; the reply has
        /// only the status.
        /// </summary>
        [Command("B04")]
        private string[] BatchClear(string[] fields, Exchange exchange)
        {
            ClearBatch(fields.At(2));
            return Reply(fields.At(0), Wire.Ok, "OK");
        }

        /// <summary>
        /// Empties the open batch of an EDC type (all of it for ALL or none given).
        /// </summary>
        public void ClearBatch(string edcType)
        {
            lock (Sync)
            {
                OpenBatch.RemoveAll(r => edcType == "" || edcType == Wire.EdcAll || r.EdcType == edcType);
            }
        }

        /// <summary>
        /// B08: uploads the store-and-forward records that the SAF indicator (2) picks; the reply
        /// gives what UploadSaf gives (4 to 10).
        /// </summary>
        [Command("B08")]
        private string[] SafUpload(string[] fields, Exchange exchange)
        {
            string[] upload = UploadSaf(fields.At(2));
            return upload == null ? Error(fields.At(0), Wire.BadRequest, "SAF INDICATOR REQUIRED") : Reply(fields.At(0), Wire.Ok, "OK", upload);
        }

        /// <summary>
        /// Moves the store-and-forward records that a SAF indicator picks into the open batch and
        /// gives what SafUploadUnpacker reads: count and amount of all kept records, time stamp,
        /// uploaded count and amount, failed count and total; null for an unknown indicator.
        /// </summary>
        public string[] UploadSaf(string safIndicator)
        {
            lock (Sync)
            {
                List<Record> picked = SafSelection(safIndicator);
                if (picked == null)
                {
                    return null;
                }
                string count = SafRecords.Count.ToString();
                string amount = Wire.Text(SafRecords.Sum(r => r.Amount));
                SafRecords.RemoveAll(picked.Contains);
                OpenBatch.AddRange(picked);
                return new[] { count, amount, Now(), picked.Count.ToString(), Wire.Text(picked.Sum(r => r.Amount)), "0", "0" };
            }
        }

        /// <summary>
        /// B10: drops the store-and-forward records that the SAF indicator (2) picks; the reply
        /// follows DeleteSafFileUnpacker: the count deleted (4).
        /// </summary>
        [Command("B10")]
        private string[] DeleteSafFile(string[] fields, Exchange exchange)
        {
            string deleted = DeleteSaf(fields.At(2));
            return deleted == null ? Error(fields.At(0), Wire.BadRequest, "SAF INDICATOR REQUIRED") : Reply(fields.At(0), Wire.Ok, "OK", deleted);
        }

        /// <summary>
        /// Drops the store-and-forward records that a SAF indicator picks and gives their count;
        /// null for an unknown indicator.
        /// </summary>
        public string DeleteSaf(string safIndicator)
        {
            lock (Sync)
            {
                List<Record> picked = SafSelection(safIndicator);
                if (picked == null)
                {
                    return null;
                }
                SafRecords.RemoveAll(picked.Contains);
                return picked.Count.ToString();
            }
        }

        /// <summary>
        /// B12: request fields 2 to 8 are a record filter (see Fits); the reply has only the status
        /// that DeleteRecord gives.
        /// </summary>
        [Command("B12")]
        private string[] DeleteTransaction(string[] fields, Exchange exchange)
        {
            string[] status = DeleteRecord(fields.Skip(2).ToArray());
            return Reply(fields.At(0), status[0], status[1]);
        }

        /// <summary>
        /// Removes from the open batch the first record that the filter (see Fits) picks and gives
        /// the reply's code and message. A filter that names no record by its number, reference
        /// number, authorization code or ECR reference number is refused, one that picks none
        /// answered "not found".
        /// </summary>
        public string[] DeleteRecord(string[] filter)
        {
            if (filter.At(3) + filter.At(4) + filter.At(5) + filter.At(6) == "")
            {
                return new[] { Wire.BadRequest, "RECORD REQUIRED" };
            }
            lock (Sync)
            {
                Record record = OpenBatch.FirstOrDefault(Fits(filter));
                if (record == null)
                {
                    return new[] { Wire.NotFound, "RECORD NOT FOUND" };
                }
                OpenBatch.Remove(record);
            }
            return new[] { Wire.Ok, "OK" };
        }
    }
}
