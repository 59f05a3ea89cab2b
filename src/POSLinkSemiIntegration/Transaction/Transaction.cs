/*
 * Runs payment and inquiry transactions against a terminal over a shared Communication object.
 * Every public method follows the same path. A null request returns NullObjectRequest. If the
 * protocol flag is SOCKET, the request goes out as JSON through Tool.DoJson, which is given the
 * response's UnPackJson. Otherwise the request is packed into a frame, sent with DoProcess, and
 * the internal result is mapped to an admin code. Only on OK is the first response frame unpacked.
 * DoCredit and DoDebit also pack the frame first and refuse requests that carry both fleet and FSA
 * pass-through data, whichever protocol is in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using POSLinkCommon;
using POSLinkCommon.Transaction;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// SemiIntegration Transaction interface provide and all supported transaction type.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1233EC4E-CDD1-4FBB-930A-BED619B7B95F")]
    public class Transaction
    {
        /// <summary>
        /// This is set once by the internal constructor and used by every transaction method for
        /// both the JSON and the framed path.
        /// </summary>
        private readonly POSLinkCommon.Communication _communication;

        /// <summary>
        /// Compared against Common.ProtocalFlag.SOCKET. Any other value, including the constructor
        /// default of 0, sends the framed request.
        /// </summary>
        private readonly int _protocalFlag;

        /// <summary>
        /// protocalFlag chooses the protocol: SOCKET sends each request as JSON, SEMI as a frame.
        /// </summary>
        internal Transaction(POSLinkCommon.Communication communication, int protocalFlag = 0)
        {
            _communication = communication;
            _protocalFlag = protocalFlag;
        }

        /// <summary>
        ///  To process credit payment.
        /// </summary>
        /// <param name="request">credit parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">credit return infomation.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoCredit(DoCreditRequest request, out DoCreditResponse response)
        {
            // The out parameter is set before any check, so callers get an empty response object
            // rather than null on every error return.
            response = new DoCreditResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            List<byte[]> requestBytes = new List<byte[]>();
            // The frame is built even when JSON will be sent, because the fleet/FSA check below
            // searches the frame's text.
            byte[] requestByte = DoCreditPacker.Pack(request);
            // The frame is decoded as UTF-8 here only so it can be searched as a string.
            string packData = System.Text.Encoding.UTF8.GetString(requestByte);
            // A rejection needs both markers. A request with fleet data alone contains
            // "PASSTHRUDATA=FLEET:" but not the FSA marker, so it passes.
            if (packData.Contains("PASSTHRUDATA=FLEET:") && packData.Contains("PASSTHRUDATA=FSA:"))
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.FleetFSA_DataIsNotAcceptedTogether);
                // The conflict is logged as an error as well as returned as
                // FleetFSA_DataIsNotAcceptedTogether.
                POSLinkCommon.Common.Log.WriteLog(POSLinkCommon.Log.LogTypeEnum.ERROR,
                "FleetData and FsaData cannot be set at the same time.", POSLinkCommon.Log.ConvertMessageTypeEnum.Empty, false);
                return executionResult;
            }
            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // The UnPackJson delegate is bound to the response created above, so any JSON it
                // decodes lands in that same object. DoJson's result is returned as it stands.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }
            requestBytes.Add(requestByte);
            // DoProcess assigns this through its out parameter, so the null start value is
            // replaced.
            List<byte[]> responseBytes = null;

            // DoProcess takes a list of frames. Here the list holds exactly one.
            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            // The internal transport result is translated into the public admin code. That code
            // alone decides whether unpacking happens.
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // Only the first response frame is read. It replaces the empty response with a new
                // object, and on any non-OK code the empty one is kept.
                response = DoCreditUnpacker.Unpack(responseBytes[0]);
            }

            return adminExecutionResult;
        }

        /// <summary>
        ///  To process debit payment.
        /// </summary>
        /// <param name="request">debit parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">Debit return infomation.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoDebit(DoDebitRequest request, out DoDebitResponse response)
        {
            response = new DoDebitResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            List<byte[]> requestBytes = new List<byte[]>();
            // As in DoCredit, the frame is built before the protocol choice because the fleet/FSA
            // check needs its text.
            byte[] requestByte = DoDebitPacker.Pack(request);
            string packData = System.Text.Encoding.UTF8.GetString(requestByte);
            if (packData.Contains("PASSTHRUDATA=FLEET:") && packData.Contains("PASSTHRUDATA=FSA:"))
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.FleetFSA_DataIsNotAcceptedTogether);
                POSLinkCommon.Common.Log.WriteLog(POSLinkCommon.Log.LogTypeEnum.ERROR,
                "FleetData and FsaData cannot be set at the same time.", POSLinkCommon.Log.ConvertMessageTypeEnum.Empty, false);
                return executionResult;
            }
            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }
            requestBytes.Add(requestByte);
            List<byte[]> responseBytes = new List<byte[]>();

            // The response list built above is overwritten by DoProcess's out parameter.
            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // This runs only on OK and reads only the first frame. Otherwise the caller keeps
                // the empty DoDebitResponse.
                response = DoDebitUnpacker.Unpack(responseBytes[0]);
                
            }

            return adminExecutionResult;
        }

        /// <summary>
        ///  To process ebt payment.
        /// </summary>
        /// <param name="request">ebt parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">Ebt return infomation.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoEbt(DoEbtRequest request, out DoEbtResponse response)
        {
            response = new DoEbtResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> requestBytes = new List<byte[]>();
            // A single packed EBT frame makes up the whole request list.
            requestBytes.Add(DoEbtPacker.Pack(request));
            List<byte[]> responseBytes = new List<byte[]>();

            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // The unpacked object replaces the one created at the start of the method. Any
                // code other than OK leaves that empty object in place.
                response = DoEbtUnpacker.Unpack(responseBytes[0]);
                
            }

            return adminExecutionResult;
        }

        /// <summary>
        ///  To process gift card payment.
        /// </summary>
        /// <param name="request">gift card parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">DoGift return infomation.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoGift(DoGiftRequest request, out DoGiftResponse response)
        {
            response = new DoGiftResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> requestBytes = new List<byte[]>();
            requestBytes.Add(DoGiftPacker.Pack(request));
            List<byte[]> responseBytes = new List<byte[]>();

            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // The first response frame is decoded only when the mapped code is OK.
                response = DoGiftUnpacker.Unpack(responseBytes[0]);
                
            }

            return adminExecutionResult;
        }

        /// <summary>
        ///  To process loyalty card payment.
        /// </summary>
        /// <param name="request">loyalty card parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">DoLoyalty return infomation.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoLoyalty(DoLoyaltyRequest request, out DoLoyaltyResponse response)
        {
            response = new DoLoyaltyResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // The JSON reply is decoded into the DoLoyaltyResponse created at the start,
                // through its UnPackJson.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> requestBytes = new List<byte[]>();
            requestBytes.Add(DoLoyaltyPacker.Pack(request));
            List<byte[]> responseBytes = new List<byte[]>();

            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // Here a new loyalty response replaces the placeholder, which only happens when
                // the exchange mapped to OK.
                response = DoLoyaltyUnpacker.Unpack(responseBytes[0]);
              
            }

            return adminExecutionResult;
        }

        /// <summary>
        ///  To process hardware terminal should payment.
        /// </summary>
        /// <param name="request">cash parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">DoCash return infomation.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoCash(DoCashRequest request, out DoCashResponse response)
        {
            response = new DoCashResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // On the JSON path the cash request is never packed as a frame.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> requestBytes = new List<byte[]>();
            requestBytes.Add(DoCashPacker.Pack(request));
            List<byte[]> responseBytes = new List<byte[]>();

            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // The unpacker result overwrites the empty DoCashResponse, and only the first
                // frame is used.
                response = DoCashUnpacker.Unpack(responseBytes[0]);
            }

            return adminExecutionResult;
        }

        /// <summary>
        /// To process qr payment transaction.
        /// </summary>
        /// <param name="request">qr payment request parameters (Empty parameter is <c>not</c> available.)</param>
        /// <param name="response">qrPayment execution results.</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult DoQrPayment(DoQrPaymentRequest request, out DoQrPaymentResponse response)
        {
            response = new DoQrPaymentResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // DoQrPaymentResponse.UnPackJson catches its own exceptions and returns false. How
                // that false is reported is decided inside Tool.DoJson.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> requestBytes = new List<byte[]>();
            requestBytes.Add(DoQrPaymentPacker.Pack(request));
            List<byte[]> responseBytes = new List<byte[]>();

            // This is the same single-frame exchange as the other framed paths, with the outcome
            // mapped to an admin code below.
            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // The framed path builds a new response object through the unpacker, while the
                // JSON path fills the existing one in place.
                response = DoQrPaymentUnpacker.Unpack(responseBytes[0]);

            }

            return adminExecutionResult;
        }

        /// <summary>
        /// To process card information inquiry.
        /// </summary>
        /// <param name="request">request for card information</param>
        /// <param name="response">card information response</param>
        /// <returns>execute result</returns>
        public POSLinkAdmin.ExecutionResult GetCardInformation(GetCardInformationRequest request, out GetCardInformationResponse response)
        {
            response = new GetCardInformationResponse();

            if (request == null)
            {
                POSLinkAdmin.ExecutionResult executionResult = new POSLinkAdmin.ExecutionResult();
                executionResult.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.NullObjectRequest);

                return executionResult;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // The card inquiry reply goes through GetCardInformationResponse.UnPackJson, which
                // copies decoded values onto the response created above.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> requestBytes = new List<byte[]>();
            requestBytes.Add(GetCardInformationPacker.Pack(request));
            List<byte[]> responseBytes = new List<byte[]>();

            // On the framed path the inquiry is one packed frame sent through the shared
            // communication object.
            InternalExecutionResult internalExecutionResult = _communication.DoProcess(requestBytes, out responseBytes);

            POSLinkAdmin.ExecutionResult adminExecutionResult = new POSLinkAdmin.ExecutionResult();
            adminExecutionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalExecutionResult));

            if (adminExecutionResult.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK)
            {
                // Only the first frame is unpacked, and only on OK. Any other code returns with
                // the empty GetCardInformationResponse.
                response = GetCardInformationUnpacker.Unpack(responseBytes[0]);

            }

            return adminExecutionResult;
        }
    }
}
