/*
 * Carries the fields of a DoLoyalty request and packs them into a frame through Tool.PackFrame.
 * Each public property shares its private field with an internal DataMember property, and those
 * internal members alone form the serialized contract, with Orders 1 to 14 and nulls omitted.
 * Common converts the two transaction-type values between the TransactionType enum and the stored
 * string. PackJson uses the internal members to decide whether to pack this object or a null
 * payload.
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
    /// DoLoyaltyRequest
    /// </summary>
    [DataContract]
    [Guid("7827DAEF-40DC-4131-9553-F600257954F5")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class DoLoyaltyRequest : Request
    {

        #region Fields

        /// <summary>
        /// Keeps the transaction type as a string. TransactionType converts it to and from the
        /// enum, and transactionType serializes it unchanged.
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
        /// This field is shared by the obsolete Original property and the original member, so it is
        /// serialized at Order 9 whichever one sets it.
        /// </summary>
        private Original _original;
        private MultiMerchant _multiMerchant;
        private HostCredentialRequest _hostCredential;
        /// <summary>
        /// Backs SignatureInformation. It comes right after host credential in the serialized
        /// order.
        /// </summary>
        private SignatureRequest _signatureInformation;
        private HostTraceRequest _hostTraceInformation;
        /// <summary>
        /// Uses the same string-backed storage as _transactionType, for the original transaction
        /// type.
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
                // The stored string is parsed on every read. A value set by deserialization is
                // only interpreted here.
                return Common.ParseStringToTransactionType(_transactionType);
            }
            set
            {
                // Only the string form is kept, and transactionType writes that string out.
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
            // Obsolete warns callers at compile time only. A value assigned here still appears in
            // the packed frame.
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
                // Each read parses the string again, just as TransactionType does.
                return Common.ParseStringToTransactionType(_originalTransactionType);
            }
            set
            {
                _originalTransactionType = Common.ParseTransactionTypeToString(value);
            }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Only DataMember members are serialized. Each one is keyed by its member name, placed by
        /// its Order, and dropped when null because EmitDefaultValue is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionType
        {
            get
            {
                // An empty string becomes null so that it is omitted, the same as an unset value.
                // For example, "" here produces no transactionType entry and fails the first check
                // in PackJson.
                return string.IsNullOrEmpty(_transactionType) ? null : _transactionType;
            }
            set
            {
                // The raw incoming string is stored as it is. It is parsed only by the
                // TransactionType getter.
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
        /// Remains part of the contract even though the matching public property is obsolete.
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
        /// Orders run from 1 to 14 without a gap, so signature information takes 12 and host trace
        /// takes 13.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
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

        [DataMember(EmitDefaultValue = false, Order = 13)]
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
        /// Has the highest Order in this class, so the original transaction type is written last.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string originalTransactionType
        {
            get
            {
                // An empty original type is mapped to null. It is therefore omitted and ignored by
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
            // Each call creates its own Tool.
            Tool t = new Tool();
            
            // Each branch makes the same PackFrame call, so the check order only determines where
            // the scan stops. For example, with only SignatureInformation set, eleven checks fail
            // and the twelfth packs this. Because the checks go through the internal members, an
            // empty type string counts as unset.
            if (transactionType != null)
                return t.PackFrame(this, "DoLoyalty");
            if (amountInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            if (accountInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            if (traceInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            if (cashierInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            if (restaurant != null)
                return t.PackFrame(this, "DoLoyalty");
            if (transactionBehavior != null)
                return t.PackFrame(this, "DoLoyalty");
            if (hostInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            if (original != null)
                return t.PackFrame(this, "DoLoyalty");
            if (multiMerchant != null)
                return t.PackFrame(this, "DoLoyalty");
            if (hostCredential != null)
                return t.PackFrame(this, "DoLoyalty");
            if (signatureInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            if (hostTraceInformation != null)
                return t.PackFrame(this, "DoLoyalty");
            // This is the final check among the fourteen members.
            if (originalTransactionType != null)
                return t.PackFrame(this, "DoLoyalty");

            
            // Reached only when all fourteen members are null. The DoLoyalty frame is then packed
            // with a null payload.
            return t.PackFrame(null, "DoLoyalty");
        }

        #endregion
    }
}
