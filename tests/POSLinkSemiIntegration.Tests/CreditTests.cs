/*
 * Runs credit payments through a connected Terminal against the StandIn and checks both the reply
 * fields and the StandIn's open batch. xUnit builds a new instance for each test, and the base
 * constructor starts a new StandIn, so every test begins with its own StandIn and batch. A missing
 * amount still completes the exchange with OK, but the StandIn's BadRequest code comes back in the
 * reply. A null request, or fleet and FSA data sent together, is refused with its own error code,
 * checked after the StandIn is gone.
 */
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    public class CreditTests : StandInTerminalTests
    {
        [Fact]
        public void CreditSaleIsApprovedForTheAmountAskedWithANewReference()
        {
            Terminal terminal = Connect();
            DoCreditResponse first;
            DoCreditResponse second;

            // Only the first call's ExecutionResult is checked; the second call's result is
            // ignored and only its reply is read.
            ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1234" } }, out first);
            terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "500", TipAmount = "100" } }, out second);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", first.ResponseCode);
            Assert.Equal("1234", first.AmountInformation.ApprovedAmount);
            Assert.Equal(TransactionType.SALE, first.TransactionType);
            // The second sale asks 500 with a tip of 100, and the approved amount is their sum,
            // 600.
            Assert.Equal("600", second.AmountInformation.ApprovedAmount);
            // Each sale gets its own reference number, so two approvals in a row cannot share one.
            Assert.NotEqual(first.TraceInformation.ReferenceNumber, second.TraceInformation.ReferenceNumber);
            // Both approved sales are counted in the StandIn's open batch.
            Assert.Equal(2, StandIn.Terminal.OpenBatch.Count);
        }

        [Fact]
        public void CreditWithoutAmountGetsAnErrorCodeAndNoRecord()
        {
            DoCreditResponse response;

            ExecutionResult result = Connect().Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE }, out response);

            // The exchange itself succeeds; the refusal is carried only in the reply's response
            // code.
            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(TerminalStandIn.Wire.BadRequest, response.ResponseCode);
            // A refused request leaves the open batch empty.
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void NullRequestAndFleetWithFsaAreRefusedBeforeAnyExchange()
        {
            Terminal terminal = Connect();
            // With the StandIn disposed, any exchange would fail, so the codes asserted below must
            // come from checks made before anything is sent.
            StandIn.Dispose();
            DoCreditResponse response;

            Assert.Equal(ExecutionResult.Code.NullObjectRequest, terminal.Transaction.DoCredit(null, out response).GetErrorCode());
            // Even on refusal the out reply is assigned, not left null.
            Assert.NotNull(response);

            DoCreditRequest both = new DoCreditRequest
            {
                TransactionType = TransactionType.SALE,
                AmountInformation = new AmountRequest { TransactionAmount = "100" },
                FleetCard = new FleetCardRequest { FleetProductData = new[] { new FleetData { ProductCode = "1", ProductAmount = "100" } } },
                FsaData = new FsaData { HealthCareAmount = "100" }
            };
            // Fleet product data and FSA health-care data in one request are refused together,
            // whatever their amounts.
            Assert.Equal(ExecutionResult.Code.FleetFSA_DataIsNotAcceptedTogether, terminal.Transaction.DoCredit(both, out response).GetErrorCode());
        }
    }
}
