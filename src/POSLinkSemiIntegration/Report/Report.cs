/*
 * Runs the terminal's report commands and converts each reply into a typed response object. Every
 * Report method sends through the one shared Communication. When the protocol flag is SOCKET, the
 * request's PackJson frame goes to Tool.DoJson, and the response's UnPackJson method receives the
 * reply. Otherwise a POSLinkCommon.Report packer builds a single frame, DoProcess exchanges it,
 * and the first received frame is unpacked, but only on success. The request classes store each
 * field once as a string: a public, typed property converts values in and out, while an internal
 * DataMember property hands empty values out as null so they are left out of the JSON body.
 */
using POSLinkAdmin;
using POSLinkCommon;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// Provide operation of reports.
    /// </summary>
    [ComVisible(true)]
    [Guid("77CFD8ED-A94E-4C6E-AB5B-3552C44F638F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Report
    {
        /// <summary>
        /// Channel used by every report method. It is stored once by the constructor and never
        /// replaced.
        /// </summary>
        private Communication _communication;
        /// <summary>
        /// Every method compares this value with Common.ProtocalFlag.SOCKET. Any other value,
        /// including the default 0, takes the packer and DoProcess path.
        /// </summary>
        private int _protocalFlag = 0;

        /// <summary>
        /// The protocol flag defaults to 0, SEMI; SOCKET sends each report request as JSON.
        /// </summary>
        internal Report(Communication communication, int protocalFlag = 0)
        {
            // Stored exactly as given; no method in this class checks it for null before calling
            // DoJson or DoProcess.
            _communication = communication;
            _protocalFlag = protocalFlag;
        }

        /// <summary>
        /// Print local total report.
        /// </summary>
        /// <param name="request">Report request.</param>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS]. 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult LocalTotalReport(LocalTotalReportRequest request, out LocalTotalReportResponse response)
        {
            // An out parameter must be assigned on every return path, so the caller always
            // receives at least an empty response, even for a bad argument or a failed exchange.
            response = new LocalTotalReportResponse();
            // The null check comes before the protocol branch, so a null request returns
            // INPUT_BAD_ARGUMENT on both protocols without touching the communication.
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.INPUT_BAD_ARGUMENT);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // Returns DoJson's result directly. The UnPackJson method group is bound to the
                // response object created above, so that same instance is the one DoJson fills.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            // The packer yields one frame, but DoProcess takes a list of frames, so the frame is
            // wrapped in a single-element list.
            List<byte[]> sendData = new List<byte[]>();
            sendData.Add(POSLinkCommon.Report.LocalTotalReportPacker.Pack(request));

            List<byte[]> recvData = new List<byte[]>();

            // DoProcess supplies recvData through its out parameter, so the empty list created
            // just above is replaced by whatever the exchange returns.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal communication result onto the public ExecutionResult codes that
            // callers test against.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));

            // The reply is unpacked only when the code is POSLINK_SUCCESS; on any other code the
            // caller keeps the empty response from the start of the method.
            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // Only the first received frame is read. The request's EdcType is passed along, so
                // the unpacker can use the caller's choice when decoding.
                response = POSLinkCommon.Report.LocalTotalReportUnpacker.Unpack(recvData[0], request.EdcType);

                // Turns a successful exchange into SIGNATURE_ERROR when neither side names an EDC
                // type. For example, a request whose EdcType was never set, answered by a reply
                // that unpacks to UNDEFINED, gives SIGNATURE_ERROR while the unpacked response is
                // still returned. Of the methods shown, only LocalTotalReport makes this check.
                if (response.EdcType == POSLinkAdmin.Const.EdcType.UNDEFINED && request.EdcType == POSLinkAdmin.Const.EdcType.UNDEFINED)
                {
                    executionResult.SetErrorCode(ExecutionResult.Code.SIGNATURE_ERROR);
                }
            }

            return executionResult;
        }


        /// <summary>
        /// Print detail report.
        /// </summary>
        /// <param name="request">Report request.</param>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS], 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult LocalDetailReport(LocalDetailReportRequest request, out LocalDetailReportResponse response)
        {
            // Same flow as LocalTotalReport: the response is created first so the out parameter is
            // set on every path.
            response = new LocalDetailReportResponse();
            // A null request is rejected before either protocol path is chosen.
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.INPUT_BAD_ARGUMENT);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // JSON path; DoJson fills this response through its UnPackJson callback.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // Builds the single binary frame from the request's filters.
            sendData.Add(POSLinkCommon.Report.LocalDetailReportPacker.Pack(request));

            List<byte[]> recvData = new List<byte[]>();

            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));

            // Unpacks only on success, otherwise the empty response stays in place.
            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // Unlike the local total report, the unpacker gets only the frame, and no EDC-type
                // check follows.
                response = POSLinkCommon.Report.LocalDetailReportUnpacker.Unpack(recvData[0]);
            }

            return executionResult;
        }


        /// <summary>
        /// Print failed report.
        /// </summary>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS], 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult LocalFailedReport(out LocalFailedReportResponse response)
        {
            // Takes no request object, so there is no null check; the response is still assigned
            // first for the out parameter.
            response = new LocalFailedReportResponse();

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // A fresh LocalFailedReportRequest exists only to build the JSON frame, and that
                // request always packs with a null body.
                return Tool.DoJson(_communication, new LocalFailedReportRequest().PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // The binary packer takes no arguments; this command sends the same frame on every
            // call.
            sendData.Add(POSLinkCommon.Report.LocalFailedReportPacker.Pack());

            List<byte[]> recvData = new List<byte[]>();

            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));

            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // On success, only the first received frame is decoded.
                response = POSLinkCommon.Report.LocalFailedReportUnpacker.Unpack(recvData[0]);
            }

            return executionResult;
        }


        /// <summary>
        /// Print host report
        /// </summary>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS], 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult HostReport(out HostReportResponse response)
        {
            // No request parameter; the response is assigned up front for every return path.
            response = new HostReportResponse();

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // The JSON frame comes from a new HostReportRequest, whose body is always null.
                return Tool.DoJson(_communication, new HostReportRequest().PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // Argument-free packer, so the binary request is the same on every call.
            sendData.Add(POSLinkCommon.Report.HostReportPacker.Pack());

            List<byte[]> recvData = new List<byte[]>();

            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));

            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // On success, only the first received frame is decoded.
                response = POSLinkCommon.Report.HostReportUnpacker.Unpack(recvData[0]);
            }

            return executionResult;
        }


        /// <summary>
        /// Print history transactions from ECR level
        /// </summary>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS], 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult HistoryReport(out HistoryReportResponse response)
        {
            // No request parameter; the response is assigned up front for every return path.
            response = new HistoryReportResponse();

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // The JSON frame comes from a new HistoryReportRequest, whose body is always null.
                return Tool.DoJson(_communication, new HistoryReportRequest().PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // Argument-free packer, so the binary request is the same on every call.
            sendData.Add(POSLinkCommon.Report.HistoryReportPacker.Pack());

            List<byte[]> recvData = new List<byte[]>();

            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));

            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // On success, only the first received frame is decoded.
                response = POSLinkCommon.Report.HistoryReportUnpacker.Unpack(recvData[0]);
            }

            return executionResult;
        }


        /// <summary>
        /// Print saf summary report.
        /// </summary>
        /// <param name="request">Report request.</param>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS], 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult SafSummaryReport(SafSummaryReportRequest request, out SafSummaryReportResponse response)
        {
            // The response is assigned before validation so the out parameter is always set.
            response = new SafSummaryReportResponse();
            // A null request returns INPUT_BAD_ARGUMENT before either protocol path is chosen.
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.INPUT_BAD_ARGUMENT);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // JSON path; the body holds the SAF indicator only when one was set.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // The binary packer reads the indicator from the request.
            sendData.Add(POSLinkCommon.Report.SafSummaryReportPacker.Pack(request));

            List<byte[]> recvData = new List<byte[]>();

            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));
            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // Decodes the first frame only when the mapped code is POSLINK_SUCCESS.
                response = POSLinkCommon.Report.SafSummaryReportUnpacker.Unpack(recvData[0]);
            }

            return executionResult;
        }


        /// <summary>
        /// Print host detail report.
        /// </summary>
        /// <param name="request">Report request.</param>
        /// <param name="response">Report response.</param>
        /// <returns>If you pass correct inputs, you should get Execution Result Code as [Code.POSLINK_SUCCESS] 
        /// Report data can be obtained in output parameter.</returns>
        public ExecutionResult HostDetailReport(HostDetailReportRequest request, out HostDetailReportResponse response)
        {
            // The response is assigned before validation so the out parameter is always set.
            response = new HostDetailReportResponse();
            // A null request returns INPUT_BAD_ARGUMENT before either protocol path is chosen.
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.INPUT_BAD_ARGUMENT);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // JSON path; the body carries whichever of the six filters are set.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // The binary packer reads the filters from the request.
            sendData.Add(POSLinkCommon.Report.HostDetailReportPacker.Pack(request));

            List<byte[]> recvData = new List<byte[]>();

            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);

            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));
            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // Decodes the first frame only when the mapped code is POSLINK_SUCCESS.
                response = POSLinkCommon.Report.HostDetailReportUnpacker.Unpack(recvData[0]);
            }

            return executionResult;
        }

        /// <summary>
        /// Fetches the batch history list with no caller input. It follows the same two-path flow
        /// as HostReport: JSON through DoJson, or a fixed binary frame through DoProcess, with the
        /// first reply frame decoded only on success.
        /// </summary>
        public ExecutionResult GetBatchHistoryList(out GetBatchHistoryListResponse response)
        {
            response = new GetBatchHistoryListResponse();
            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // The JSON frame comes from a new GetBatchHistoryListRequest, whose body is always
                // null.
                return Tool.DoJson(_communication, new GetBatchHistoryListRequest().PackJson(), response.UnPackJson);
            }

            List<byte[]> sendData = new List<byte[]>();
            // Argument-free packer; the binary request never varies.
            sendData.Add(POSLinkCommon.Report.GetBatchHistoryListPacker.Pack());
            
            List<byte[]> recvData = new List<byte[]>();
            
            // Synchronous exchange; recvData is replaced by the frames received.
            InternalExecutionResult ieResult = _communication.DoProcess(sendData, out recvData);
            ExecutionResult executionResult = new ExecutionResult();
            // Maps the internal result onto the public code set.
            executionResult.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(ieResult));
            
            if (executionResult.GetErrorCode() == ExecutionResult.Code.POSLINK_SUCCESS)
            {
                // On success, only the first received frame is decoded.
                response = POSLinkCommon.Report.GetBatchHistoryListUnpacker.Unpack(recvData[0]);
            }
            
            return executionResult;
        }
    }

    /// <summary>
    /// Has no data members, so its JSON frame carries only the command name and a null body.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("33F079F2-CAA3-4203-A62A-0765C8484475")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetBatchHistoryListRequest : Request
    {
        public GetBatchHistoryListRequest()
        {
        }

        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            // Passes null rather than this, so PackFrame has no object to serialize.
            return tool.PackFrame(null, "GetBatchHistoryList");
        }
    }

    /// <summary>
    /// Has no data members; it exists to give HistoryReport a JSON frame.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("400CF64B-FAD2-4CC4-8A13-DEEED7CB2291")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HistoryReportRequest : Request
    {
        public HistoryReportRequest()
        {
        }

        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            // Passes null as the body, so the frame has only the command name.
            return tool.PackFrame(null, "HistoryReport");
        }
    }

    /// <summary>
    /// Holds six optional filters for the host detail report. Every filter is kept as one string
    /// and exposed through two properties that share it.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("53BE52AD-1288-4419-8E3C-F9EDE5D64D06")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostDetailReportRequest : Request
    {
        public HostDetailReportRequest()
        {
        }

        /// <summary>
        /// Backing string shared by the typed EdcType property and the internal edcType property,
        /// so a value set through either one is seen by both.
        /// </summary>
        private string _edcType;
        /// <summary>
        /// Converts between the enum and its stored string on every read and write; the enum is
        /// never stored.
        /// </summary>
        public POSLinkAdmin.Const.EdcType EdcType
        {
            get
            {
                return Common.ParseStringToEdcType(this._edcType);
            }
            set
            {
                this._edcType = Common.ParseEdcTypeToString(value);
            }
        }
        /// <summary>
        /// EmitDefaultValue = false drops the member when it is null, and Order fixes its position
        /// in the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string edcType
        {
            get
            {
                // An empty string is returned as null, so an empty value is omitted from the JSON
                // instead of being sent as an empty field.
                if (string.IsNullOrEmpty(this._edcType))
                {
                    return null;
                }
                return this._edcType;
            }
            set
            {
                // Stores the raw string without going through the enum conversion.
                this._edcType = value;
            }
        }
        private string _transactionType;
        /// <summary>
        /// Converts to and from the same backing string as the internal transactionType property.
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            get
            {
                return Common.ParseStringToTransactionType(this._transactionType);
            }
            set
            {
                this._transactionType = Common.ParseTransactionTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized second; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string transactionType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._transactionType))
                {
                    return null;
                }
                return this._transactionType;
            }
            set
            {
                this._transactionType = value;
            }
        }
        private string _cardType;
        /// <summary>
        /// The card type is stored as a string and converted on every access.
        /// </summary>
        public POSLinkSemiIntegration.Const.CardType CardType
        {
            get
            {
                return Common.ParseStringToCardType(this._cardType);
            }
            set
            {
                this._cardType = Common.ParseCardTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized third; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string cardType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._cardType))
                {
                    return null;
                }
                return this._cardType;
            }
            set
            {
                this._cardType = value;
            }
        }
        private string _authorizationCode;
        /// <summary>
        /// A plain pass-through: unlike the internal property, it returns an empty string
        /// unchanged.
        /// </summary>
        public string AuthorizationCode
        {
            get
            {
                return this._authorizationCode;
            }
            set
            {
                this._authorizationCode = value;
            }
        }
        /// <summary>
        /// Serialized fourth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string authorizationCode
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._authorizationCode))
                {
                    return null;
                }
                return this._authorizationCode;
            }
            set
            {
                this._authorizationCode = value;
            }
        }
        private string _ecrTransactionId;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string EcrTransactionId
        {
            get
            {
                return this._ecrTransactionId;
            }
            set
            {
                this._ecrTransactionId = value;
            }
        }
        /// <summary>
        /// Serialized fifth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string ecrTransactionId
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._ecrTransactionId))
                {
                    return null;
                }
                return this._ecrTransactionId;
            }
            set
            {
                this._ecrTransactionId = value;
            }
        }
        private string _hostReferenceNumber;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string HostReferenceNumber
        {
            get
            {
                return this._hostReferenceNumber;
            }
            set
            {
                this._hostReferenceNumber = value;
            }
        }
        /// <summary>
        /// Serialized sixth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string hostReferenceNumber
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._hostReferenceNumber))
                {
                    return null;
                }
                return this._hostReferenceNumber;
            }
            set
            {
                this._hostReferenceNumber = value;
            }
        }

        /// <summary>
        /// Every branch packs the same command; the checks only decide whether this request goes in
        /// as the body. For example, with only hostReferenceNumber set, the first five checks fail
        /// and the sixth packs this. With nothing set, the body is null. A new member must be added
        /// to the checks, or a request with only that member set packs a null body.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            if (edcType != null) return tool.PackFrame(this, "HostDetailReport");
            if (transactionType != null) return tool.PackFrame(this, "HostDetailReport");
            if (cardType != null) return tool.PackFrame(this, "HostDetailReport");
            if (authorizationCode != null) return tool.PackFrame(this, "HostDetailReport");
            if (ecrTransactionId != null) return tool.PackFrame(this, "HostDetailReport");
            if (hostReferenceNumber != null) return tool.PackFrame(this, "HostDetailReport");
            return tool.PackFrame(null, "HostDetailReport");
        }
    }

    [DataContract]
    [ComVisible(true)]
    [Guid("5CC628A9-9BC9-482E-8C1D-443A73547565")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostReportRequest : Request
    {
        /// <summary>
        /// Has no data members; it exists to give HostReport a JSON frame.
        /// </summary>
        public HostReportRequest()
        {
        }

        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            // Passes null as the body, so the frame has only the command name.
            return tool.PackFrame(null, "HostReport");
        }
    }

    /// <summary>
    /// Holds eleven optional filters for the local detail report. Every member except MultiMerchant
    /// is stored as a string, and empty values are hidden from serialization.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("8E3BA7A1-6D84-411E-9730-C7783C0D813C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LocalDetailReportRequest : Request
    {
        public LocalDetailReportRequest()
        {
        }

        /// <summary>
        /// Backing string shared by the typed and internal EDC-type properties.
        /// </summary>
        private string _edcType;
        /// <summary>
        /// Converts to and from the stored string on every access.
        /// </summary>
        public POSLinkAdmin.Const.EdcType EdcType
        {
            get
            {
                return Common.ParseStringToEdcType(this._edcType);
            }
            set
            {
                this._edcType = Common.ParseEdcTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized first; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string edcType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._edcType))
                {
                    return null;
                }
                return this._edcType;
            }
            set
            {
                this._edcType = value;
            }
        }
        private string _transactionType;
        /// <summary>
        /// Converts to and from the stored string on every access.
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            get
            {
                return Common.ParseStringToTransactionType(this._transactionType);
            }
            set
            {
                this._transactionType = Common.ParseTransactionTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized second; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string transactionType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._transactionType))
                {
                    return null;
                }
                return this._transactionType;
            }
            set
            {
                this._transactionType = value;
            }
        }
        private string _cardType;
        /// <summary>
        /// Converts to and from the stored string on every access.
        /// </summary>
        public POSLinkSemiIntegration.Const.CardType CardType
        {
            get
            {
                return Common.ParseStringToCardType(this._cardType);
            }
            set
            {
                this._cardType = Common.ParseCardTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized third; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string cardType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._cardType))
                {
                    return null;
                }
                return this._cardType;
            }
            set
            {
                this._cardType = value;
            }
        }
        private string _recordNumber;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string RecordNumber
        {
            get
            {
                return this._recordNumber;
            }
            set
            {
                this._recordNumber = value;
            }
        }
        /// <summary>
        /// Serialized fourth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string recordNumber
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._recordNumber))
                {
                    return null;
                }
                return this._recordNumber;
            }
            set
            {
                this._recordNumber = value;
            }
        }
        private string _originalReferenceNumber;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string OriginalReferenceNumber
        {
            get
            {
                return this._originalReferenceNumber;
            }
            set
            {
                this._originalReferenceNumber = value;
            }
        }
        /// <summary>
        /// Serialized fifth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string originalReferenceNumber
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._originalReferenceNumber))
                {
                    return null;
                }
                return this._originalReferenceNumber;
            }
            set
            {
                this._originalReferenceNumber = value;
            }
        }
        private string _authorizationCode;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string AuthorizationCode
        {
            get
            {
                return this._authorizationCode;
            }
            set
            {
                this._authorizationCode = value;
            }
        }
        /// <summary>
        /// Serialized sixth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string authorizationCode
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._authorizationCode))
                {
                    return null;
                }
                return this._authorizationCode;
            }
            set
            {
                this._authorizationCode = value;
            }
        }
        private string _ecrReferenceNumber;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string EcrReferenceNumber
        {
            get
            {
                return this._ecrReferenceNumber;
            }
            set
            {
                this._ecrReferenceNumber = value;
            }
        }
        /// <summary>
        /// Serialized seventh; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string ecrReferenceNumber
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._ecrReferenceNumber))
                {
                    return null;
                }
                return this._ecrReferenceNumber;
            }
            set
            {
                this._ecrReferenceNumber = value;
            }
        }
        private string _globalUid;
        /// <summary>
        /// A plain pass-through of the stored string.
        /// </summary>
        public string GlobalUid
        {
            get
            {
                return this._globalUid;
            }
            set
            {
                this._globalUid = value;
            }
        }
        /// <summary>
        /// Serialized eighth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string globalUid
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._globalUid))
                {
                    return null;
                }
                return this._globalUid;
            }
            set
            {
                this._globalUid = value;
            }
        }
        private string _lastTransaction;
        /// <summary>
        /// Converts the enum to and from the stored string on every access.
        /// </summary>
        public POSLinkSemiIntegration.Const.LastTransaction LastTransaction
        {
            get
            {
                return Common.ParseStringToLastTransaction(this._lastTransaction);
            }
            set
            {
                this._lastTransaction = Common.ParseLastTransactionToString(value);
            }
        }
        /// <summary>
        /// Serialized ninth; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string lastTransaction
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._lastTransaction))
                {
                    return null;
                }
                return this._lastTransaction;
            }
            set
            {
                this._lastTransaction = value;
            }
        }
        /// <summary>
        /// The only member held as an object rather than a string; both properties return this same
        /// reference.
        /// </summary>
        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant
        {
            get
            {
                return _multiMerchant;
            }
            set
            {
                _multiMerchant = value;
            }
        }
        /// <summary>
        /// It has no empty-to-null step, so any non-null MultiMerchant is serialized, and it makes
        /// PackJson include a body even if the object's own fields are empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal POSLinkAdmin.Util.MultiMerchant multiMerchant
        {
            get
            {
                return _multiMerchant;
            }
            set
            {
                _multiMerchant = value;
            }
        }
        private string _transactionResultType;
        /// <summary>
        /// Converts the enum to and from the stored string on every access.
        /// </summary>
        public POSLinkSemiIntegration.Const.TransactionResultType TransactionResultType
        {
            get
            {
                return Common.ParseStringToTransactionResultType(this._transactionResultType);
            }
            set
            {
                this._transactionResultType = Common.ParseTransactionResultTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized eleventh; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string transactionResultType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._transactionResultType))
                {
                    return null;
                }
                return this._transactionResultType;
            }

            set
            {
                this._transactionResultType = value;
            }
        }

        /// <summary>
        /// Checks the eleven members in serialization order. The first non-null member causes the
        /// whole request to be packed; if all are null, the body is null.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            if (edcType != null) return tool.PackFrame(this, "LocalDetailReport");
            if (transactionType != null) return tool.PackFrame(this, "LocalDetailReport");
            if (cardType != null) return tool.PackFrame(this, "LocalDetailReport");
            if (recordNumber != null) return tool.PackFrame(this, "LocalDetailReport");
            if (originalReferenceNumber != null) return tool.PackFrame(this, "LocalDetailReport");
            if (authorizationCode != null) return tool.PackFrame(this, "LocalDetailReport");
            if (ecrReferenceNumber != null) return tool.PackFrame(this, "LocalDetailReport");
            if (globalUid != null) return tool.PackFrame(this, "LocalDetailReport");
            if (lastTransaction != null) return tool.PackFrame(this, "LocalDetailReport");
            if (multiMerchant != null) return tool.PackFrame(this, "LocalDetailReport");
            if (transactionResultType != null) return tool.PackFrame(this, "LocalDetailReport");
            return tool.PackFrame(null, "LocalDetailReport");
        }
    }

    /// <summary>
    /// Has no data members; it exists to give LocalFailedReport a JSON frame.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("B9EE8554-D258-41D1-97D6-513A7BAA0CEB")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LocalFailedReportRequest : Request
    {
        public LocalFailedReportRequest()
        {
        }

        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            // Passes null as the body, so the frame has only the command name.
            return tool.PackFrame(null, "LocalFailedReport");
        }
    }

    /// <summary>
    /// Holds the two optional filters for the local total report: EDC type and card type.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("6D7B0F48-EC0A-436A-9D1B-DA5409700F28")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LocalTotalReportRequest : Request
    {
        public LocalTotalReportRequest()
        {
        }

        /// <summary>
        /// Backing string shared by the typed and internal EDC-type properties.
        /// </summary>
        private string _edcType;
        public POSLinkAdmin.Const.EdcType EdcType
        {
            get
            {
                return Common.ParseStringToEdcType(this._edcType);
            }
            set
            {
                this._edcType = Common.ParseEdcTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized first; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string edcType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._edcType))
                {
                    return null;
                }
                return this._edcType;
            }
            set
            {
                this._edcType = value;
            }
        }
        private string _cardType;
        /// <summary>
        /// Converts the card type to and from the stored string on every access.
        /// </summary>
        public POSLinkSemiIntegration.Const.CardType CardType
        {
            get
            {
                return Common.ParseStringToCardType(this._cardType);
            }
            set
            {
                this._cardType = Common.ParseCardTypeToString(value);
            }
        }
        /// <summary>
        /// Serialized second; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string cardType
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._cardType))
                {
                    return null;
                }
                return this._cardType;
            }
            set
            {
                this._cardType = value;
            }
        }

        /// <summary>
        /// Includes this as the body when either filter is set; otherwise it sends a null body.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            if (edcType != null) return tool.PackFrame(this, "LocalTotalReport");
            if (cardType != null) return tool.PackFrame(this, "LocalTotalReport");
            return tool.PackFrame(null, "LocalTotalReport");
        }
    }

    /// <summary>
    /// Holds the single SAF indicator that the SAF summary report accepts.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("20A3ACDE-FDDD-4191-8ED6-E90EE05D34B9")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SafSummaryReportRequest : Request
    {
        public SafSummaryReportRequest()
        {
        }

        private string _safIndicator;
        /// <summary>
        /// Converts the indicator enum to and from the stored string on every access.
        /// </summary>
        public POSLinkSemiIntegration.Const.SafReportIndicator SafIndicator
        {
            get
            {
                return Common.ParseStringToSafReportIndicator(this._safIndicator);
            }
            set
            {
                this._safIndicator = Common.ParseSafReportIndicatorToString(value);
            }
        }
        /// <summary>
        /// Serialized as the only member; omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string safIndicator
        {
            get
            {
                // An empty value is treated as unset.
                if (string.IsNullOrEmpty(this._safIndicator))
                {
                    return null;
                }
                return this._safIndicator;
            }
            set
            {
                this._safIndicator = value;
            }
        }

        internal byte[] PackJson()
        {
            Tool tool = new Tool();
            // With the indicator unset, the frame carries a null body rather than an empty object.
            if (safIndicator != null) return tool.PackFrame(this, "SafSummaryReport");
            return tool.PackFrame(null, "SafSummaryReport");
        }
    }
}
