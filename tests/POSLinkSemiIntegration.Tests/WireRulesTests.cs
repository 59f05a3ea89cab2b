/*
 * Calls the POSLinkCommon packers and unpackers, the request enum properties and the result
 * mapping directly. The class does not derive from StandInTerminalTests, so nothing here opens a
 * socket or starts a StandIn.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Batch;
using POSLinkSemiIntegration.Transaction;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    /// <summary>
    /// The rules that every job rests on: the frame and its check byte, reading a short reply, the
    /// enum wire text, and the mapping of exchange results to public codes.
    /// </summary>
    public class WireRulesTests
    {
        [Fact]
        public void PackerFrameEndsWithCheckByteOverEverythingAfterStx()
        {
            // Packing builds the frame without sending it.
            byte[] frame = POSLinkCommon.Batch.BatchClosePacker.Pack(new BatchCloseRequest { TimeStamp = "20261214" });

            // Every byte except the last is plain text: STX, then fields separated by FS (0x1C),
            // including an empty field after the timestamp, and finally ETX (0x03).
            Assert.Equal("\u0002B00\u001C1.65\u001C20261214\u001C\u0003", Encoding.ASCII.GetString(frame, 0, frame.Length - 1));
            byte lrc = 0;
            // The check byte is the XOR of every byte from just after STX through ETX inclusive;
            // bytes 0x41 and 0x42 alone would give 0x03.
            for (int i = 1; i < frame.Length - 1; i++)
            {
                lrc ^= frame[i];
            }
            Assert.Equal(lrc, frame[frame.Length - 1]);
        }

        [Fact]
        public void UnpackerReadsShortReplyWithEmptyFieldsAndRejectsTruncatedOne()
        {
            // A frame holding a single field and no trailing check byte gives null rather than a
            // partial reply.
            Assert.Null(POSLinkCommon.Transaction.DoCreditUnpacker.Unpack(Encoding.ASCII.GetBytes("\u00020\u0003")));

            // A reply that stops after the response code and message still unpacks; every later
            // field is simply absent.
            DoCreditResponse response = POSLinkCommon.Transaction.DoCreditUnpacker.Unpack(Common.AddStxAndLrc("\u00020\u001CT01\u001C1.65\u001C100001\u001CABORTED\u0003"));

            Assert.Equal("100001", response.ResponseCode);
            Assert.Equal("ABORTED", response.ResponseMessage);
            // A transaction type not present in the reply, or unreadable, comes back as UNDEFINED.
            Assert.Equal(TransactionType.UNDEFINED, response.TransactionType);
            // Missing amount fields are null or empty, not an error.
            Assert.True(string.IsNullOrEmpty(response.AmountInformation.ApprovedAmount));
        }

        [Fact]
        public void EnumWireTextRoundTripsThroughRequestAndUnsetIsLeftOut()
        {
            DoCreditRequest request = new DoCreditRequest { TransactionType = TransactionType.RETURN };
            // The lowercase property holds the enum's number as text; the PascalCase property
            // parses that text back into the enum.
            Assert.Equal(((int)TransactionType.RETURN).ToString(), request.transactionType);
            Assert.Equal(TransactionType.RETURN, request.TransactionType);

            request.TransactionType = TransactionType.UNDEFINED;
            // UNDEFINED is stored as null, so the field is left out of the frame.
            Assert.Null(request.transactionType);

            request.transactionType = "99";
            // Text that names no known value reads back as UNDEFINED instead of throwing.
            Assert.Equal(TransactionType.UNDEFINED, request.TransactionType);
        }

        [Fact]
        public void ExchangeResultsMapToPublicCodesAndSuccessSpellingsAgree()
        {
            InternalExecutionResult result = new InternalExecutionResult();
            result.SetErrorCode(InternalExecutionResult.Code.Ok);
            ExecutionResult.Code code = ExecutionResultTools.ParseToAdminExecutionCode(result);
            // OK, Success and POSLINK_SUCCESS are spellings of one value, so any of them can be
            // compared against.
            Assert.True(code == ExecutionResult.Code.OK && code == ExecutionResult.Code.Success && code == ExecutionResult.Code.POSLINK_SUCCESS);

            result.SetErrorCode(InternalExecutionResult.Code.LrcError);
            Assert.Equal(ExecutionResult.Code.LrcError, ExecutionResultTools.ParseToAdminExecutionCode(result));

            // An arbitrary raw value cast to the internal code maps to UnknownError.
            result.SetErrorCode((InternalExecutionResult.Code)42);
            Assert.Equal(ExecutionResult.Code.UnknownError, ExecutionResultTools.ParseToAdminExecutionCode(result));
            // The two null-request names are one value, so the report tests' INPUT_BAD_ARGUMENT
            // and the payment tests' NullObjectRequest are the same code.
            Assert.Equal(ExecutionResult.Code.NullObjectRequest, ExecutionResult.Code.INPUT_BAD_ARGUMENT);
        }
    }
}
