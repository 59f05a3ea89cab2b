/*
 * Exposes a COM-visible terminal that builds one Communication from the given setting and passes
 * it to its Transaction, Batch and Report objects, so those three, Cancel, GetReportStatus and
 * MultipleCommands all use that one channel. MultipleCommands packs each non-null request through
 * PackMultiCommand and sends them together. It then splits the reply list into a response code, a
 * message and one Base64 payload per command, which UnpackMultiCommand turns back into a typed
 * Response. Pack and unpack try the base class first and use their own exact-type dispatch only
 * when the base returns null. IsSame compares the stored setting with another one by connection
 * type and address fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using POSLinkAdmin;
using POSLinkCore;
using POSLinkCommon;

namespace POSLinkSemiIntegration
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("30E5F9C1-13A6-49C5-AC58-3CDAA92B2BDC")]
    public class Terminal : BaseTerminal
    {
        /// <summary>
        /// Static, so one lock is shared by every Terminal instance: GetReportStatus calls on
        /// different terminals wait for each other, not only calls on the same terminal.
        /// </summary>
        private static readonly object _lockHelper = new object();

        /// <summary>
        /// Created once in the constructor and handed to Transaction, Batch and Report, so the
        /// cancel flag that Cancel sets is on the object all three hold.
        /// </summary>
        private Communication _communication;
        private Report.Report _report;
        private Transaction.Transaction _transaction;
        private Batch.Batch _batch;
        /// <summary>
        /// Holds the constructor's protocalFlag (default 0), the same value given to the base class
        /// and to each of the three facades.
        /// </summary>
        internal int ProtocalFlag { get; set; }
        /// <summary>
        /// Returns the instance built in the constructor; the getter never creates a new one, so
        /// repeated reads give the same object.
        /// </summary>
        public Transaction.Transaction Transaction
        {
            get
            {
                return _transaction;
            }
        }
        public Batch.Batch Batch
        {
            get
            {
                return _batch;
            }
        }
        public Report.Report Report
        {
            get
            {
                return _report;
            }
        }
        /// <summary>
        /// The communication's cancel flag is raised before the base class cancels, so both layers
        /// are told; nothing here clears the flag again.
        /// </summary>
        public override void Cancel()
        {
            _communication.SetCancelFlag(true);
            base.Cancel();
        }
        /// <summary>
        /// When the base returns -1 the status comes from the shared communication instead; any
        /// other base value, such as 0, is returned unchanged. The whole check runs under the
        /// static lock.
        /// </summary>
        public override int GetReportStatus()
        {
            lock (_lockHelper)
            {
                int status = base.GetReportStatus();
                if (status == -1)
                {
                    return _communication.GetReportStatus();
                }
                return status;
            }
        }
        /// <param name="requests">各項操作</param>
        /// <param name="response">操作Response</param>
        /// <returns>執行結果</returns>
        public ExecutionResult MultipleCommands(Request[] requests, out MultipleCommandsResponse response)
        {
            // response is assigned first so the caller always gets a non-null object, even on the
            // RequestIsNull early return, where its fields keep their defaults.
            response = new MultipleCommandsResponse();
            List<byte[]> cmds = new List<byte[]>();
            // Grows in step with cmds, one entry per packed request, so both lists always have the
            // same length and order.
            List<Request> packedRequests = new List<Request>();
            // 若requests為null
            if (requests == null)
            {
                ExecutionResult requestNull = new ExecutionResult();
                requestNull.SetErrorCode(ExecutionResult.Code.RequestIsNull);
                return requestNull;
            }
            // Null entries are skipped without error: requests [A, null, B] gives two commands and
            // packedRequests [A, B]. An empty array is not rejected and still reaches
            // DoMultiCmdProcess with no commands.
            for (int i = 0; i < requests.Length; i++)
            {
                if (requests[i] != null)
                {
                    cmds.Add(PackMultiCommand(requests[i]));
                    packedRequests.Add(requests[i]);
                }
            }
            List<byte[]> results = null;
            InternalExecutionResult internalResult = _communication.DoMultiCmdProcess(cmds, out results);
            ExecutionResult executionResult = new ExecutionResult();
            // The error code comes only from the internal result; the reply list is still parsed
            // below whenever results is not null, whether or not that code is OK.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(internalResult));
            if (results != null)
            {
                // Entries 0 and 1 of the reply list are never read; entry 2 becomes ResponseCode
                // and entry 3 ResponseMessage, each decoded as ISO-8859-1 text. A shorter list
                // leaves those fields unset.
                if (results.Count > 2)
                {
                    response.ResponseCode = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(results[2]);
                }
                if (results.Count > 3)
                {
                    response.ResponseMessage = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(results[3]);
                }
                if (results.Count > 4)
                {
                    List<Response> fixResults = new List<Response>();
                    // Each entry from index 4 on is ISO-8859-1 text holding Base64. It is decoded
                    // to bytes, and packMethod is appended as one extra last byte: a 10-byte
                    // payload becomes 11 bytes with packMethod at index 10. Text that is not valid
                    // Base64 makes Convert.FromBase64String throw FormatException, which is not
                    // caught here.
                    for (int i = 4; i < results.Count; i++)
                    {
                        byte[] oneResult = Convert.FromBase64String(System.Text.Encoding.GetEncoding("iso-8859-1").GetString(results[i]));
                        byte packMethod = 0x46;
                        byte[] fixResult = new byte[oneResult.Length + 1];
                        Array.Copy(oneResult, 0, fixResult, 0, oneResult.Length);
                        fixResult[fixResult.Length - 1] = packMethod;
                        // Result i pairs with the (i - 4)th packed non-null request; more results
                        // than packed requests throws ArgumentOutOfRange.
                        fixResults.Add(UnpackMultiCommand(fixResult, packedRequests[i - 4]));
                    }
                    // Assigned only when there is at least one per-command entry; with four or
                    // fewer entries Responses stays as the new response object set it.
                    response.Responses = fixResults.ToArray();
                }
            }
            return executionResult;
        }
        /// <summary>
        /// Get-only, so it is fixed by the constructor; IsSame compares against this stored
        /// setting.
        /// </summary>
        internal POSLinkCore.CommunicationSetting.CommunicationSetting CommSetting { get; }

        /// <summary>
        /// The base is built from the same setting and flag first; then one Communication is
        /// created and passed to Transaction, Batch and Report.
        /// </summary>
        internal Terminal(POSLinkCore.CommunicationSetting.CommunicationSetting commSetting, int protocalFlag = 0) : base(commSetting, protocalFlag)
        {
            ProtocalFlag = protocalFlag;
            CommSetting = commSetting;
            _communication = new Communication(commSetting);
            _transaction = new Transaction.Transaction(_communication, protocalFlag);
            _batch = new Batch.Batch(_communication, protocalFlag);
            _report = new Report.Report(_communication, protocalFlag);
        }
        /// <summary>
        /// Static pass-through to BaseTerminal.ChangeLogSetting; it needs no Terminal instance.
        /// </summary>
        internal static void ChangeAdminLogSetting(LogSetting logSetting)
        {
            BaseTerminal.ChangeLogSetting(logSetting);
        }
        /// <summary>
        /// Returns false when either setting is null or their exact runtime types differ, so a
        /// derived setting never matches its base type. Tcp, Ssl, Http and Https settings match on
        /// Ip and Port only: equal Ip with Port 10009 against 10010 gives false, while equal Ip and
        /// Port give true even if other fields differ.
        /// </summary>
        internal bool IsSame(POSLinkCore.CommunicationSetting.CommunicationSetting commSetting)
        {
            if (commSetting == null || CommSetting == null)
            {
                return false;
            }
            if (CommSetting.GetType() != commSetting.GetType())
            {
                return false;
            }
            // By communication type
            if (commSetting.GetType() == typeof(POSLinkCore.CommunicationSetting.TcpSetting))
            {
                POSLinkCore.CommunicationSetting.TcpSetting myCommunication = commSetting as POSLinkCore.CommunicationSetting.TcpSetting;
                POSLinkCore.CommunicationSetting.TcpSetting tagCommunication = CommSetting as POSLinkCore.CommunicationSetting.TcpSetting;
                if (myCommunication.Ip == tagCommunication.Ip &&
                    myCommunication.Port == tagCommunication.Port)
                {
                    return true;
                }
            }
            else if (commSetting.GetType() == typeof(POSLinkCore.CommunicationSetting.SslSetting))
            {
                POSLinkCore.CommunicationSetting.SslSetting myCommunication = commSetting as POSLinkCore.CommunicationSetting.SslSetting;
                POSLinkCore.CommunicationSetting.SslSetting tagCommunication = CommSetting as POSLinkCore.CommunicationSetting.SslSetting;
                if (myCommunication.Ip == tagCommunication.Ip &&
                    myCommunication.Port == tagCommunication.Port)
                {
                    return true;
                }
            }
            else if (commSetting.GetType() == typeof(POSLinkCore.CommunicationSetting.HttpSetting))
            {
                POSLinkCore.CommunicationSetting.HttpSetting myCommunication = commSetting as POSLinkCore.CommunicationSetting.HttpSetting;
                POSLinkCore.CommunicationSetting.HttpSetting tagCommunication = CommSetting as POSLinkCore.CommunicationSetting.HttpSetting;
                if (myCommunication.Ip == tagCommunication.Ip &&
                myCommunication.Port == tagCommunication.Port)
                {
                    return true;
                }
            }
            else if (commSetting.GetType() == typeof(POSLinkCore.CommunicationSetting.HttpsSetting))
            {
                POSLinkCore.CommunicationSetting.HttpsSetting myCommunication = commSetting as POSLinkCore.CommunicationSetting.HttpsSetting;
                POSLinkCore.CommunicationSetting.HttpsSetting tagCommunication = CommSetting as POSLinkCore.CommunicationSetting.HttpsSetting;
                if (myCommunication.Ip == tagCommunication.Ip &&
                    myCommunication.Port == tagCommunication.Port)
                {
                    return true;
                }
            }
            else if (commSetting.GetType().BaseType == typeof(POSLinkCore.CommunicationSetting.CustomerCommunicationSetting))
            {
                POSLinkCore.CommunicationSetting.CustomerCommunicationSetting myCommunication = commSetting as POSLinkCore.CommunicationSetting.CustomerCommunicationSetting;
                POSLinkCore.CommunicationSetting.CustomerCommunicationSetting tagCommunication = CommSetting as POSLinkCore.CommunicationSetting.CustomerCommunicationSetting;
                return tagCommunication.IsSameCommunication(myCommunication);
            }
            else if (commSetting.GetType() == typeof(POSLinkCore.CommunicationSetting.AidlSetting))
            {
                POSLinkCore.CommunicationSetting.AidlSetting myCommunication = commSetting as POSLinkCore.CommunicationSetting.AidlSetting;
                POSLinkCore.CommunicationSetting.AidlSetting tagCommunication = CommSetting as POSLinkCore.CommunicationSetting.AidlSetting;
                if (myCommunication.PackageName == tagCommunication.PackageName)
                {
                    return true;
                }
            }
            // Reached for any unlisted setting type and for listed types whose compared fields
            // differ.
            return false;
        }
        /// <summary>
        /// Asks the base packer first and uses this dispatch only when the base returns null.
        /// Matching is by exact runtime type, so a subclass of a listed request, like any unlisted
        /// type, leaves the result null.
        /// </summary>
        protected sealed override byte[] PackMultiCommand(Request request)
        {
            byte[] bytePacking = base.PackMultiCommand(request);
            if (bytePacking == null)
            {
                if (request.GetType() == typeof(Batch.BatchClearRequest))
                {
                    Batch.BatchClearRequest curRequest = request as Batch.BatchClearRequest;
                    bytePacking = POSLinkCommon.Batch.BatchClearPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Batch.BatchCloseRequest))
                {
                    Batch.BatchCloseRequest curRequest = request as Batch.BatchCloseRequest;
                    bytePacking = POSLinkCommon.Batch.BatchClosePacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Batch.DeleteSafFileRequest))
                {
                    Batch.DeleteSafFileRequest curRequest = request as Batch.DeleteSafFileRequest;
                    bytePacking = POSLinkCommon.Batch.DeleteSafFilePacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Batch.DeleteTransactionRequest))
                {
                    Batch.DeleteTransactionRequest curRequest = request as Batch.DeleteTransactionRequest;
                    bytePacking = POSLinkCommon.Batch.DeleteTransactionPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Batch.ForceBatchCloseRequest))
                {
                    Batch.ForceBatchCloseRequest curRequest = request as Batch.ForceBatchCloseRequest;
                    bytePacking = POSLinkCommon.Batch.ForceBatchClosePacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Batch.SafUploadRequest))
                {
                    Batch.SafUploadRequest curRequest = request as Batch.SafUploadRequest;
                    bytePacking = POSLinkCommon.Batch.SafUploadPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Report.HistoryReportRequest))
                {
                    // The HistoryReport, HostReport and LocalFailedReport packers take no
                    // arguments, so nothing from those request objects goes into the bytes.
                    bytePacking = POSLinkCommon.Report.HistoryReportPacker.Pack();
                }
                else if (request.GetType() == typeof(Report.HostDetailReportRequest))
                {
                    Report.HostDetailReportRequest curRequest = request as Report.HostDetailReportRequest;
                    bytePacking = POSLinkCommon.Report.HostDetailReportPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Report.HostReportRequest))
                {
                    bytePacking = POSLinkCommon.Report.HostReportPacker.Pack();
                }
                else if (request.GetType() == typeof(Report.LocalDetailReportRequest))
                {
                    Report.LocalDetailReportRequest curRequest = request as Report.LocalDetailReportRequest;
                    bytePacking = POSLinkCommon.Report.LocalDetailReportPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Report.LocalFailedReportRequest))
                {
                    bytePacking = POSLinkCommon.Report.LocalFailedReportPacker.Pack();
                }
                else if (request.GetType() == typeof(Report.LocalTotalReportRequest))
                {
                    Report.LocalTotalReportRequest curRequest = request as Report.LocalTotalReportRequest;
                    bytePacking = POSLinkCommon.Report.LocalTotalReportPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Report.SafSummaryReportRequest))
                {
                    Report.SafSummaryReportRequest curRequest = request as Report.SafSummaryReportRequest;
                    bytePacking = POSLinkCommon.Report.SafSummaryReportPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Transaction.DoCashRequest))
                {
                    Transaction.DoCashRequest curRequest = request as Transaction.DoCashRequest;
                    bytePacking = POSLinkCommon.Transaction.DoCashPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Transaction.DoCreditRequest))
                {
                    Transaction.DoCreditRequest curRequest = request as Transaction.DoCreditRequest;
                    bytePacking = POSLinkCommon.Transaction.DoCreditPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Transaction.DoDebitRequest))
                {
                    Transaction.DoDebitRequest curRequest = request as Transaction.DoDebitRequest;
                    bytePacking = POSLinkCommon.Transaction.DoDebitPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Transaction.DoEbtRequest))
                {
                    Transaction.DoEbtRequest curRequest = request as Transaction.DoEbtRequest;
                    bytePacking = POSLinkCommon.Transaction.DoEbtPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Transaction.DoGiftRequest))
                {
                    Transaction.DoGiftRequest curRequest = request as Transaction.DoGiftRequest;
                    bytePacking = POSLinkCommon.Transaction.DoGiftPacker.Pack(curRequest);
                }
                else if (request.GetType() == typeof(Transaction.DoLoyaltyRequest))
                {
                    Transaction.DoLoyaltyRequest curRequest = request as Transaction.DoLoyaltyRequest;
                    bytePacking = POSLinkCommon.Transaction.DoLoyaltyPacker.Pack(curRequest);
                }
            }
            return bytePacking;
        }
        /// <summary>
        /// Mirrors PackMultiCommand: the base unpacker is tried first, and the request's exact
        /// runtime type picks the fallback unpacker. Returns null when neither the base nor any
        /// branch applies.
        /// </summary>
        protected sealed override Response UnpackMultiCommand(byte[] byteResponse, Request request)
        {
            Response response = base.UnpackMultiCommand(byteResponse, request);
            if (response == null)
            {
                if (request.GetType() == typeof(Batch.BatchClearRequest))
                {
                    return POSLinkCommon.Batch.BatchClearUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Batch.BatchCloseRequest))
                {
                    return POSLinkCommon.Batch.BatchCloseUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Batch.DeleteSafFileRequest))
                {
                    return POSLinkCommon.Batch.DeleteSafFileUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Batch.DeleteTransactionRequest))
                {
                    return POSLinkCommon.Batch.DeleteTransactionUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Batch.ForceBatchCloseRequest))
                {
                    return POSLinkCommon.Batch.ForceBatchCloseUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Batch.SafUploadRequest))
                {
                    return POSLinkCommon.Batch.SafUploadUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Report.HistoryReportRequest))
                {
                    return POSLinkCommon.Report.HistoryReportUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Report.HostDetailReportRequest))
                {
                    return POSLinkCommon.Report.HostDetailReportUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Report.HostReportRequest))
                {
                    return POSLinkCommon.Report.HostReportUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Report.LocalDetailReportRequest))
                {
                    return POSLinkCommon.Report.LocalDetailReportUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Report.LocalFailedReportRequest))
                {
                    return POSLinkCommon.Report.LocalFailedReportUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Report.LocalTotalReportRequest))
                {
                    // The only fallback whose unpacker needs data from the request: its EdcType is
                    // passed along with the bytes.
                    Report.LocalTotalReportRequest curRequest = request as Report.LocalTotalReportRequest;
                    return POSLinkCommon.Report.LocalTotalReportUnpacker.Unpack(byteResponse, curRequest.EdcType);
                }
                else if (request.GetType() == typeof(Report.SafSummaryReportRequest))
                {
                    return POSLinkCommon.Report.SafSummaryReportUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Transaction.DoCashRequest))
                {
                    return POSLinkCommon.Transaction.DoCashUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Transaction.DoCreditRequest))
                {
                    return POSLinkCommon.Transaction.DoCreditUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Transaction.DoDebitRequest))
                {
                    return POSLinkCommon.Transaction.DoDebitUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Transaction.DoEbtRequest))
                {
                    return POSLinkCommon.Transaction.DoEbtUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Transaction.DoGiftRequest))
                {
                    return POSLinkCommon.Transaction.DoGiftUnpacker.Unpack(byteResponse);
                }
                else if (request.GetType() == typeof(Transaction.DoLoyaltyRequest))
                {
                    return POSLinkCommon.Transaction.DoLoyaltyUnpacker.Unpack(byteResponse);
                }
            }
            return response;
        }
    }
}
