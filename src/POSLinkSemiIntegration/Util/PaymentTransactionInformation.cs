/*
 * Extends TransactionInformation with thirteen more string values, among them a discount, a
 * signature status, an original tip amount, signature data and five print lines. The class and
 * every public property are marked Obsolete, so code compiled against them gets warnings. The
 * internal lower-case properties that the data contract serializer uses carry no such mark and
 * keep reading and writing the same private fields. Each public property returns its field as
 * stored, while the internal getter gives the serializer null for an empty string, which
 * EmitDefaultValue = false then omits. SignatureStatus alone is enum-typed and kept as a string
 * code.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// This class consists of information about transaction.
    /// </summary>
    [Obsolete]
    [DataContract]
    [ComVisible(true), Guid("B80749B4-67E9-4A13-AC45-9B2852FDEC68"),
        ClassInterface(ClassInterfaceType.AutoDual)]
    public class PaymentTransactionInformation : TransactionInformation
    {
        /// <summary>
        /// The amount is kept as text and nothing here parses it, so a value like "1.50" or "150"
        /// is serialized exactly as set.
        /// </summary>
        private string _discountAmount;
        [Obsolete]
        public string DiscountAmount
        {
            get { return _discountAmount; }
            set
            {
                _discountAmount = value;
            }
        }
        /// <summary>
        /// Order = 1 ranks discountAmount first among this class's members; members of
        /// TransactionInformation, if it declares any, are written before all thirteen.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string discountAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_discountAmount))
                {
                    return null;
                }
                else
                {
                    return _discountAmount;
                }
            }
            set { _discountAmount = value; }
        }
        /// <summary>
        /// Holds the string code for SignatureStatus; the enum exists only at the public property.
        /// </summary>
        private string _signatureStatus;
        [Obsolete]
        public SignatureResponseStatus SignatureStatus
        {
            // Re-parses the stored code through Common on each read, so a code that arrived by
            // deserialization is reflected at once; for a null or unknown code the result is
            // whatever that helper returns.
            get { return Common.ParseStringToSignatureResponseStatus(_signatureStatus); }
            set
            {
                // Stores the converted code, so setting SignatureStatus immediately changes what
                // signatureStatus serializes.
                _signatureStatus = Common.ParseSignatureResponseStatusToString(value);
            }
        }
        /// <summary>
        /// Returns the code text, never the enum, so serialization does not depend on the Common
        /// conversions.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string signatureStatus
        {
            get
            {
                if (string.IsNullOrEmpty(_signatureStatus))
                {
                    return null;
                }
                else
                {
                    return _signatureStatus;
                }
            }
            set { _signatureStatus = value; }
        }
        private string _sn;
        [Obsolete]
        public string Sn
        {
            get { return _sn; }
            set
            {
                _sn = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string sn
        {
            get
            {
                if (string.IsNullOrEmpty(_sn))
                {
                    return null;
                }
                else
                {
                    return _sn;
                }
            }
            set { _sn = value; }
        }
        /// <summary>
        /// SettlementDate is text. No date parsing or format check happens, so any string set here
        /// is written unchanged.
        /// </summary>
        private string _settlementDate;
        [Obsolete]
        public string SettlementDate
        {
            get { return _settlementDate; }
            set
            {
                _settlementDate = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string settlementDate
        {
            get
            {
                if (string.IsNullOrEmpty(_settlementDate))
                {
                    return null;
                }
                else
                {
                    return _settlementDate;
                }
            }
            set { _settlementDate = value; }
        }
        /// <summary>
        /// GlobalUid is not checked for uniqueness or format; it is only stored and passed through.
        /// </summary>
        private string _globalUid;
        [Obsolete]
        public string GlobalUid
        {
            get { return _globalUid; }
            set
            {
                _globalUid = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string globalUid
        {
            get
            {
                if (string.IsNullOrEmpty(_globalUid))
                {
                    return null;
                }
                else
                {
                    return _globalUid;
                }
            }
            set { _globalUid = value; }
        }
        /// <summary>
        /// OriginalTipAmount is stored apart from DiscountAmount and from any amount in the base
        /// class; nothing here computes one from another.
        /// </summary>
        private string _originalTipAmount;
        [Obsolete]
        public string OriginalTipAmount
        {
            get { return _originalTipAmount; }
            set
            {
                _originalTipAmount = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string originalTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_originalTipAmount))
                {
                    return null;
                }
                else
                {
                    return _originalTipAmount;
                }
            }
            set { _originalTipAmount = value; }
        }
        private string _edcType;
        [Obsolete]
        public string EdcType
        {
            get { return _edcType; }
            set
            {
                _edcType = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string edcType
        {
            get
            {
                if (string.IsNullOrEmpty(_edcType))
                {
                    return null;
                }
                else
                {
                    return _edcType;
                }
            }
            set { _edcType = value; }
        }
        /// <summary>
        /// SignatureData has no size limit in this class and is serialized in full at Order 8,
        /// however long it is.
        /// </summary>
        private string _signatureData;
        [Obsolete]
        public string SignatureData
        {
            get { return _signatureData; }
            set
            {
                _signatureData = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string signatureData
        {
            get
            {
                if (string.IsNullOrEmpty(_signatureData))
                {
                    return null;
                }
                else
                {
                    return _signatureData;
                }
            }
            set { _signatureData = value; }
        }
        /// <summary>
        /// PrintLine1 to PrintLine5 are five separate fields at Order 9 to 13 rather than a
        /// collection. An empty line is omitted, but the other lines keep their own member names,
        /// so the output still shows which line numbers were present.
        /// </summary>
        private string _printLine1;
        [Obsolete]
        public string PrintLine1
        {
            get { return _printLine1; }
            set
            {
                _printLine1 = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string printLine1
        {
            get
            {
                if (string.IsNullOrEmpty(_printLine1))
                {
                    return null;
                }
                else
                {
                    return _printLine1;
                }
            }
            set { _printLine1 = value; }
        }
        private string _printLine2;
        [Obsolete]
        public string PrintLine2
        {
            get { return _printLine2; }
            set
            {
                _printLine2 = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string printLine2
        {
            get
            {
                if (string.IsNullOrEmpty(_printLine2))
                {
                    return null;
                }
                else
                {
                    return _printLine2;
                }
            }
            set { _printLine2 = value; }
        }
        private string _printLine3;
        [Obsolete]
        public string PrintLine3
        {
            get { return _printLine3; }
            set
            {
                _printLine3 = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string printLine3
        {
            get
            {
                if (string.IsNullOrEmpty(_printLine3))
                {
                    return null;
                }
                else
                {
                    return _printLine3;
                }
            }
            set { _printLine3 = value; }
        }
        private string _printLine4;
        [Obsolete]
        public string PrintLine4
        {
            get { return _printLine4; }
            set
            {
                _printLine4 = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string printLine4
        {
            get
            {
                if (string.IsNullOrEmpty(_printLine4))
                {
                    return null;
                }
                else
                {
                    return _printLine4;
                }
            }
            set { _printLine4 = value; }
        }
        private string _printLine5;
        [Obsolete]
        public string PrintLine5
        {
            get { return _printLine5; }
            set
            {
                _printLine5 = value;
            }
        }
        /// <summary>
        /// printLine5 has the highest Order, 13, so it is written last among this class's members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string printLine5
        {
            get
            {
                if (string.IsNullOrEmpty(_printLine5))
                {
                    return null;
                }
                else
                {
                    return _printLine5;
                }
            }
            // Deserialization writes the incoming text here unchanged. A line absent from the
            // input leaves the field null, and PrintLine5 then returns null.
            set { _printLine5 = value; }
        }
    }
}
