using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Batch;
using POSLinkSemiIntegration.Const;
using POSLinkSemiIntegration.Transaction;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    public class BatchTests : StandInTerminalTests
    {
        /// <summary>
        /// Returns only the parsed response and drops the ExecutionResult, so callers see the
        /// terminal's answer but not transport failures. Amounts are whole cents given as text.
        /// </summary>
        private static DoCreditResponse Pay(Terminal terminal, TransactionType type, string amount)
        {
            DoCreditResponse response;
            terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = type, AmountInformation = new AmountRequest { TransactionAmount = amount } }, out response);
            return response;
        }

        [Fact]
        public void BatchCloseReportsCountsAndAmountsPerEdcTypeAndEmptiesTheBatch()
        {
            Terminal terminal = Connect();
            Pay(terminal, TransactionType.SALE, "1234");
            Pay(terminal, TransactionType.SALE, "500");
            Pay(terminal, TransactionType.RETURN, "200");
            BatchCloseResponse response;

            // The close should echo this time stamp back in the reply, which the assertion further
            // down checks.
            ExecutionResult result = terminal.Batch.BatchClose(new BatchCloseRequest { TimeStamp = "20261214120000" }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", response.ResponseCode);
            Assert.Equal("3", response.TotalCount.CreditCount);
            // The return counts as one of the three payments but subtracts its amount: 1234 + 500
            // - 200 = 1534.
            Assert.Equal("1534", response.TotalAmount.CreditAmount);
            Assert.Equal("0", response.TotalCount.DebitCount);
            Assert.Equal("1", response.HostInformation.BatchNumber);
            Assert.Equal("20261214120000", response.TimeStamp);
            Assert.Empty(StandIn.Terminal.OpenBatch);
            Assert.Equal(3, Assert.Single(StandIn.Terminal.BatchHistory).Records.Count);
        }

        [Fact]
        public void ForceBatchCloseClosesTheBatchUnderTheNextNumber()
        {
            Terminal terminal = Connect();
            Pay(terminal, TransactionType.SALE, "700");
            StandIn.Terminal.CloseBatch();
            Pay(terminal, TransactionType.SALE, "800");
            ForceBatchCloseResponse response;

            ExecutionResult result = terminal.Batch.ForceBatchClose(new ForceBatchCloseRequest(), out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("2", response.HostInformation.BatchNumber);
            Assert.False(string.IsNullOrEmpty(response.TimeStamp));
            Assert.Empty(StandIn.Terminal.OpenBatch);
            Assert.Equal(800, Assert.Single(StandIn.Terminal.BatchHistory[1].Records).Amount);
        }

        [Fact]
        public void BatchClearEmptiesTheBatchWithoutClosingIt()
        {
            Terminal terminal = Connect();
            Pay(terminal, TransactionType.SALE, "900");
            BatchClearResponse response;

            ExecutionResult result = terminal.Batch.BatchClear(new BatchClearRequest { EdcType = EdcType.CREDIT }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", response.ResponseCode);
            Assert.Empty(StandIn.Terminal.OpenBatch);
            // Clearing discards the payment, whereas a close would have added an entry to
            // BatchHistory.
            Assert.Empty(StandIn.Terminal.BatchHistory);
        }

        [Fact]
        public void SafUploadMovesStoredPaymentsIntoTheBatchAndReportsThem()
        {
            Terminal terminal = Connect();
            // Changed on the live settings after connecting. Payments made from here on go to
            // SafRecords instead of the open batch.
            StandIn.Terminal.Settings.Offline = true;
            Pay(terminal, TransactionType.SALE, "1000");
            Pay(terminal, TransactionType.SALE, "250");
            SafUploadResponse response;

            ExecutionResult result = terminal.Batch.SafUpload(new SafUploadRequest { SafIndicator = SafIndicator.NewStoredTransactionRecords }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("2", response.SafTotalCount);
            Assert.Equal("2", response.SafUploadedCount);
            // 1000 + 250 = 1250. The upload also moves both records into OpenBatch, which is
            // checked below.
            Assert.Equal("1250", response.SafUploadedAmount);
            Assert.Equal("0", response.SafFailedCount);
            Assert.Empty(StandIn.Terminal.SafRecords);
            Assert.Equal(2, StandIn.Terminal.OpenBatch.Count);
        }

        [Fact]
        public void DeleteSafFileDropsStoredPaymentsAndCountsThem()
        {
            Terminal terminal = Connect();
            StandIn.Terminal.Settings.Offline = true;
            Pay(terminal, TransactionType.SALE, "300");
            DeleteSafFileResponse response;

            ExecutionResult result = terminal.Batch.DeleteSafFile(new DeleteSafFileRequest { SafIndicator = SafIndicator.DeleteAllSafRecords }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("1", response.SafDeletedCount);
            Assert.Empty(StandIn.Terminal.SafRecords);
            // The open batch stays empty because the offline payments never reached it.
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void DeleteTransactionRemovesTheNamedRecordAndAnswersNotFoundAfter()
        {
            Terminal terminal = Connect();
            // The reference number the terminal gave the first payment names the record that is to
            // be deleted.
            string reference = Pay(terminal, TransactionType.SALE, "400").TraceInformation.ReferenceNumber;
            Pay(terminal, TransactionType.SALE, "600");
            DeleteTransactionRequest request = new DeleteTransactionRequest { EdcType = EdcType.CREDIT, OriginalReferenceNumber = reference };
            DeleteTransactionResponse response;

            ExecutionResult result = terminal.Batch.DeleteTransaction(request, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", response.ResponseCode);
            Assert.Equal(600, Assert.Single(StandIn.Terminal.OpenBatch).Amount);

            // Deleting the same reference a second time finds nothing. Only the terminal's
            // response code is checked, not the ExecutionResult.
            terminal.Batch.DeleteTransaction(request, out response);
            Assert.Equal(TerminalStandIn.Wire.NotFound, response.ResponseCode);
        }

        [Fact]
        public void NullRequestIsRefusedBeforeAnyExchange()
        {
            Terminal terminal = Connect();
            StandIn.Dispose();
            BatchCloseResponse response;

            Assert.Equal(ExecutionResult.Code.RequestInvalid, terminal.Batch.BatchClose(null, out response).GetErrorCode());
            Assert.NotNull(response);
        }
    }
}
