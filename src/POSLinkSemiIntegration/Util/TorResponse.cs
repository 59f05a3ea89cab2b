/*
 * Holds reversal-related fields, among them a record type, timestamps, host response data,
 * amounts, a masked card number, batch and authorization codes, the original transaction's type,
 * time and code, and a reversal status, for data-contract serialization and COM. Each value is one
 * private string with a public property and an internal DataMember property numbered 1 to 15 for
 * the serializer. RecordType, OriginalTransactionType and ReversalStatus are enums converted to
 * and from the stored string through Common helpers, and the other public properties pass strings
 * through unchanged. The internal getters turn an empty string into null, so EmitDefaultValue
 * false drops it from output.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("8B558652-52F2-4B83-BB00-4569D093FD3A")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TorResponse
    {
        /// <summary>
        /// String form of the record type, shared by RecordType and recordType.
        /// </summary>
        private string _recordType;
        public TorRecordType RecordType
        {
            // Converted on every read; the result for an empty or unknown string is whatever
            // Common.ParseStringToTorRecordType returns.
            get { return Common.ParseStringToTorRecordType(_recordType); }
            set
            {
                _recordType = Common.ParseTorRecordTypeToString(value);
            }
        }
        /// <summary>
        /// Orders 1 to 15 in this class fix the sequence of serialized elements; changing a number
        /// changes the layout the serializer writes and expects.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string recordType
        {
            get
            {
                // Empty becomes null here, so a record type that was never set, or was set to an
                // empty string, is left out of the output.
                return (string.IsNullOrEmpty(_recordType)) ? null : _recordType;
            }
            // Writes the raw string and skips the enum conversion, so deserialization keeps
            // exactly what was received.
            set
            {
                _recordType = value;
            }
        }

        /// <summary>
        /// Timestamps are kept as strings with no parsing, so their format is whatever the sender
        /// supplied.
        /// </summary>
        private string _reversalTimeStamp;
        public string ReversalTimeStamp
        {
            get { return _reversalTimeStamp; }
            set { _reversalTimeStamp = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string reversalTimeStamp
        {
            get
            {
                return (string.IsNullOrEmpty(_reversalTimeStamp)) ? null : _reversalTimeStamp;
            }
            set
            {
                _reversalTimeStamp = value;
            }
        }

        private string _hostResponseCode;
        public string HostResponseCode
        {
            get { return _hostResponseCode; }
            set { _hostResponseCode = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string hostResponseCode
        {
            get
            {
                return (string.IsNullOrEmpty(_hostResponseCode)) ? null : _hostResponseCode;
            }
            set
            {
                _hostResponseCode = value;
            }
        }

        private string _hostResponseMessage;
        public string HostResponseMessage
        {
            get { return _hostResponseMessage; }
            set { _hostResponseMessage = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string hostResponseMessage
        {
            get
            {
                return (string.IsNullOrEmpty(_hostResponseMessage)) ? null : _hostResponseMessage;
            }
            set
            {
                _hostResponseMessage = value;
            }
        }

        private string _hostReferenceNumber;
        public string HostReferenceNumber
        {
            get { return _hostReferenceNumber; }
            set { _hostReferenceNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string hostReferenceNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_hostReferenceNumber)) ? null : _hostReferenceNumber;
            }
            set
            {
                _hostReferenceNumber = value;
            }
        }

        private string _gatewayTransactionId;
        public string GatewayTransactionId
        {
            get { return _gatewayTransactionId; }
            set { _gatewayTransactionId = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string gatewayTransactionId
        {
            get
            {
                return (string.IsNullOrEmpty(_gatewayTransactionId)) ? null : _gatewayTransactionId;
            }
            set
            {
                _gatewayTransactionId = value;
            }
        }

        /// <summary>
        /// OriginalAmount and ReverseAmount are separate strings; nothing here compares them or
        /// computes one from the other.
        /// </summary>
        private string _originalAmount;
        public string OriginalAmount
        {
            get { return _originalAmount; }
            set { _originalAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string originalAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_originalAmount)) ? null : _originalAmount;
            }
            set
            {
                _originalAmount = value;
            }
        }

        /// <summary>
        /// Stored and returned as given; this class applies no masking of its own.
        /// </summary>
        private string _maskedPan;
        public string MaskedPan
        {
            get { return _maskedPan; }
            set { _maskedPan = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string maskedPan
        {
            get
            {
                return (string.IsNullOrEmpty(_maskedPan)) ? null : _maskedPan;
            }
            set
            {
                _maskedPan = value;
            }
        }

        private string _batchNumber;
        public string BatchNumber
        {
            get { return _batchNumber; }
            set { _batchNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string batchNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_batchNumber)) ? null : _batchNumber;
            }
            set
            {
                _batchNumber = value;
            }
        }

        private string _reversalAuthorizationCode;
        public string ReversalAuthorizationCode
        {
            get { return _reversalAuthorizationCode; }
            set { _reversalAuthorizationCode = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string reversalAuthorizationCode
        {
            get
            {
                return (string.IsNullOrEmpty(_reversalAuthorizationCode)) ? null : _reversalAuthorizationCode;
            }
            set
            {
                _reversalAuthorizationCode = value;
            }
        }

        /// <summary>
        /// String form of the original transaction type, written through
        /// Common.ParseTransactionTypeToString.
        /// </summary>
        private string _originalTransactionType;
        public TransactionType OriginalTransactionType
        {
            get { return Common.ParseStringToTransactionType(_originalTransactionType); }
            set
            {
                _originalTransactionType = Common.ParseTransactionTypeToString(value);
            }
        }
        /// <summary>
        /// Passes the raw string to the serializer, so the enum conversion only runs when
        /// OriginalTransactionType is read or written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string originalTransactionType
        {
            get
            {
                return (string.IsNullOrEmpty(_originalTransactionType)) ? null : _originalTransactionType;
            }
            set
            {
                _originalTransactionType = value;
            }
        }

        private string _originalTransactionDateTime;
        public string OriginalTransactionDateTime
        {
            get { return _originalTransactionDateTime; }
            set { _originalTransactionDateTime = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string originalTransactionDateTime
        {
            get
            {
                return (string.IsNullOrEmpty(_originalTransactionDateTime)) ? null : _originalTransactionDateTime;
            }
            set
            {
                _originalTransactionDateTime = value;
            }
        }

        private string _originalTransactionAuthorizationCode;
        public string OriginalTransactionAuthorizationCode
        {
            get { return _originalTransactionAuthorizationCode; }
            set { _originalTransactionAuthorizationCode = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string originalTransactionAuthorizationCode
        {
            get
            {
                return (string.IsNullOrEmpty(_originalTransactionAuthorizationCode)) ? null : _originalTransactionAuthorizationCode;
            }
            set
            {
                _originalTransactionAuthorizationCode = value;
            }
        }

        private string _reverseAmount;
        public string ReverseAmount
        {
            get { return _reverseAmount; }
            set { _reverseAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string reverseAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_reverseAmount)) ? null : _reverseAmount;
            }
            set
            {
                _reverseAmount = value;
            }
        }

        /// <summary>
        /// String form of the reversal status; ReversalStatus converts it to and from the enum
        /// through Common on each access.
        /// </summary>
        private string _reversalStatus;
        public ReversalStatus ReversalStatus
        {
            get { return Common.ParseStringToReversalStatus(_reversalStatus); }
            set
            {
                _reversalStatus = Common.ParseReversalStatusToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string reversalStatus
        {
            get
            {
                return (string.IsNullOrEmpty(_reversalStatus)) ? null : _reversalStatus;
            }
            // Like the other internal setters, this accepts an empty string and stores it; only
            // the getter maps it to null.
            set
            {
                _reversalStatus = value;
            }
        }
    }
}
