/*
 * Sends several payments in one MultipleCommands exchange and checks that the replies come back
 * one for each non-null request, in order. Also cancels a payment from another thread while it
 * waits for the card, and reads the status reported during a payment. Replies come back as base
 * Response objects and are cast to DoCreditResponse to read amounts.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    public class TerminalCommandTests : StandInTerminalTests
    {
        /// <summary>
        /// Builds a credit sale; a null tip leaves the tip unset.
        /// </summary>
        private static DoCreditRequest Sale(string amount, string tip = null)
        {
            return new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = amount, TipAmount = tip } };
        }

        [Fact]
        public void TwoCreditSalesInOneExchangeEachGetTheirOwnAmount()
        {
            MultipleCommandsResponse response;

            // The second sale carries a tip of 100, so it should be approved for 500 + 100 = 600.
            ExecutionResult result = Connect().MultipleCommands(new Request[] { Sale("1234"), Sale("500", "100") }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", response.ResponseCode);
            // Replies keep the order of the requests, each with its own approved amount.
            Assert.Equal(new[] { "1234", "600" }, response.Responses.Select(r => ((DoCreditResponse)r).AmountInformation.ApprovedAmount));
            // Every command in the exchange is recorded in the batch as its own payment.
            Assert.Equal(2, StandIn.Terminal.OpenBatch.Count);
        }

        [Fact]
        public void ANullAmongTheRequestsIsSkippedAndTheOthersGetTheirOwnReplies()
        {
            MultipleCommandsResponse response;

            // Of four entries, the two nulls get no reply, so two replies come back, in the order
            // of the remaining sales.
            ExecutionResult result = Connect().MultipleCommands(new Request[] { null, Sale("1234"), null, Sale("500") }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(new[] { "1234", "500" }, response.Responses.Select(r => ((DoCreditResponse)r).AmountInformation.ApprovedAmount));
        }

        [Fact]
        public void CommandsFillingSeveralPagesEachWayComeBackInOrder()
        {
            MultipleCommandsResponse response;
            // 150 sales with distinct amounts "100" through "15000", so any reordering or loss
            // shows in the comparison.
            string[] amounts = Enumerable.Range(1, 150).Select(i => (i * 100).ToString()).ToArray();

            ExecutionResult result = Connect().MultipleCommands(amounts.Select(a => (Request)Sale(a)).ToArray(), out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(amounts, response.Responses.Select(r => ((DoCreditResponse)r).AmountInformation.ApprovedAmount));
        }

        [Fact]
        public void MultipleCommandsWithoutRequestsIsRefused()
        {
            MultipleCommandsResponse response;

            // A null request array is refused with RequestIsNull, and the reply is still assigned.
            Assert.Equal(ExecutionResult.Code.RequestIsNull, Connect().MultipleCommands(null, out response).GetErrorCode());
            Assert.NotNull(response);
        }

        [Fact]
        public void CancelDuringTheCardWaitEndsThePaymentAsAbortedQuickly()
        {
            // Set before connecting, the 5000 ms card delay keeps the payment waiting well past
            // the cancel at 300 ms.
            StandIn.Terminal.Settings.CardDelayMs = 5000;
            Terminal terminal = Connect();
            DoCreditResponse response;
            Stopwatch watch = Stopwatch.StartNew();
            // Cancel runs on a pool thread while DoCredit blocks on this one.
            Task.Delay(300).ContinueWith(_ => terminal.Cancel());

            ExecutionResult result = terminal.Transaction.DoCredit(Sale("1234"), out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(TerminalStandIn.Wire.Aborted, response.ResponseCode);
            // Finishing under 4000 ms, below the 5000 ms delay, shows the cancel ended the wait
            // rather than the delay running out.
            Assert.True(watch.ElapsedMilliseconds < 4000, watch.ElapsedMilliseconds + " ms");
            // An aborted payment leaves nothing in the batch.
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void StatusReportedDuringAPaymentIsHandedOutOnce()
        {
            Terminal terminal = Connect();
            DoCreditRequest request = Sale("1234");
            // The status report flag asks for status to be reported while the payment runs.
            request.TransactionBehavior = new TransactionBehaviorRequest { StatusReportFlag = StatusReportFlag.ENABLED };
            DoCreditResponse response;

            terminal.Transaction.DoCredit(request, out response);

            Assert.Equal("000000", response.ResponseCode);
            Assert.Equal(1, terminal.GetReportStatus());
            // The second read gives -1, so reading the status clears it.
            Assert.Equal(-1, terminal.GetReportStatus());
        }
    }
}
