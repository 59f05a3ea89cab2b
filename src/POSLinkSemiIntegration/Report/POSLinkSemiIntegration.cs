/*
 * Defines a serializable group of report totals and a Batch class that sends batch and stored-file
 * maintenance commands through a shared Communication object, plus the request and response types
 * those commands use. Each Batch method rejects a null request, then takes one of two routes. When
 * the protocol flag equals SOCKET, it hands Tool.DoJson a JSON frame and a callback that fills the
 * response. Otherwise it packs the request into one byte buffer, runs it through DoProcess, maps
 * the internal result to an ExecutionResult and unpacks the first reply buffer only on success.
 * Each request field is a string shared by a public typed property and an internal lowercase
 * property that the data contract serializes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkCommon.Batch;
using POSLinkSemiIntegration.Report;
using POSLinkSemiIntegration.Batch;
using POSLinkSemiIntegration.Const;
using POSLinkSemiIntegration.Util;
using POSLinkAdmin.Util;
using System.Runtime.InteropServices;
namespace POSLinkSemiIntegration.Report {
    [Guid("BB7ED85B-7AD1-4BCC-B02A-D9F0A4FB4CF0")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class Totals
    {
        /// <summary>
        /// Every totals slot starts null and stays null until a caller assigns it. Each field backs
        /// two properties, so a value set through the public property is the same one the internal
        /// contract property serializes.
        /// </summary>
        private CreditTotals _creditTotals = null;
        private DebitTotals _debitTotals = null;
        private EbtTotals _ebtTotals = null;
        private GiftTotals _giftTotals = null;
        private LoyaltyTotals _loyaltyTotals = null;
        private CashTotals _cashTotals = null;

        public CreditTotals CreditTotals
        {
            get { return _creditTotals; }
            set { _creditTotals = value; }
        }

        /// <summary>
        /// Only the lowercase internal properties carry DataMember, so they set the serialized
        /// names. EmitDefaultValue = false drops any totals slot still null. Order 1 to 6 fixes the
        /// sequence from credit through cash in the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal CreditTotals creditTotals
        {
            get { return _creditTotals; }
            set { _creditTotals = value; }
        }

        public DebitTotals DebitTotals
        {
            get { return _debitTotals; }
            set { _debitTotals = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal DebitTotals debitTotals
        {
            get { return _debitTotals; }
            set { _debitTotals = value; }
        }

        public EbtTotals EbtTotals
        {
            get { return _ebtTotals; }
            set { _ebtTotals = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal EbtTotals ebtTotals
        {
            get { return _ebtTotals; }
            set { _ebtTotals = value; }
        }

        public GiftTotals GiftTotals
        {
            get { return _giftTotals; }
            set { _giftTotals = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal GiftTotals giftTotals
        {
            get { return _giftTotals; }
            set { _giftTotals = value; }
        }

        public LoyaltyTotals LoyaltyTotals
        {
            get { return _loyaltyTotals; }
            set { _loyaltyTotals = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal LoyaltyTotals loyaltyTotals
        {
            get { return _loyaltyTotals; }
            set { _loyaltyTotals = value; }
        }

        public CashTotals CashTotals
        {
            get { return _cashTotals; }
            set { _cashTotals = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal CashTotals cashTotals
        {
            get { return _cashTotals; }
            set { _cashTotals = value; }
        }

    }
}
namespace POSLinkSemiIntegration.Batch {
    [Guid("3026DBED-2DD2-47F7-ABA7-AC019615095D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class Batch 
    {
        /// <summary>
        /// The one channel used by every command below, whether it is reached through DoJson or
        /// through DoProcess.
        /// </summary>
        private Communication _communication;
        /// <summary>
        /// Compared only against Common.ProtocalFlag.SOCKET. Any other value, not just the default,
        /// takes the packed byte-buffer route.
        /// </summary>
        private int _protocalFlag;

        /// <summary>
        /// protocalFlag defaults to 0, SEMI; SOCKET sends each request as JSON.
        /// </summary>
        internal Batch(Communication communication, int protocalFlag = 0)
        {
            _communication = communication;
            _protocalFlag = protocalFlag;
        }

        /// <summary>
        /// Returns the transport outcome as an ExecutionResult and hands back the parsed reply
        /// through the out parameter. The returned code is RequestInvalid for a null request. On
        /// the JSON route it is whatever DoJson reports. Otherwise it is the mapped DoProcess
        /// result.
        /// </summary>
        public ExecutionResult BatchClose(BatchCloseRequest request, out BatchCloseResponse response)
        {
            // Assigned before any check, so the out parameter is never null. On a null request or
            // a failed exchange the caller gets an empty response object rather than null.
            response = new BatchCloseResponse();
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.RequestInvalid);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                // response.UnPackJson is bound to the object created above, so a successful JSON
                // reply fills that same instance in place. The method returns here and skips the
                // packed route entirely.
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            // DoProcess works on lists of buffers, but each command here sends exactly one packed
            // request.
            List<byte[]> _BatchCloseRequestBufferList = new List<byte[]>();
            _BatchCloseRequestBufferList.Add(POSLinkCommon.Batch.BatchClosePacker.Pack(request));

            List<byte[]> _BatchCloseResponseBufferList = new List<byte[]>();
            // DoProcess fills the reply list through its out parameter and returns an internal
            // result that still has to be translated.
            InternalExecutionResult _BatchCloseInternalExecutionResult = _communication.DoProcess(_BatchCloseRequestBufferList, out _BatchCloseResponseBufferList);
            ExecutionResult _BatchCloseExecutionResult = new ExecutionResult();
            // ParseToAdminExecutionCode turns the internal result into the public code set. Only
            // Success lets the reply be read below.
            _BatchCloseExecutionResult.SetErrorCode(POSLinkCommon.ExecutionResultTools.ParseToAdminExecutionCode(_BatchCloseInternalExecutionResult));
            if (_BatchCloseExecutionResult.GetErrorCode() == ExecutionResult.Code.Success)
            {
                // Only element 0 is read, so a successful exchange is expected to yield at least
                // one reply buffer. Unpack returns a new object that replaces the empty default.
                // On any non-success code the caller keeps the empty one.
                response = POSLinkCommon.Batch.BatchCloseUnpacker.Unpack(_BatchCloseResponseBufferList[0]);
            }
            return _BatchCloseExecutionResult;
        }

        /// <summary>
        /// Same two routes as BatchClose, but with the ForceBatchClose packer, unpacker and JSON
        /// command name. A null request gives RequestInvalid with an empty ForceBatchCloseResponse.
        /// </summary>
        public ExecutionResult ForceBatchClose(ForceBatchCloseRequest request, out ForceBatchCloseResponse response)
        {
            response = new ForceBatchCloseResponse();
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.RequestInvalid);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> _ForceBatchCloseRequestBufferList = new List<byte[]>();
            _ForceBatchCloseRequestBufferList.Add(POSLinkCommon.Batch.ForceBatchClosePacker.Pack(request));

            List<byte[]> _ForceBatchCloseResponseBufferList = new List<byte[]>();
            InternalExecutionResult _ForceBatchCloseInternalExecutionResult = _communication.DoProcess(_ForceBatchCloseRequestBufferList, out _ForceBatchCloseResponseBufferList);
            ExecutionResult _ForceBatchCloseExecutionResult = new ExecutionResult();
            _ForceBatchCloseExecutionResult.SetErrorCode(POSLinkCommon.ExecutionResultTools.ParseToAdminExecutionCode(_ForceBatchCloseInternalExecutionResult));
            if (_ForceBatchCloseExecutionResult.GetErrorCode() == ExecutionResult.Code.Success)
            {
                // Reached only when the mapped code is Success. Any other code leaves the default
                // response in place.
                response = POSLinkCommon.Batch.ForceBatchCloseUnpacker.Unpack(_ForceBatchCloseResponseBufferList[0]);
            }
            return _ForceBatchCloseExecutionResult;
        }

        /// <summary>
        /// Follows the same null check and protocol split. On the JSON route the request is framed
        /// under "BatchClear", and BatchClearResponse.UnPackJson copies the reply into the
        /// pre-built response.
        /// </summary>
        public ExecutionResult BatchClear(BatchClearRequest request, out BatchClearResponse response)
        {
            response = new BatchClearResponse();
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.RequestInvalid);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> _BatchClearRequestBufferList = new List<byte[]>();
            _BatchClearRequestBufferList.Add(POSLinkCommon.Batch.BatchClearPacker.Pack(request));

            List<byte[]> _BatchClearResponseBufferList = new List<byte[]>();
            InternalExecutionResult _BatchClearInternalExecutionResult = _communication.DoProcess(_BatchClearRequestBufferList, out _BatchClearResponseBufferList);
            ExecutionResult _BatchClearExecutionResult = new ExecutionResult();
            _BatchClearExecutionResult.SetErrorCode(POSLinkCommon.ExecutionResultTools.ParseToAdminExecutionCode(_BatchClearInternalExecutionResult));
            if (_BatchClearExecutionResult.GetErrorCode() == ExecutionResult.Code.Success)
            {
                // On success the unpacked object replaces the empty BatchClearResponse created at
                // the top of the method.
                response = POSLinkCommon.Batch.BatchClearUnpacker.Unpack(_BatchClearResponseBufferList[0]);
            }
            return _BatchClearExecutionResult;
        }

        /// <summary>
        /// Sends a SafUpload command by the same sequence. The request's SafIndicator, if set, is
        /// the only field that goes into the JSON frame.
        /// </summary>
        public ExecutionResult SafUpload(SafUploadRequest request, out SafUploadResponse response)
        {
            response = new SafUploadResponse();
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.RequestInvalid);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> _SafUploadRequestBufferList = new List<byte[]>();
            _SafUploadRequestBufferList.Add(POSLinkCommon.Batch.SafUploadPacker.Pack(request));

            List<byte[]> _SafUploadResponseBufferList = new List<byte[]>();
            InternalExecutionResult _SafUploadInternalExecutionResult = _communication.DoProcess(_SafUploadRequestBufferList, out _SafUploadResponseBufferList);
            ExecutionResult _SafUploadExecutionResult = new ExecutionResult();
            _SafUploadExecutionResult.SetErrorCode(POSLinkCommon.ExecutionResultTools.ParseToAdminExecutionCode(_SafUploadInternalExecutionResult));
            if (_SafUploadExecutionResult.GetErrorCode() == ExecutionResult.Code.Success)
            {
                // Replaces the default response only after the translated code is Success.
                response = POSLinkCommon.Batch.SafUploadUnpacker.Unpack(_SafUploadResponseBufferList[0]);
            }
            return _SafUploadExecutionResult;
        }

        /// <summary>
        /// Sends a DeleteSafFile command. It differs from SafUpload only in its packer, unpacker
        /// and command name.
        /// </summary>
        public ExecutionResult DeleteSafFile(DeleteSafFileRequest request, out DeleteSafFileResponse response)
        {
            response = new DeleteSafFileResponse();
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.RequestInvalid);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> _DeleteSafFileRequestBufferList = new List<byte[]>();
            _DeleteSafFileRequestBufferList.Add(POSLinkCommon.Batch.DeleteSafFilePacker.Pack(request));

            List<byte[]> _DeleteSafFileResponseBufferList = new List<byte[]>();
            InternalExecutionResult _DeleteSafFileInternalExecutionResult = _communication.DoProcess(_DeleteSafFileRequestBufferList, out _DeleteSafFileResponseBufferList);
            ExecutionResult _DeleteSafFileExecutionResult = new ExecutionResult();
            _DeleteSafFileExecutionResult.SetErrorCode(POSLinkCommon.ExecutionResultTools.ParseToAdminExecutionCode(_DeleteSafFileInternalExecutionResult));
            if (_DeleteSafFileExecutionResult.GetErrorCode() == ExecutionResult.Code.Success)
            {
                // As in the other commands, a failed exchange leaves the default
                // DeleteSafFileResponse for the caller.
                response = POSLinkCommon.Batch.DeleteSafFileUnpacker.Unpack(_DeleteSafFileResponseBufferList[0]);
            }
            return _DeleteSafFileExecutionResult;
        }

        /// <summary>
        /// Sends a DeleteTransaction command by the same null check, protocol split, pack, process
        /// and conditional unpack sequence.
        /// </summary>
        public ExecutionResult DeleteTransaction(DeleteTransactionRequest request, out DeleteTransactionResponse response)
        {
            response = new DeleteTransactionResponse();
            if (request == null)
            {
                ExecutionResult result = new ExecutionResult();
                result.SetErrorCode(ExecutionResult.Code.RequestInvalid);
                return result;
            }

            // A terminal that reported the JSON protocol gets the request as JSON.
            if (_protocalFlag == (int)Common.ProtocalFlag.SOCKET)
            {
                return Tool.DoJson(_communication, request.PackJson(), response.UnPackJson);
            }

            List<byte[]> _DeleteTransactionRequestBufferList = new List<byte[]>();
            _DeleteTransactionRequestBufferList.Add(POSLinkCommon.Batch.DeleteTransactionPacker.Pack(request));

            List<byte[]> _DeleteTransactionResponseBufferList = new List<byte[]>();
            InternalExecutionResult _DeleteTransactionInternalExecutionResult = _communication.DoProcess(_DeleteTransactionRequestBufferList, out _DeleteTransactionResponseBufferList);
            ExecutionResult _DeleteTransactionExecutionResult = new ExecutionResult();
            _DeleteTransactionExecutionResult.SetErrorCode(POSLinkCommon.ExecutionResultTools.ParseToAdminExecutionCode(_DeleteTransactionInternalExecutionResult));
            if (_DeleteTransactionExecutionResult.GetErrorCode() == ExecutionResult.Code.Success)
            {
                // Reads only the first reply buffer, and only after a Success code.
                response = POSLinkCommon.Batch.DeleteTransactionUnpacker.Unpack(_DeleteTransactionResponseBufferList[0]);
            }
            return _DeleteTransactionExecutionResult;
        }

    }

    [Guid("67F5CCFC-DAB2-4C72-AC21-ACAB8BF6E231")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class BatchClearRequest : Request 
    {
        /// <summary>
        /// Held as the wire string. The EdcType property converts in both directions on every get
        /// and set through POSLinkCommon.Common.
        /// </summary>
        private string _edcType = null;

        public EdcType EdcType
        {
            get { return POSLinkCommon.Common.ParseStringToEdcType(_edcType);}
            set { _edcType = POSLinkCommon.Common.ParseEdcTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string edcType
        {
            // An empty string is reported as null, so EmitDefaultValue = false leaves it out of
            // the JSON rather than sending an empty value.
            get { return string.IsNullOrEmpty(_edcType) ? null : _edcType; }
            set { _edcType = value; }
        }

        /// <summary>
        /// With edcType set, the whole object is serialized into the "BatchClear" frame. With it
        /// null or empty, null is passed, so the frame carries only the command name.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool _tool = new Tool();
            if (edcType != null)
            {
                return _tool.PackFrame(this, "BatchClear");
            }
            return _tool.PackFrame(null, "BatchClear");
        }
    }

    [Guid("8BD960B7-BB2E-43BE-A75A-6DC370413688")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class BatchCloseRequest : Request 
    {
        /// <summary>
        /// Both fields start null. PackJson checks them to decide whether there is any body to
        /// send.
        /// </summary>
        private string _timeStamp = null;
        private MultiMerchant _multiMerchant = null;

        /// <summary>
        /// Returns the raw field, so an empty string set here reads back as empty. Only the
        /// internal timeStamp turns it into null.
        /// </summary>
        public string TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string timeStamp
        {
            get { return string.IsNullOrEmpty(_timeStamp) ? null : _timeStamp; }
            set { _timeStamp = value; }
        }

        public MultiMerchant MultiMerchant
        {
            get { return _multiMerchant; }
            set { _multiMerchant = value; }
        }

        /// <summary>
        /// Serialized second. It is omitted when null, because EmitDefaultValue is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal MultiMerchant multiMerchant
        {
            get { return _multiMerchant; }
            set { _multiMerchant = value; }
        }

        /// <summary>
        /// Sends the object as the body if either timeStamp or multiMerchant is present. For
        /// example, with only MultiMerchant set, the second branch packs the object and the null
        /// timeStamp is simply omitted. With neither set, only the "BatchClose" command name is
        /// framed.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool _tool = new Tool();
            if (timeStamp != null)
            {
                return _tool.PackFrame(this, "BatchClose");
            }
            else if (multiMerchant != null)
            {
                return _tool.PackFrame(this, "BatchClose");
            }
            return _tool.PackFrame(null, "BatchClose");
        }
    }

    [Guid("5DADE4C6-020B-4F03-AAE8-7EC441354025")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class DeleteSafFileRequest : Request 
    {
        /// <summary>
        /// The wire string behind SafIndicator. It is parsed on each read and formatted on each
        /// write.
        /// </summary>
        private string _safIndicator = null;

        public SafIndicator SafIndicator
        {
            get { return POSLinkCommon.Common.ParseStringToSafIndicator(_safIndicator);}
            set { _safIndicator = POSLinkCommon.Common.ParseSafIndicatorToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string safIndicator
        {
            // Maps an empty indicator to null, so it is dropped from the serialized request.
            get { return string.IsNullOrEmpty(_safIndicator) ? null : _safIndicator; }
            set { _safIndicator = value; }
        }

        /// <summary>
        /// Packs this object only when safIndicator is present. Otherwise it sends a body-less
        /// "DeleteSafFile" frame.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool _tool = new Tool();
            if (safIndicator != null)
            {
                return _tool.PackFrame(this, "DeleteSafFile");
            }
            return _tool.PackFrame(null, "DeleteSafFile");
        }
    }

    [Guid("478CD492-1B74-4E32-9307-9C0D348C5456")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class DeleteTransactionRequest : Request 
    {
        /// <summary>
        /// All eight fields are strings. The three enum-typed properties below convert through
        /// POSLinkCommon.Common, and the rest are passed as entered.
        /// </summary>
        private string _edcType = null;
        private string _transactionType = null;
        private string _cardType = null;
        private string _recordNumber = null;
        private string _originalReferenceNumber = null;
        private string _authorizationCode = null;
        private string _ecrReferenceNumber = null;
        private string _globalUid = null;

        public EdcType EdcType
        {
            get { return POSLinkCommon.Common.ParseStringToEdcType(_edcType);}
            set { _edcType = POSLinkCommon.Common.ParseEdcTypeToString(value); }
        }

        /// <summary>
        /// Orders 1 to 8 follow the field order, so the serialized members appear in that sequence
        /// when present.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string edcType
        {
            get { return string.IsNullOrEmpty(_edcType) ? null : _edcType; }
            set { _edcType = value; }
        }

        /// <summary>
        /// Parsed from and formatted to the stored string on every access. The serialized value is
        /// always the formatted text, never the enum itself.
        /// </summary>
        public TransactionType TransactionType
        {
            get { return POSLinkCommon.Common.ParseStringToTransactionType(_transactionType);}
            set { _transactionType = POSLinkCommon.Common.ParseTransactionTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string transactionType
        {
            get { return string.IsNullOrEmpty(_transactionType) ? null : _transactionType; }
            set { _transactionType = value; }
        }

        public CardType CardType
        {
            get { return POSLinkCommon.Common.ParseStringToCardType(_cardType);}
            set { _cardType = POSLinkCommon.Common.ParseCardTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string cardType
        {
            get { return string.IsNullOrEmpty(_cardType) ? null : _cardType; }
            set { _cardType = value; }
        }

        public string RecordNumber
        {
            get { return _recordNumber; }
            set { _recordNumber = value; }
        }

        /// <summary>
        /// Like every lowercase property in this class, it reports an empty string as null so the
        /// serializer omits it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string recordNumber
        {
            get { return string.IsNullOrEmpty(_recordNumber) ? null : _recordNumber; }
            set { _recordNumber = value; }
        }

        public string OriginalReferenceNumber
        {
            get { return _originalReferenceNumber; }
            set { _originalReferenceNumber = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string originalReferenceNumber
        {
            get { return string.IsNullOrEmpty(_originalReferenceNumber) ? null : _originalReferenceNumber; }
            set { _originalReferenceNumber = value; }
        }

        public string AuthorizationCode
        {
            get { return _authorizationCode; }
            set { _authorizationCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string authorizationCode
        {
            get { return string.IsNullOrEmpty(_authorizationCode) ? null : _authorizationCode; }
            set { _authorizationCode = value; }
        }

        public string EcrReferenceNumber
        {
            get { return _ecrReferenceNumber; }
            set { _ecrReferenceNumber = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string ecrReferenceNumber
        {
            get { return string.IsNullOrEmpty(_ecrReferenceNumber) ? null : _ecrReferenceNumber; }
            set { _ecrReferenceNumber = value; }
        }

        public string GlobalUid
        {
            get { return _globalUid; }
            set { _globalUid = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string globalUid
        {
            get { return string.IsNullOrEmpty(_globalUid) ? null : _globalUid; }
            set { _globalUid = value; }
        }

        /// <summary>
        /// Every branch makes the same call, so the chain only asks whether any of the eight fields
        /// is non-null. For example, with only GlobalUid set, the checks fall through to the last
        /// branch and the object is packed with just that member present. With none set, the frame
        /// carries only "DeleteTransaction".
        /// </summary>
        internal byte[] PackJson()
        {
            Tool _tool = new Tool();
            if (edcType != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (transactionType != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (cardType != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (recordNumber != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (originalReferenceNumber != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (authorizationCode != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (ecrReferenceNumber != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            else if (globalUid != null)
            {
                return _tool.PackFrame(this, "DeleteTransaction");
            }
            return _tool.PackFrame(null, "DeleteTransaction");
        }
    }

    [Guid("F1058BC7-D30A-4F13-931D-798ABB0A38C3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class ForceBatchCloseRequest : Request 
    {
        /// <summary>
        /// The only field. Whether it is set decides between a full body and a bare frame.
        /// </summary>
        private string _timeStamp = null;

        public string TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string timeStamp
        {
            get { return string.IsNullOrEmpty(_timeStamp) ? null : _timeStamp; }
            set { _timeStamp = value; }
        }

        /// <summary>
        /// Serializes this object under "ForceBatchClose" when timeStamp is non-empty. Otherwise it
        /// sends the command name alone.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool _tool = new Tool();
            if (timeStamp != null)
            {
                return _tool.PackFrame(this, "ForceBatchClose");
            }
            return _tool.PackFrame(null, "ForceBatchClose");
        }
    }

    [Guid("585CA500-2C8C-4B17-A459-D6A82E4AD092")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class SafUploadRequest : Request 
    {
        /// <summary>
        /// Stored as the formatted string. The SafIndicator enum property converts on each access.
        /// </summary>
        private string _safIndicator = null;

        public SafIndicator SafIndicator
        {
            get { return POSLinkCommon.Common.ParseStringToSafIndicator(_safIndicator);}
            set { _safIndicator = POSLinkCommon.Common.ParseSafIndicatorToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string safIndicator
        {
            get { return string.IsNullOrEmpty(_safIndicator) ? null : _safIndicator; }
            set { _safIndicator = value; }
        }

        /// <summary>
        /// Frames this object under "SafUpload" when an indicator is set. Otherwise it frames null
        /// with the command name only.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool _tool = new Tool();
            if (safIndicator != null)
            {
                return _tool.PackFrame(this, "SafUpload");
            }
            return _tool.PackFrame(null, "SafUpload");
        }
    }

    [Guid("CFE2A317-01F0-48C3-8AEE-34FD54C5F845")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    [DataContract]
    public class BatchClearResponse : Response 
    {
        /// <summary>
        /// Null until a reply supplies it. It is omitted from serialization while null.
        /// </summary>
        private TorResponse _torInformation = null;

        public TorResponse TorInformation
        {
            get { return _torInformation; }
            set { _torInformation = value; }
        }
        /// <summary>
        /// Exposes the same field under the serialized name torInformation, at order position 3.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal TorResponse torInformation
        {
            get { return _torInformation; }
            set { _torInformation = value; }
        }

        /// <summary>
        /// Used as the DoJson callback. It returns true after the reply is copied into this
        /// instance and false on any exception. A null result from the "as" cast fails at the first
        /// field copy and also returns false.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool _tool = new Tool();
                // The serializer is built for BatchClearResponse with the shared settings from
                // Tool, so the reply's member names must match the lowercase contract properties.
                var ser = new DataContractJsonSerializer(typeof (BatchClearResponse), _tool.GetJsonSerializerSettings());
                // The raw buffer is passed through JsonResponseMainModule.GetProperty, and only
                // the bytes it returns are deserialized.
                var stream = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                var tempObject = ser.ReadObject(stream) as BatchClearResponse;

                // Copies onto this instance instead of returning the new object, because the
                // caller already holds this one through the out parameter. If a copy throws
                // partway, the earlier fields stay set even though the method returns false.
                base.ResponseCode = tempObject.ResponseCode;
                base.ResponseMessage = tempObject.ResponseMessage;

                TorInformation = tempObject.TorInformation;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
