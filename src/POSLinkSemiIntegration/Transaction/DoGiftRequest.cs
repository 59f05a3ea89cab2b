/*
 * Holds the fields of a DoGift request and turns them into a frame through Tool.PackFrame. Callers
 * set the public properties. Each public property writes a private field that an internal
 * DataMember property also exposes, and the contract consists only of those internal members, in a
 * fixed Order and with nulls omitted. The transaction type and the original transaction type live
 * as strings, converted to and from the TransactionType enum by Common. PackJson packs this object
 * if any serialized member is non-null and packs null otherwise, always under the name DoGift.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using POSLinkCommon;
using POSLinkAdmin;
using POSLinkAdmin.Util;
using POSLinkAdmin.Const;
using POSLinkSemiIntegration.Util;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// DoGiftRequest
    /// </summary>
    [DataContract]
    [Guid("C10628F7-C0A3-4A33-85FB-2D2A39AA92FE")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class DoGiftRequest : Request
    {

        #region Fields

        /// <summary>
        /// Holds the transaction type as a string, shared by the enum-typed TransactionType
        /// property and the string-typed transactionType member.
        /// </summary>
        private string _transactionType;
        private AmountRequest _amountInformation;
        private AccountRequest _accountInformation;
        private TraceRequest _traceInformation;
        private CashierRequest _cashierInformation;
        private Restaurant _restaurant;
        private TransactionBehaviorRequest _transactionBehavior;
        private HostInformationRequest _hostInformation;
        /// <summary>
        /// Written through either the obsolete Original property or the original member. Either
        /// way, the value is serialized at Order 9.
        /// </summary>
        private Original _original;
        private MultiMerchant _multiMerchant;
        private HostCredentialRequest _hostCredential;
        /// <summary>
        /// The checks only test for null, so an empty array counts as present for both
        /// serialization and PackJson.
        /// </summary>
        private TaxDetail[] _taxDetails;
        private SignatureRequest _signatureInformation;
        private HostTraceRequest _hostTraceInformation;
        /// <summary>
        /// Uses the same string storage as _transactionType, for the type of the original
        /// transaction.
        /// </summary>
        private string _originalTransactionType;

        #region Properties

        /// <summary>
        /// transaction type
        /// </summary>
        [IgnoreDataMember]
        public TransactionType TransactionType
        {
            get
            {
                // Each read parses the stored string. A raw value from deserialization is never
                // validated until this getter runs.
                return Common.ParseStringToTransactionType(_transactionType);
            }
            set
            {
                // Only the string form is kept, and that string is what transactionType
                // serializes.
                _transactionType = Common.ParseTransactionTypeToString(value);
            }
        }

        /// <summary>
        /// amount information
        /// </summary>
        public AmountRequest AmountInformation
        {
            get
            {
                return _amountInformation;
            }
            set
            {
                _amountInformation = value;
            }
        }

        /// <summary>
        /// account information
        /// </summary>
        public AccountRequest AccountInformation
        {
            get
            {
                return _accountInformation;
            }
            set
            {
                _accountInformation = value;
            }
        }

        /// <summary>
        /// trace information
        /// </summary>
        public TraceRequest TraceInformation
        {
            get
            {
                return _traceInformation;
            }
            set
            {
                _traceInformation = value;
            }
        }

        /// <summary>
        /// cashier information
        /// </summary>
        public CashierRequest CashierInformation
        {
            get
            {
                return _cashierInformation;
            }
            set
            {
                _cashierInformation = value;
            }
        }

        /// <summary>
        /// restaurant
        /// </summary>
        public Restaurant Restaurant
        {
            get
            {
                return _restaurant;
            }
            set
            {
                _restaurant = value;
            }
        }

        /// <summary>
        /// transaction behavior information
        /// </summary>
        public TransactionBehaviorRequest TransactionBehavior
        {
            get
            {
                return _transactionBehavior;
            }
            set
            {
                _transactionBehavior = value;
            }
        }

        /// <summary>
        /// host information
        /// </summary>
        public HostInformationRequest HostInformation
        {
            get
            {
                return _hostInformation;
            }
            set
            {
                _hostInformation = value;
            }
        }

        /// <summary>
        /// original
        /// </summary>
        [Obsolete]
        public Original Original
        {
            get
            {
                return _original;
            }
            // Obsolete affects callers only at compile time. Whatever is assigned here is still
            // sent in the frame.
            set
            {
                _original = value;
            }
        }

        /// <summary>
        /// merchant information
        /// </summary>
        public MultiMerchant MultiMerchant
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
        /// host credential
        /// </summary>
        public HostCredentialRequest HostCredential
        {
            get
            {
                return _hostCredential;
            }
            set
            {
                _hostCredential = value;
            }
        }

        /// <summary>
        /// tax details.
        /// </summary>
        public TaxDetail[] TaxDetails
        {
            get
            {
                return _taxDetails;
            }
            set
            {
                _taxDetails = value;
            }
        }

        /// <summary>
        /// signature information
        /// </summary>
        public SignatureRequest SignatureInformation
        {
            get
            {
                return _signatureInformation;
            }
            set
            {
                _signatureInformation = value;
            }
        }

        /// <summary>
        /// host trace information
        /// </summary>
        public HostTraceRequest HostTraceInformation
        {
            get
            {
                return _hostTraceInformation;
            }
            set
            {
                _hostTraceInformation = value;
            }
        }

        /// <summary>
        /// original transaction type
        /// </summary>
        [IgnoreDataMember]
        public TransactionType OriginalTransactionType
        {
            get
            {
                // Each read parses the stored string, the same way TransactionType does.
                return Common.ParseStringToTransactionType(_originalTransactionType);
            }
            set
            {
                // Stores the enum as a string for the originalTransactionType member to emit.
                _originalTransactionType = Common.ParseTransactionTypeToString(value);
            }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Members without DataMember are not serialized. EmitDefaultValue = false omits null
        /// members, and Order places each member in the sequence 1 to 15, which has no gap in this
        /// class.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionType
        {
            get
            {
                // Turns "" into null so that an empty type is omitted rather than written as an
                // empty key. For example, with _transactionType set to "", no transactionType
                // entry is produced and PackJson skips this check.
                return string.IsNullOrEmpty(_transactionType) ? null : _transactionType;
            }
            set
            {
                // Stores the deserialized string directly. Only the TransactionType getter parses
                // it.
                this._transactionType = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal AmountRequest amountInformation
        {
            get
            {
                return this._amountInformation;
            }
            set
            {
                _amountInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal AccountRequest accountInformation
        {
            get
            {
                return this._accountInformation;
            }
            set
            {
                _accountInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal TraceRequest traceInformation
        {
            get
            {
                return this._traceInformation;
            }
            set
            {
                _traceInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal CashierRequest cashierInformation
        {
            get
            {
                return this._cashierInformation;
            }
            set
            {
                _cashierInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal Restaurant restaurant
        {
            get
            {
                return this._restaurant;
            }
            set
            {
                _restaurant = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal TransactionBehaviorRequest transactionBehavior
        {
            get
            {
                return this._transactionBehavior;
            }
            set
            {
                _transactionBehavior = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal HostInformationRequest hostInformation
        {
            get
            {
                return this._hostInformation;
            }
            set
            {
                _hostInformation = value;
            }
        }

        /// <summary>
        /// This member is still in the contract, even though the public property that writes the
        /// same field is obsolete.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal Original original
        {
            get
            {
                return this._original;
            }
            set
            {
                _original = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal MultiMerchant multiMerchant
        {
            get
            {
                return this._multiMerchant;
            }
            set
            {
                _multiMerchant = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal HostCredentialRequest hostCredential
        {
            get
            {
                return this._hostCredential;
            }
            set
            {
                _hostCredential = value;
            }
        }

        /// <summary>
        /// The array is emitted whole when it is non-null. An empty array still counts as set.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal TaxDetail[] taxDetails
        {
            get
            {
                return this._taxDetails;
            }
            set
            {
                this._taxDetails = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal SignatureRequest signatureInformation
        {
            get
            {
                return this._signatureInformation;
            }
            set
            {
                this._signatureInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal HostTraceRequest hostTraceInformation
        {
            get
            {
                return this._hostTraceInformation;
            }
            set
            {
                this._hostTraceInformation = value;
            }
        }

        /// <summary>
        /// Applies the same empty-to-null rule as transactionType, here to the original type.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string originalTransactionType
        {
            get
            {
                // An empty original type comes back as null, so it is omitted and not counted by
                // PackJson.
                return string.IsNullOrEmpty(_originalTransactionType) ? null : _originalTransactionType;
            }
            set
            {
                this._originalTransactionType = value;
            }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Pack to json bytes.
        /// </summary>
        /// <returns></returns>
        internal byte[] PackJson()
        {
            // A fresh Tool is made for each packing.
            Tool t = new Tool();
            
            // All fifteen branches make the same call, so the order of the checks only affects how
            // soon the scan ends. For example, with only TaxDetails set, eleven checks fail and
            // the twelfth packs this. The checks go through the internal members, so an empty type
            // string does not count.
            if (transactionType != null)
                return t.PackFrame(this, "DoGift");
            if (amountInformation != null)
                return t.PackFrame(this, "DoGift");
            if (accountInformation != null)
                return t.PackFrame(this, "DoGift");
            if (traceInformation != null)
                return t.PackFrame(this, "DoGift");
            if (cashierInformation != null)
                return t.PackFrame(this, "DoGift");
            if (restaurant != null)
                return t.PackFrame(this, "DoGift");
            if (transactionBehavior != null)
                return t.PackFrame(this, "DoGift");
            if (hostInformation != null)
                return t.PackFrame(this, "DoGift");
            if (original != null)
                return t.PackFrame(this, "DoGift");
            if (multiMerchant != null)
                return t.PackFrame(this, "DoGift");
            if (hostCredential != null)
                return t.PackFrame(this, "DoGift");
            if (taxDetails != null)
                return t.PackFrame(this, "DoGift");
            if (signatureInformation != null)
                return t.PackFrame(this, "DoGift");
            if (hostTraceInformation != null)
                return t.PackFrame(this, "DoGift");
            // This is the last check. An original transaction type alone is enough to send the
            // full object.
            if (originalTransactionType != null)
                return t.PackFrame(this, "DoGift");

            
            // Reached only when all fifteen members are null. The frame is then built with a null
            // payload.
            return t.PackFrame(null, "DoGift");
        }

        #endregion
    }
}
