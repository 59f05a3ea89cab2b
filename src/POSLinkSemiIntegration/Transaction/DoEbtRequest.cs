/*
 * Holds the fields of a DoEbt request and packs them into a frame through Tool.PackFrame. Callers
 * fill the public properties. Each public property shares its backing field with an internal twin
 * marked DataMember, and only those twins are in the data contract, each with a fixed Order and
 * with null values left out. The transaction type and the original transaction type are kept as
 * strings: Common converts the enum to a string on each set and back to the enum on each get, so
 * the enum view and the serialized form always read the same field. PackJson checks the internal
 * twins and sends this object as the payload if any of them is non-null, or null if none is set.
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
    /// DoEbtRequest
    /// </summary>
    [DataContract]
    [Guid("29D33A62-2D87-4011-A788-9403538EFCEB")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class DoEbtRequest : Request
    {

        #region Fields

        /// <summary>
        /// Stores the string that Common produces, not the enum. The public TransactionType
        /// property and the internal transactionType property both read and write this one field,
        /// so a value set through either is seen by the other.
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
        /// Backs both the obsolete Original property and the serialized original member, so a value
        /// put here is still packed at Order 9.
        /// </summary>
        private Original _original;
        private MultiMerchant _multiMerchant;
        private HostCredentialRequest _hostCredential;
        /// <summary>
        /// An empty array is still non-null, so it counts as set both in serialization and in the
        /// checks in PackJson.
        /// </summary>
        private TaxDetail[] _taxDetails;
        private SignatureRequest _signatureInformation;
        private HostTraceRequest _hostTraceInformation;
        /// <summary>
        /// Uses the same string-backed scheme as _transactionType, applied to the original
        /// transaction type.
        /// </summary>
        private string _originalTransactionType;
        /// <summary>
        /// Backs EwicInformation and the ewicInformation member, which has the highest Order in
        /// this class.
        /// </summary>
        private EwicInformationRequest _ewicInformation;

        #region Properties

        /// <summary>
        /// transaction type
        /// </summary>
        [IgnoreDataMember]
        public TransactionType TransactionType
        {
            get
            {
                // The string is converted on every read. A value that deserialization stored
                // through transactionType only becomes an enum here.
                return Common.ParseStringToTransactionType(_transactionType);
            }
            set
            {
                // The enum is stored in its string form, which is what the transactionType member
                // later emits.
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
            // Obsolete only raises a compile-time warning for callers. A value set here still
            // reaches the frame through the original member.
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
                // Like TransactionType, this parses the stored string again on each read.
                return Common.ParseStringToTransactionType(_originalTransactionType);
            }
            set
            {
                // The enum is stored as a string, and originalTransactionType later emits that
                // string.
                _originalTransactionType = Common.ParseTransactionTypeToString(value);
            }
        }

        /// <summary>
        /// ewic information.
        /// </summary>
        public EwicInformationRequest EwicInformation
        {
            get
            {
                return _ewicInformation;
            }
            set
            {
                _ewicInformation = value;
            }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Only members marked DataMember are part of the contract. Each member name becomes the
        /// key, Order fixes its place in sequence, and EmitDefaultValue = false drops any member
        /// whose value is null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionType
        {
            get
            {
                // An empty string is mapped to null so that it is dropped like an unset value. For
                // example, if _transactionType is "", this returns null, no transactionType key is
                // written, and PackJson does not count it as set.
                return string.IsNullOrEmpty(_transactionType) ? null : _transactionType;
            }
            set
            {
                // The incoming string is stored as it is, with no check against the enum. Any
                // parsing waits until TransactionType is read.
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
        /// This member stays in the contract even though its public counterpart is marked obsolete.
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
        /// A null array is left out. An empty array is not null, so it is kept.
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

        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string originalTransactionType
        {
            get
            {
                // Uses the same empty-to-null mapping as transactionType, so an empty original
                // type is not emitted.
                return string.IsNullOrEmpty(_originalTransactionType) ? null : _originalTransactionType;
            }
            set
            {
                this._originalTransactionType = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal EwicInformationRequest ewicInformation
        {
            get
            {
                return this._ewicInformation;
            }
            set
            {
                this._ewicInformation = value;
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
            // A new Tool is created on each call and serves whichever PackFrame call is reached.
            Tool t = new Tool();
            
            // Each check reads an internal serialized property, so the empty-string rule of the
            // two type members applies here too. Every branch makes the same call, so the order of
            // the checks only decides where the scan stops. With only HostCredential set, ten
            // checks fail and the eleventh packs this.
            if (transactionType != null)
                return t.PackFrame(this, "DoEbt");
            if (amountInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (accountInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (traceInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (cashierInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (restaurant != null)
                return t.PackFrame(this, "DoEbt");
            if (transactionBehavior != null)
                return t.PackFrame(this, "DoEbt");
            if (hostInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (original != null)
                return t.PackFrame(this, "DoEbt");
            if (multiMerchant != null)
                return t.PackFrame(this, "DoEbt");
            if (hostCredential != null)
                return t.PackFrame(this, "DoEbt");
            if (taxDetails != null)
                return t.PackFrame(this, "DoEbt");
            if (signatureInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (hostTraceInformation != null)
                return t.PackFrame(this, "DoEbt");
            if (originalTransactionType != null)
                return t.PackFrame(this, "DoEbt");
            // This is the last of the sixteen checks. EWIC data alone is enough to send the whole
            // object.
            if (ewicInformation != null)
                return t.PackFrame(this, "DoEbt");

            
            // Reached only when all sixteen members are null, as in a new request with nothing
            // set. The frame then carries a null payload under the same DoEbt name.
            return t.PackFrame(null, "DoEbt");
        }

        #endregion
    }
}
