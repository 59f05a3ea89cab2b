/*
 * Fills the StandIn with payments through the Credit helper and then reads them back with each
 * report command of Terminal.Report. The class connects once in its constructor, and xUnit builds
 * a new instance for every test, so each test starts with a fresh StandIn and an empty open batch.
 * Totals and details come from the open batch, while the history and batch list come from batches
 * closed with BatchClose. The SAF summary covers payments made while the StandIn is offline, and
 * host detail finds a payment by its host reference. Null requests are refused before sending, and
 * a total with no EDC type is answered with an error.
 */
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Const;
using POSLinkSemiIntegration.Batch;
using POSLinkSemiIntegration.Report;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    public class ReportTests : StandInTerminalTests
    {
        /// <summary>
        /// Connected once for each test; the base class's Dispose removes it from POSLinkSemi
        /// again.
        /// </summary>
        private readonly Terminal _terminal;

        public ReportTests()
        {
            _terminal = Connect();
        }

        /// <summary>
        /// Sends one credit request and returns its reply, ignoring the ExecutionResult.
        /// TraceInformation is always sent, even when both references are null. Passing a null
        /// amount leaves the amount unset, which the failed-report test relies on.
        /// </summary>
        private DoCreditResponse Credit(TransactionType type, string amount, string ecrReference = null, string original = null)
        {
            DoCreditResponse response;
            _terminal.Transaction.DoCredit(new DoCreditRequest
            {
                TransactionType = type,
                AmountInformation = new AmountRequest { TransactionAmount = amount },
                TraceInformation = new TraceRequest { EcrReferenceNumber = ecrReference, OriginalReferenceNumber = original }
            }, out response);
            return response;
        }

        [Fact]
        public void LocalTotalReportSumsTheOpenBatchOfTheEdcTypeAskedAndEveryGroupForAll()
        {
            Credit(TransactionType.SALE, "1000");
            Credit(TransactionType.SALE, "500");
            // The open batch now holds two sales of 1000 and 500 and one return of 300.
            Credit(TransactionType.RETURN, "300");
            LocalTotalReportResponse credit;
            LocalTotalReportResponse all;

            ExecutionResult result = _terminal.Report.LocalTotalReport(new LocalTotalReportRequest { EdcType = EdcType.CREDIT }, out credit);
            _terminal.Report.LocalTotalReport(new LocalTotalReportRequest { EdcType = EdcType.ALL }, out all);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(EdcType.CREDIT, credit.EdcType);
            // For CREDIT the totals are SaleCount 2, SaleAmount 1000 + 500 = 1500, ReturnCount 1
            // and ReturnAmount 300, all returned as strings.
            Assert.Equal(new[] { "2", "1500", "1", "300" }, new[] { credit.Totals.CreditTotals.SaleCount, credit.Totals.CreditTotals.SaleAmount, credit.Totals.CreditTotals.ReturnCount, credit.Totals.CreditTotals.ReturnAmount });
            Assert.Equal("1500", all.Totals.CreditTotals.SaleAmount);
            // With ALL, groups that had no payments come back as "0" rather than empty.
            Assert.Equal("0", all.Totals.DebitTotals.SaleCount);
            Assert.Equal("0", all.Totals.CashTotals.ReturnAmount);
        }

        [Fact]
        public void LocalDetailReportGivesTheRecordsTheFiltersSelect()
        {
            Credit(TransactionType.SALE, "1000");
            // The ECR reference "E2" marks the second sale, so the lookup by reference below can
            // be tied to it.
            DoCreditResponse second = Credit(TransactionType.SALE, "500", "E2");
            Credit(TransactionType.RETURN, "300");
            LocalDetailReportResponse sales;
            LocalDetailReportResponse byReference;

            // Filtering on CREDIT and SALE matches both sales and leaves the return out.
            ExecutionResult result = _terminal.Report.LocalDetailReport(new LocalDetailReportRequest { EdcType = EdcType.CREDIT, TransactionType = TransactionType.SALE }, out sales);
            // No EDC or transaction type is given; only the reference number from the second
            // sale's reply selects the record.
            _terminal.Report.LocalDetailReport(new LocalDetailReportRequest { OriginalReferenceNumber = second.TraceInformation.ReferenceNumber }, out byReference);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("2", sales.TotalRecord);
            // TotalRecord counts both matches, but the amount fields are those of the first sale,
            // 1000.
            Assert.Equal("1000", sales.AmountInformation.ApprovedAmount);
            Assert.Equal("1", byReference.TotalRecord);
            Assert.Equal(TransactionType.SALE, byReference.TransactionType);
            Assert.Equal("500", byReference.AmountInformation.ApprovedAmount);
            // The ECR reference sent with the sale is kept in the record and returned by the
            // report.
            Assert.Equal("E2", byReference.TraceInformation.EcrReferenceNumber);
        }

        [Fact]
        public void LocalFailedReportGivesTheRefusedPayment()
        {
            Credit(TransactionType.SALE, "1000");
            // A VOID with no amount, pointing at reference "999", which matches no payment in the
            // batch; the StandIn refuses it.
            Credit(TransactionType.VOID, null, "E9", "999");
            LocalFailedReportResponse response;

            // The failed report takes no request; it returns the refused payment.
            ExecutionResult result = _terminal.Report.LocalFailedReport(out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(EdcType.CREDIT, response.EdcType);
            Assert.Equal(TransactionType.VOID, response.TransactionType);
            // The refusal reason is kept as the host message of the failed record.
            Assert.Equal("ORIGINAL NOT FOUND", response.HostInformation.HostResponseMessage);
            Assert.Equal("E9", response.TraceInformation.EcrReferenceNumber);
        }

        [Fact]
        public void HostReportHasALineOfTotalsForEachEdcTypePaid()
        {
            Credit(TransactionType.SALE, "1000");
            Credit(TransactionType.SALE, "500");
            HostReportResponse response;

            ExecutionResult result = _terminal.Report.HostReport(out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            // LineNumber comes back as text, and there is one line because only CREDIT payments
            // were made.
            Assert.Equal("1", response.LineNumber);
            // Each line gives the count and summed amount for one EDC type: two sales totalling
            // 1000 + 500 = 1500.
            Assert.Equal(new[] { "CREDIT COUNT=2 AMOUNT=1500" }, response.LinesMessage);
        }

        [Fact]
        public void HistoryReportGivesTheLastClosedBatchAndNotTheOpenOne()
        {
            Credit(TransactionType.SALE, "1000");
            Credit(TransactionType.SALE, "500");
            // These three records go into the batch closed next; the sale of 250 after the close
            // opens a new batch.
            Credit(TransactionType.RETURN, "200");
            BatchCloseResponse closed;
            _terminal.Batch.BatchClose(new BatchCloseRequest(), out closed);
            Credit(TransactionType.SALE, "250");
            HistoryReportResponse response;

            ExecutionResult result = _terminal.Report.HistoryReport(out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            // Three records were closed, but the amount is 1000 + 500 − 200 = 1300, so the return
            // is subtracted rather than added (which would give 1700). The 250 sale in the open
            // batch is not included.
            Assert.Equal("3", response.EdcTotalCount.CreditCount);
            Assert.Equal("1300", response.EdcTotalAmount.CreditAmount);
            // The history names the same batch number that BatchClose reported.
            Assert.Equal(closed.HostInformation.BatchNumber, response.BatchNumber);
        }

        [Fact]
        public void SafSummaryReportCountsAndSumsThePaymentsKeptOffline()
        {
            Credit(TransactionType.SALE, "1000");
            // Only payments made after switching offline count as SAF; the first sale of 1000 was
            // online and is left out.
            StandIn.Terminal.Settings.Offline = true;
            Credit(TransactionType.SALE, "500");
            Credit(TransactionType.SALE, "250");
            SafSummaryReportResponse response;

            ExecutionResult result = _terminal.Report.SafSummaryReport(new SafSummaryReportRequest { SafIndicator = SafReportIndicator.All }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            // The two offline sales are counted under Visa: count 2 and amount 500 + 250 = 750.
            Assert.Equal("2", response.CardTotalCount.VisaCount);
            Assert.Equal("750", response.CardTotalAmount.VisaAmount);
            // Card types with no payments come back as "0".
            Assert.Equal("0", response.CardTotalCount.MasterCardCount);
        }

        [Fact]
        public void HostDetailReportGivesThePaymentOfTheHostReference()
        {
            Credit(TransactionType.SALE, "1000");
            DoCreditResponse second = Credit(TransactionType.SALE, "500");
            HostDetailReportResponse response;

            // The host reference of the second sale selects it alone, not the first sale of 1000.
            ExecutionResult result = _terminal.Report.HostDetailReport(new HostDetailReportRequest { EdcType = EdcType.CREDIT, HostReferenceNumber = second.HostInformation.HostReferenceNumber }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("500", response.AmountInformation.ApprovedAmount);
            Assert.Equal(second.HostInformation.AuthorizationCode, response.HostInformation.AuthorizationCode);
            // The found record matches the sale's reply on authorization code and reference
            // number, not just on amount.
            Assert.Equal(second.TraceInformation.ReferenceNumber, response.TraceInformation.ReferenceNumber);
        }

        [Fact]
        public void BatchHistoryListGivesEveryClosedBatch()
        {
            BatchCloseResponse closed;
            Credit(TransactionType.SALE, "1000");
            _terminal.Batch.BatchClose(new BatchCloseRequest(), out closed);
            Credit(TransactionType.SALE, "500");
            // closed now holds the reply of the second close only.
            _terminal.Batch.BatchClose(new BatchCloseRequest(), out closed);
            GetBatchHistoryListResponse response;

            ExecutionResult result = _terminal.Report.GetBatchHistoryList(out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(2, response.BatchHistoryList.Length);
            // The later batch is at index 1, so the list runs oldest first.
            Assert.Equal(closed.HostInformation.BatchNumber, response.BatchHistoryList[1].BatchNumber);
        }

        [Fact]
        public void NullRequestsAreRefusedAndATotalWithNoEdcTypeIsASignatureError()
        {
            LocalTotalReportResponse total;
            LocalDetailReportResponse detail;
            SafSummaryReportResponse saf;
            HostDetailReportResponse hostDetail;

            // A null request is refused before any exchange; INPUT_BAD_ARGUMENT has the same value
            // as NullObjectRequest.
            Assert.Equal(ExecutionResult.Code.INPUT_BAD_ARGUMENT, _terminal.Report.LocalTotalReport(null, out total).GetErrorCode());
            Assert.Equal(ExecutionResult.Code.INPUT_BAD_ARGUMENT, _terminal.Report.LocalDetailReport(null, out detail).GetErrorCode());
            Assert.Equal(ExecutionResult.Code.INPUT_BAD_ARGUMENT, _terminal.Report.SafSummaryReport(null, out saf).GetErrorCode());
            Assert.Equal(ExecutionResult.Code.INPUT_BAD_ARGUMENT, _terminal.Report.HostDetailReport(null, out hostDetail).GetErrorCode());

            // An empty request is still sent; the StandIn answers BadRequest and the call reports
            // SIGNATURE_ERROR, with the reply filled in all the same.
            Assert.Equal(ExecutionResult.Code.SIGNATURE_ERROR, _terminal.Report.LocalTotalReport(new LocalTotalReportRequest(), out total).GetErrorCode());
            Assert.Equal(TerminalStandIn.Wire.BadRequest, total.ResponseCode);
        }
    }
}
