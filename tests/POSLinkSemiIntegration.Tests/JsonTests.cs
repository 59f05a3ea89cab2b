using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Transaction;
using TerminalStandIn;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    /// <summary>
    /// The JSON protocol, which the library speaks when the terminal's handshake reports it.
    /// </summary>
    public class JsonTests : StandInTerminalTests
    {
        public JsonTests() : base(new StandInSettings { JsonProtocol = true })
        {
        }

        [Fact]
        public void CreditSaleOverJsonIsApprovedForTheAmountAsked()
        {
            Terminal terminal = Connect();
            DoCreditResponse response;

            ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "2500", TipAmount = "300" } }, out response);

            Assert.Equal((int)POSLinkCommon.Common.ProtocalFlag.SOCKET, terminal.ProtocalFlag);
            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", response.ResponseCode);
            Assert.Equal("2800", response.AmountInformation.ApprovedAmount);
            Assert.Equal(TransactionType.SALE, response.TransactionType);
            Assert.Equal(StandIn.Terminal.OpenBatch[0].ReferenceNumber, response.TraceInformation.ReferenceNumber);
        }
    }
}
