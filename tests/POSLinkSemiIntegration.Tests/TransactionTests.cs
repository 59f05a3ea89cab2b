/*
 * Runs each kind of payment and a card read against the StandIn, then compares the replies with
 * the StandIn's own Settings and with the open batch. Expected card data, balance and batch number
 * are taken from StandIn.Terminal rather than written as literals, and Wire provides the code
 * constants and the masking. Payments leave exactly one batch record, whose EDC type is checked.
 * The inquiry and card read leave the batch empty. Null requests and fleet-with-FSA are refused
 * after the StandIn is disposed, so those codes come from checks made before sending.
 */
using System.Linq;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Const;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;
using TerminalStandIn;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    /// <summary>
    /// Debit, EBT, gift, loyalty, cash, QR payment and card information against the stand-in.
    /// </summary>
    public class TransactionTests : StandInTerminalTests
    {
        [Fact]
        public void DebitSaleApprovesAmountWithCashBackIntoTheDebitBatch()
        {
            DoDebitResponse response;

            // The approved amount includes the cash back: 1000 + 200 = 1200, with the cash back
            // also returned on its own.
            ExecutionResult result = Connect().Transaction.DoDebit(new DoDebitRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1000", CashBackAmount = "200" } }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(Wire.Ok, response.ResponseCode);
            Assert.Equal("1200", response.AmountInformation.ApprovedAmount);
            Assert.Equal("200", response.AmountInformation.CashBackAmount);
            Assert.Equal(Wire.EdcDebit, response.PaymentTransactionInformation.EdcType);
            // Assert.Single fails unless the batch holds exactly one record, and returns that
            // record.
            TerminalStandIn.Record record = Assert.Single(StandIn.Terminal.OpenBatch);
            Assert.Equal(Wire.EdcDebit, record.EdcType);
            // The reply's reference number is the one stored in the batch record.
            Assert.Equal(record.ReferenceNumber, response.TraceInformation.ReferenceNumber);
        }

        [Fact]
        public void EbtInquiryAnswersTheCardBalanceWithoutAmountOrBatchEntry()
        {
            DoEbtResponse response;

            // An inquiry carries no amount.
            ExecutionResult result = Connect().Transaction.DoEbt(new DoEbtRequest { TransactionType = TransactionType.INQUIRY }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(Wire.Ok, response.ResponseCode);
            Assert.Equal(TransactionType.INQUIRY, response.TransactionType);
            // The balance is the StandIn's configured card balance, turned into text.
            Assert.Equal(StandIn.Terminal.Settings.CardBalance.ToString(), response.AmountInformation.Balance1);
            // An inquiry adds no batch record.
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void GiftSaleTakesFromTheBalanceThatTheInquiryThenAnswers()
        {
            Terminal terminal = Connect();
            DoGiftResponse sale;
            DoGiftResponse inquiry;

            terminal.Transaction.DoGift(new DoGiftRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "2500" } }, out sale);
            ExecutionResult result = terminal.Transaction.DoGift(new DoGiftRequest { TransactionType = TransactionType.INQUIRY }, out inquiry);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("2500", sale.AmountInformation.ApprovedAmount);
            // The sale takes 2500 from the configured balance; with a balance of 10000, both the
            // sale and the inquiry would read "7500". Because the inquiry agrees, the balance
            // carries over between exchanges within the test.
            string left = (StandIn.Terminal.Settings.CardBalance - 2500).ToString();
            Assert.Equal(left, sale.AmountInformation.Balance1);
            Assert.Equal(left, inquiry.AmountInformation.Balance1);
            Assert.Equal(Wire.EdcGift, Assert.Single(StandIn.Terminal.OpenBatch).EdcType);
        }

        [Fact]
        public void LoyaltySaleReadsTheStandInCard()
        {
            DoLoyaltyResponse response;

            ExecutionResult result = Connect().Transaction.DoLoyalty(new DoLoyaltyRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "800", TipAmount = "80" } }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            // The tip is included in the approval: 800 + 80 = 880.
            Assert.Equal("880", response.AmountInformation.ApprovedAmount);
            // The account comes back masked, in the form Wire.Masked gives for the StandIn's card
            // number.
            Assert.Equal(Wire.Masked(StandIn.Terminal.Settings.CardNumber), response.AccountInformation.Account);
            Assert.Equal(StandIn.Terminal.Settings.CardHolder, response.AccountInformation.CardHolder);
            Assert.Equal(Wire.EdcLoyalty, Assert.Single(StandIn.Terminal.OpenBatch).EdcType);
        }

        [Fact]
        public void CashSaleKeepsTheEcrReference()
        {
            DoCashResponse response;

            ExecutionResult result = Connect().Transaction.DoCash(new DoCashRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "1500" }, TraceInformation = new TraceRequest { EcrReferenceNumber = "77" } }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal("1500", response.AmountInformation.ApprovedAmount);
            // The ECR reference sent with the request is echoed in the reply.
            Assert.Equal("77", response.TraceInformation.EcrReferenceNumber);
            // The batch number in the reply is the StandIn's current batch number as text.
            Assert.Equal(StandIn.Terminal.BatchNumber.ToString(), response.HostInformation.BatchNumber);
            Assert.Equal(Wire.EdcCash, Assert.Single(StandIn.Terminal.OpenBatch).EdcType);
        }

        [Fact]
        public void QrPaymentApprovesAmountWithMerchantFeeAndEchoesCommercialData()
        {
            DoQrPaymentResponse response;
            DoQrPaymentRequest request = new DoQrPaymentRequest
            {
                TransactionType = TransactionType.SALE,
                AmountInformation = new AmountRequest { TransactionAmount = "999", MerchantFee = "1" },
                CommercialInformation = new CommercialRequest { PoNumber = "PO7", CustomerCode = "C9" }
            };

            ExecutionResult result = Connect().Transaction.DoQrPayment(request, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            // The merchant fee is added to the approval, 999 + 1 = 1000, and is also returned on
            // its own.
            Assert.Equal("1000", response.AmountInformation.ApprovedAmount);
            Assert.Equal("1", response.AmountInformation.MerchantFee);
            Assert.Equal("PO7", response.CommercialInformation.PoNumber);
            Assert.Equal("C9", response.CommercialInformation.CustomerCode);
            // LINQ Single throws unless exactly one record is in the batch.
            Assert.Equal(StandIn.Terminal.OpenBatch.Single().ReferenceNumber, response.TraceInformation.ReferenceNumber);
        }

        [Fact]
        public void CardInformationAnswersTheStandInCardWithItsUniqueIdentifier()
        {
            GetCardInformationResponse response;
            string card = StandIn.Terminal.Settings.CardNumber;

            ExecutionResult result = Connect().Transaction.GetCardInformation(new GetCardInformationRequest { EnableCardUniqueIdentifier = EnableCardUniqueIdentifier.On }, out response);

            Assert.Equal(ExecutionResult.Code.OK, result.GetErrorCode());
            Assert.Equal(Wire.Masked(card), response.MaskedPan);
            // The card BIN is the first six digits of the StandIn's card number.
            Assert.Equal(card.Substring(0, 6), response.AccountInformation.CardBin);
            Assert.Equal(StandIn.Terminal.Settings.CardExpiry, response.AccountInformation.ExpireDate);
            // Only the identifier's presence is checked, not its value.
            Assert.False(string.IsNullOrEmpty(response.CardUniqueIdentifier));
            // Reading card information adds no batch record.
            Assert.Empty(StandIn.Terminal.OpenBatch);
        }

        [Fact]
        public void NullRequestsAndDebitFleetWithFsaAreRefusedBeforeAnyExchange()
        {
            Terminal terminal = Connect();
            // With the StandIn disposed, an exchange could not succeed, so the codes below must
            // come before sending.
            StandIn.Dispose();
            DoDebitResponse debit;
            DoGiftResponse gift;
            GetCardInformationResponse card;

            // Credit's null request is tested with credit; here a payment without the fleet check
            // and the card read.
            Assert.Equal(ExecutionResult.Code.NullObjectRequest, terminal.Transaction.DoGift(null, out gift).GetErrorCode());
            Assert.Equal(ExecutionResult.Code.NullObjectRequest, terminal.Transaction.GetCardInformation(null, out card).GetErrorCode());
            // Both out replies are assigned even though the requests were refused.
            Assert.NotNull(gift);
            Assert.NotNull(card);

            DoDebitRequest both = new DoDebitRequest
            {
                TransactionType = TransactionType.SALE,
                AmountInformation = new AmountRequest { TransactionAmount = "100" },
                FleetCard = new FleetCardRequest { FleetProductData = new[] { new FleetData { ProductCode = "1", ProductAmount = "100" } } },
                FsaData = new FsaData { HealthCareAmount = "100" }
            };
            // Debit refuses fleet data together with FSA data, using the same code as credit.
            Assert.Equal(ExecutionResult.Code.FleetFSA_DataIsNotAcceptedTogether, terminal.Transaction.DoDebit(both, out debit).GetErrorCode());
        }
    }
}
