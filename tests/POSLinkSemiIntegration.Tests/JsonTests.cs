using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkCore.CommunicationSetting;
using POSLinkSemiIntegration.Batch;
using POSLinkSemiIntegration.Report;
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

            // SOCKET is the protocol flag the library holds after a handshake that reported JSON;
            // the Android case below gives SEMI for the framed protocol.
            Assert.Equal((int)POSLinkCommon.Common.ProtocalFlag.SOCKET, terminal.ProtocalFlag);
            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("000000", response.ResponseCode);
            // The 2500 sale plus the 300 tip gives 2800.
            Assert.Equal("2800", response.AmountInformation.ApprovedAmount);
            Assert.Equal(TransactionType.SALE, response.TransactionType);
            Assert.Equal(StandIn.Terminal.OpenBatch[0].ReferenceNumber, response.TraceInformation.ReferenceNumber);
        }

        [Fact]
        public void CreditSaleOverJsonWithTheRepliesArrivingAByteAtATime()
        {
            using (ChannelTests.BytewiseRelay relay = new ChannelTests.BytewiseRelay(StandIn.Port))
            {
                // Reply frames arrive one byte per read, so the library must assemble the JSON
                // reply across many reads.
                Terminal terminal = Connect(new TcpSetting { Ip = "127.0.0.1", Port = relay.Port, Timeout = 5000 });
                DoCreditResponse response;

                ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "2500" } }, out response);

                Assert.Equal((int)POSLinkCommon.Common.ProtocalFlag.SOCKET, terminal.ProtocalFlag);
                Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
                Assert.Equal("2500", response.AmountInformation.ApprovedAmount);
            }
        }

        [Fact]
        public void CreditSaleOverJsonOnTlsWhenTheTerminalMissesTheFirstFrame()
        {
            Terminal terminal = Connect(new SslSetting { Ip = "127.0.0.1", Port = StandIn.SslPort, Timeout = 5000 });
            // This is set only after Connect, so the missed frame is the sale's request rather
            // than one the connect sends; the library must send that request again after it gets
            // no ACK.
            StandIn.Terminal.Settings.MissedFrames = 1;
            DoCreditResponse response;

            ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "2500" } }, out response);

            Assert.Equal((int)POSLinkCommon.Common.ProtocalFlag.SOCKET, terminal.ProtocalFlag);
            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("2500", response.AmountInformation.ApprovedAmount);
        }

        [Fact]
        public void CreditSaleOverJsonOnHttpHttpsAndTheProgramsChannelAndFramedOnTheAndroidService()
        {
            CommunicationSetting[] settings =
            {
                new HttpSetting { Ip = "127.0.0.1", Port = StandIn.HttpPort, Timeout = 5000 },
                new HttpsSetting { Ip = "127.0.0.1", Port = StandIn.HttpsPort, Timeout = 5000 },
                new ChannelTests.SocketChannel(StandIn.Port) { Timeout = 5000 },
                new ChannelTests.ServiceSetting { PackageName = StandIn.Terminal.Settings.PackageName },
            };
            for (int i = 0; i < settings.Length; i++)
            {
                Terminal terminal = Connect(settings[i]);
                DoCreditResponse response;

                // Each channel sells a different amount, from 2000 to 2003, so each approved
                // amount ties the reply to its own request.
                ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = (2000 + i).ToString() } }, out response);

                // The first three channels carry JSON and give SOCKET; the Android service keeps
                // the framed protocol and gives SEMI.
                Assert.Equal((int)(i < 3 ? POSLinkCommon.Common.ProtocalFlag.SOCKET : POSLinkCommon.Common.ProtocalFlag.SEMI), terminal.ProtocalFlag);
                Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
                Assert.Equal((2000 + i).ToString(), response.AmountInformation.ApprovedAmount);
            }
        }

        [Fact]
        public void TotalReportAndBatchCloseOverJsonSumThePayments()
        {
            Terminal terminal = Connect();
            DoCreditResponse sale;
            terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1000" } }, out sale);
            terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "250" } }, out sale);
            LocalTotalReportResponse totals;
            BatchCloseResponse closed;

            // The report runs before the close, because closing takes the payments out of the open
            // batch.
            Assert.Equal(ExecutionResult.Code.OK, terminal.Report.LocalTotalReport(new LocalTotalReportRequest { EdcType = EdcType.CREDIT }, out totals).GetErrorCode());
            Assert.Equal(ExecutionResult.Code.OK, terminal.Batch.BatchClose(new BatchCloseRequest(), out closed).GetErrorCode());

            Assert.Equal(EdcType.CREDIT, totals.EdcType);
            // Two sales of 1000 and 250 give a count of 2 and an amount of 1250, in both the
            // report and the close.
            Assert.Equal("2", totals.Totals.CreditTotals.SaleCount);
            Assert.Equal("1250", totals.Totals.CreditTotals.SaleAmount);
            Assert.Equal("2", closed.TotalCount.CreditCount);
            Assert.Equal("1250", closed.TotalAmount.CreditAmount);
            // The close leaves the open batch empty.
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void DebitDeleteAndDetailReportOverJsonFollowTheBatch()
        {
            Terminal terminal = Connect();
            DoDebitResponse first;
            DoDebitResponse second;
            terminal.Transaction.DoDebit(new DoDebitRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1000", CashBackAmount = "200" } }, out first);
            terminal.Transaction.DoDebit(new DoDebitRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "500" } }, out second);
            DeleteTransactionResponse deleted;
            LocalDetailReportResponse detail;

            // The first sale is deleted by the reference number that its own reply carried.
            terminal.Batch.DeleteTransaction(new DeleteTransactionRequest { EdcType = EdcType.DEBIT, OriginalReferenceNumber = first.TraceInformation.ReferenceNumber }, out deleted);
            ExecutionResult result = terminal.Report.LocalDetailReport(new LocalDetailReportRequest { EdcType = EdcType.DEBIT }, out detail);

            // The 1000 sale plus 200 cash back is approved as 1200.
            Assert.Equal("1200", first.AmountInformation.ApprovedAmount);
            Assert.Equal("000000", deleted.ResponseCode);
            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            // Only the 500 sale remains after the delete, and the detail report shows it with that
            // sale's own reference.
            Assert.Equal("1", detail.TotalRecord);
            Assert.Equal("500", detail.AmountInformation.ApprovedAmount);
            Assert.Equal(second.TraceInformation.ReferenceNumber, detail.TraceInformation.ReferenceNumber);
            Assert.Equal(EdcType.DEBIT, detail.EdcType);
        }

        [Fact]
        public void JsonExchangeWithNoTerminalGivesConnectError()
        {
            Terminal terminal = Connect();
            StandIn.Dispose();
            DoCreditResponse response;

            Assert.Equal(ExecutionResult.Code.ConnectError, terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "100" } }, out response).GetErrorCode());
        }
    }
}
