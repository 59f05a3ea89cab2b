/*
 * Holds report fields for a transaction as a data-contract type that COM clients can also reach,
 * and extends the empty TransactionInformation base. Each value sits in a private string field
 * that two properties share: a public one for callers and COM, and an internal lower-case one that
 * DataContractSerializer reads and writes. The internal getters turn an empty string into null, so
 * with EmitDefaultValue false an unset or empty value is left out of the serialized output, while
 * the setters store whatever arrives. SignatureStatus converts between its enum and the stored
 * string through Common helpers on each access.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// This class derive from TransactionInformation for backward compatibility.
    /// Developers who want to have more specific behavior can design him own
    /// class by himself.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("50BBCBBF-6158-45E1-A274-E1B186487701")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Obsolete]
    public class ReportTransactionInformation : TransactionInformation
    {
        /// <summary>
        /// Backing string shared by DiscountAmount and discountAmount, so a value set through
        /// either property is seen by the other.
        /// </summary>
        private string _discountAmount;
        [Obsolete]
        public string DiscountAmount
        {
            get { return _discountAmount; }
            set { _discountAmount = value; }
        }
        /// <summary>
        /// Serialized view of the same field; the Order numbers 1 to 5 in this class set the
        /// element sequence the serializer writes and expects.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string discountAmount
        {
            get
            {
                // Example: after DiscountAmount = "" this returns null, so the member is omitted
                // rather than written as an empty element; a null field is omitted the same way.
                return (string.IsNullOrEmpty(_discountAmount)) ? null : _discountAmount;
            }
            set
            {
                _discountAmount = value;
            }
        }

        /// <summary>
        /// Obsolete. Use SignatureResponse instead.
        /// </summary>
        private string _signatureStatus;
        [Obsolete]
        public SignatureResponseStatus SignatureStatus
        {
            // Parses the stored string back into the enum through Common on every call, so no enum
            // value is cached; what an unknown string yields is decided by that helper.
            get { return Common.ParseStringToSignatureResponseStatus(_signatureStatus);  }
            set
            {
                // Stores the enum as the string that the serialized signatureStatus member
                // carries.
                _signatureStatus = Common.ParseSignatureResponseStatusToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string signatureStatus
        {
            get
            {
                return (string.IsNullOrEmpty(_signatureStatus)) ? null : _signatureStatus;
            }
            set
            {
                _signatureStatus = value;
            }
        }

        /// <summary>
        /// Obsolete. Use TraceResponse instead.
        /// </summary>
        private string _sn;
        [Obsolete]
        public string Sn
        {
            get { return _sn; }
            set { _sn = value; }
        }
        /// <summary>
        /// Sn, SettlementDate and GlobalUid also appear on TraceResponse, but here they take Orders
        /// 3 to 5 instead of 5 to 7.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string sn
        {
            get
            {
                return (string.IsNullOrEmpty(_sn)) ? null : _sn;
            }
            set
            {
                _sn = value;
            }
        }

        /// <summary>
        /// Obsolete. Use TraceResponse instead.
        /// </summary>
        private string _settlementDate;
        [Obsolete]
        public string SettlementDate
        {
            get { return _settlementDate; }
            set { _settlementDate = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string settlementDate
        {
            get
            {
                return (string.IsNullOrEmpty(_settlementDate)) ? null : _settlementDate;
            }
            set
            {
                _settlementDate = value;
            }
        }

        /// <summary>
        /// Obsolete. Use TraceResponse instead.
        /// </summary>
        private string _globalUid;
        [Obsolete]
        public string GlobalUid
        {
            get { return _globalUid; }
            set { _globalUid = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string globalUid
        {
            get
            {
                return (string.IsNullOrEmpty(_globalUid)) ? null : _globalUid;
            }
            set
            {
                _globalUid = value;
            }
        }
    }
}
