// STAND-IN for the payment terminal: the JSON commands beside DoCredit, BatchClose and
// LocalTotalReport. Each reads the request's members, computes as its framed twin does (Pay,
// CloseBatch, UploadSaf, DetailRecords, ...) and answers with the response's members; the parts
// that replies share (host, amount, account, trace) are the framed fields under their JSON names.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// The JSON names of the positions of the framed host, amount, account and trace fields
        /// ("" for a position that has no name there).
        /// </summary>
        private static readonly string[] HostNames = { "hostResponseCode", "hostResponseMessage", "authorizationCode", "hostReferenceNumber", "", "batchNumber" };
        private static readonly string[] AmountNames = { "approvedAmount", "amountDue", "tipAmount", "cashBackAmount", "merchantFee", "taxAmount", "balance1", "balance2" };
        private static readonly string[] AccountNames = { "account", "entryMode", "expireDate", "ebtType", "voucherNumber", "currentAccountNumber", "cardType", "cardHolder" };
        private static readonly string[] TraceNames = { "referenceNumber", "ecrReferenceNumber", "timeStamp" };

        /// <summary>
        /// The request members that Pay reads as the framed amount and trace fields, by position.
        /// </summary>
        private static readonly string[] AmountRequestNames = { "transactionAmount", "tipAmount", "cashBackAmount", "merchantFee", "taxAmount", "fuelAmount", "serviceFee" };
        private static readonly string[] TraceRequestNames = { "ecrReferenceNumber", "", "", "originalReferenceNumber" };

        /// <summary>
        /// The request members of a record filter, in the order of Fits.
        /// </summary>
        private static readonly string[] FilterNames = { "edcType", "transactionType", "cardType", "recordNumber", "originalReferenceNumber", "authorizationCode", "ecrReferenceNumber" };

        /// <summary>
        /// The card brands' names in BrandOrder.
        /// </summary>
        private static readonly string[] BrandNames =
        {
            "visa", "masterCard", "amex", "diners", "discover", "jcb", "enRoute", "extended", "visaFleet", "masterCardFleet",
            "fleetOne", "fleetwide", "fuelman", "gascard", "voyager", "wrightExpress", "interac", "cup", "maestro", "sinclair"
        };

        /// <summary>
        /// The values under the names, in order; a name "" passes its value over.
        /// </summary>
        private static (string Name, object Value)[] Named(IEnumerable<string> names, IEnumerable<object> values)
        {
            return names.Zip(values, (name, value) => (name, value)).Where(p => p.name != "").ToArray();
        }

        /// <summary>
        /// A framed reply field as an object: its US-separated positions under the names; null
        /// for an empty field.
        /// </summary>
        private static Dictionary<string, object> Members(string field, string[] names)
        {
            return field == "" ? null : JsonObject(Named(names, Wire.Split(field, Wire.US)));
        }

        /// <summary>
        /// Figures under the names with a suffix, e.g. creditCount.
        /// </summary>
        private static Dictionary<string, object> Figures(string[] names, string suffix, long[] figures)
        {
            return JsonObject(Named(names.Select(name => name + suffix), figures.Select(f => (object)f.ToString())));
        }

        /// <summary>
        /// A framed request field: the texts of a request member's members, joined by US.
        /// </summary>
        private static string Field(JsonElement properties, string member, string[] names)
        {
            return Wire.Join(Wire.US, names.Select(name => Text(properties, member, name)).ToArray());
        }

        private static string[] Filter(JsonElement properties)
        {
            return FilterNames.Select(name => Text(properties, name)).ToArray();
        }

        /// <summary>
        /// A payment of an EDC type from a JSON payment request, as Pay carries out the framed ones.
        /// </summary>
        private Record JsonPay(string edcType, JsonElement properties)
        {
            return Pay(edcType, Text(properties, "transactionType"), Field(properties, "amountInformation", AmountRequestNames),
                Text(properties, "accountInformation", "account"), Field(properties, "traceInformation", TraceRequestNames), "", new Exchange());
        }

        /// <summary>
        /// The members of a reply about one record: host (from the given framed field),
        /// transaction type, amount (with a balance), account (when asked) and trace, then the
        /// given ones.
        /// </summary>
        private (string Name, object Value)[] RecordMembers(Record record, string hostField, string balance, bool account, params (string Name, object Value)[] more)
        {
            return new (string Name, object Value)[]
            {
                ("hostInformation", Members(hostField, HostNames)),
                ("transactionType", record.TransactionType),
                ("amountInformation", Members(AmountField(record, balance), AmountNames)),
                ("accountInformation", account ? Members(AccountField(record), AccountNames) : null),
                ("traceInformation", Members(TraceField(record), TraceNames))
            }.Concat(more).ToArray();
        }

        /// <summary>
        /// The payment's EDC type, which the framed replies carry as EDCTYPE.
        /// </summary>
        private static (string Name, object Value) TransactionInformation(Record record)
        {
            return ("paymentTransactionInformation", JsonObject(("edcType", record.EdcType)));
        }

        [Command("DoDebit")]
        private Dictionary<string, object> JsonDebit(JsonElement properties)
        {
            return JsonCardPayment(Wire.EdcDebit, properties);
        }

        [Command("DoEbt")]
        private Dictionary<string, object> JsonEbt(JsonElement properties)
        {
            return JsonCardPayment(Wire.EdcEbt, properties);
        }

        [Command("DoGift")]
        private Dictionary<string, object> JsonGift(JsonElement properties)
        {
            return JsonCardPayment(Wire.EdcGift, properties);
        }

        [Command("DoLoyalty")]
        private Dictionary<string, object> JsonLoyalty(JsonElement properties)
        {
            return JsonCardPayment(Wire.EdcLoyalty, properties);
        }

        /// <summary>
        /// A debit, EBT, gift or loyalty payment as CardPayment makes it; the EBT response has no
        /// payment transaction information.
        /// </summary>
        private Dictionary<string, object> JsonCardPayment(string edcType, JsonElement properties)
        {
            Record record = JsonPay(edcType, properties);
            return JsonReply(record.ResponseCode, record.ResponseMessage,
                RecordMembers(record, HostField(record), BalanceAfter(edcType), true, edcType == Wire.EdcEbt ? default : TransactionInformation(record)));
        }

        [Command("DoCash")]
        private Dictionary<string, object> JsonCash(JsonElement properties)
        {
            Record record = JsonPay(Wire.EdcCash, properties);
            return JsonReply(record.ResponseCode, record.ResponseMessage, RecordMembers(record, HostField(record), "", false, TransactionInformation(record)));
        }

        /// <summary>
        /// DoQrPayment: a credit payment as T16, echoing the request's commercial information.
        /// </summary>
        [Command("DoQrPayment")]
        private Dictionary<string, object> JsonQrPayment(JsonElement properties)
        {
            Record record = JsonPay(Wire.EdcCredit, properties);
            JsonElement commercial;
            return JsonReply(record.ResponseCode, record.ResponseMessage, RecordMembers(record, HostField(record), "", false, TransactionInformation(record),
                ("commercialInformation", properties.TryGetProperty("commercialInformation", out commercial) ? (object)commercial : null)));
        }

        [Command("GetCardInformation")]
        private Dictionary<string, object> JsonCardInformation(JsonElement properties)
        {
            Record card = ReadCard(new Exchange());
            Dictionary<string, object> account = Members(AccountField(card), AccountNames);
            account["cardBin"] = CardBin(card);
            return JsonReply(Wire.Ok, "OK", ("maskedPan", Wire.Masked(card.Card)), ("accountInformation", account),
                ("cardUniqueIdentifier", CardIdentifier(Text(properties, "enableCardUniqueIdentifier"))));
        }

        [Command("ForceBatchClose")]
        private Dictionary<string, object> JsonForceBatchClose(JsonElement properties)
        {
            ClosedBatch closed = CloseBatch(Text(properties, "timeStamp"));
            return JsonReply(Wire.Ok, "OK", ("hostInformation", Members(ClosedHost(closed), HostNames)), ("timeStamp", closed.TimeStamp));
        }

        [Command("BatchClear")]
        private Dictionary<string, object> JsonBatchClear(JsonElement properties)
        {
            ClearBatch(Text(properties, "edcType"));
            return JsonReply(Wire.Ok, "OK");
        }

        [Command("SafUpload")]
        private Dictionary<string, object> JsonSafUpload(JsonElement properties)
        {
            string[] upload = UploadSaf(Text(properties, "safIndicator"));
            return upload == null ? JsonReply(Wire.BadRequest, "SAF INDICATOR REQUIRED")
                : JsonReply(Wire.Ok, "OK", Named(new[] { "safTotalCount", "safTotalAmount", "timeStamp", "safUploadedCount", "safUploadedAmount", "safFailedCount", "safFailedTotal" }, upload));
        }

        [Command("DeleteSafFile")]
        private Dictionary<string, object> JsonDeleteSafFile(JsonElement properties)
        {
            string deleted = DeleteSaf(Text(properties, "safIndicator"));
            return deleted == null ? JsonReply(Wire.BadRequest, "SAF INDICATOR REQUIRED") : JsonReply(Wire.Ok, "OK", ("safDeletedCount", deleted));
        }

        [Command("DeleteTransaction")]
        private Dictionary<string, object> JsonDeleteTransaction(JsonElement properties)
        {
            string[] status = DeleteRecord(Filter(properties));
            return JsonReply(status[0], status[1]);
        }

        [Command("LocalDetailReport")]
        private Dictionary<string, object> JsonLocalDetailReport(JsonElement properties)
        {
            List<Record> records = DetailRecords(Filter(properties), Text(properties, "lastTransaction"), Text(properties, "transactionResultType"));
            if (records.Count == 0)
            {
                return JsonReply(Wire.NotFound, "NO RECORD");
            }
            Record record = records[0];
            return JsonReply(Wire.Ok, "OK", RecordMembers(record, HostField(record), "", true,
                ("totalRecord", records.Count.ToString()), ("recordNumber", record.Number.ToString()), ("edcType", record.EdcType)));
        }

        [Command("LocalFailedReport")]
        private Dictionary<string, object> JsonLocalFailedReport(JsonElement properties)
        {
            Record record = LastFailed();
            return record == null ? JsonReply(Wire.NotFound, "NO RECORD") : JsonReply(Wire.Ok, "OK", RecordMembers(record, FailedHost(record), "", true, ("edcType", record.EdcType)));
        }

        [Command("HostReport")]
        private Dictionary<string, object> JsonHostReport(JsonElement properties)
        {
            string[] lines = HostLines();
            return JsonReply(Wire.Ok, "OK", ("lineNumber", lines.Length.ToString()), ("linesMessage", lines), ("timeStamp", Now()));
        }

        [Command("HistoryReport")]
        private Dictionary<string, object> JsonHistoryReport(JsonElement properties)
        {
            (long[][] sums, string timeStamp, string batchNumber) = LastBatchTotals();
            return JsonReply(Wire.Ok, "OK", ("edcTotalCount", Figures(JsonEdcNames, "Count", sums[0])), ("edcTotalAmount", Figures(JsonEdcNames, "Amount", sums[1])),
                ("timeStamp", timeStamp), ("batchNumber", batchNumber));
        }

        [Command("SafSummaryReport")]
        private Dictionary<string, object> JsonSafSummaryReport(JsonElement properties)
        {
            long[][] sums = SafBrandSums(Text(properties, "safIndicator"));
            return JsonReply(Wire.Ok, "OK", ("cardTotalCount", Figures(BrandNames, "Count", sums[0])), ("cardTotalAmount", Figures(BrandNames, "Amount", sums[1])));
        }

        [Command("HostDetailReport")]
        private Dictionary<string, object> JsonHostDetailReport(JsonElement properties)
        {
            Record record = HostDetailRecord(Text(properties, "edcType"), Text(properties, "transactionType"), Text(properties, "cardType"),
                Text(properties, "authorizationCode"), Text(properties, "ecrTransactionId"), Text(properties, "hostReferenceNumber"));
            return record == null ? JsonReply(Wire.NotFound, "NO RECORD") : JsonReply(Wire.Ok, "OK", RecordMembers(record, HostField(record), "", true, ("edcType", record.EdcType)));
        }

        [Command("GetBatchHistoryList")]
        private Dictionary<string, object> JsonBatchHistoryList(JsonElement properties)
        {
            lock (Sync)
            {
                return JsonReply(Wire.Ok, "OK", ("batchHistoryList", BatchHistory.Select(b => JsonObject(("batchNumber", b.BatchNumber.ToString()), ("settlementDate", b.TimeStamp))).ToArray()));
            }
        }
    }
}
