/*
 * Builds the "DoDebit" command from a debit request and packs it for sending. It follows the same
 * pattern as the credit request: callers set public properties, and the serializer reads internal
 * [DataMember] twins over the same backing fields, with strings mapped from empty to null so they
 * are left out. The debit request has 19 members, at Order 1 through 19, and adds a TaxDetails
 * array. Its Order numbers are its own, so a member shared with the credit request can sit at a
 * different position. PackJson passes this object to Tool.PackFrame when any member is set, and
 * null otherwise.
 */
using POSLinkAdmin;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// Only the internal [DataMember] properties are serialized. The fixed GUID and AutoDual
    /// interface tie COM clients to this class's identity and its public member layout, so changing
    /// either changes what those clients bind to.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("2D30ED56-A844-4CEA-9023-6A4318416F40"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoDebitRequest : POSLinkAdmin.Request
    {
        /// <summary>
        /// Kept in string form. The TransactionType enum property converts through Common on every
        /// get and set, so reading back a value gives Common.ParseStringToTransactionType applied
        /// to what ParseTransactionTypeToString stored.
        /// </summary>
        private string _transactionType;
        private POSLinkAdmin.Util.AmountRequest _amountInformation;
        /// <summary>
        /// These types are written with their full POSLinkSemiIntegration.Util namespace, while the
        /// amount and multi-merchant types come from POSLinkAdmin.Util.
        /// </summary>
        private POSLinkSemiIntegration.Util.AccountRequest _accountInformation;
        private POSLinkSemiIntegration.Util.TraceRequest _traceInformation;
        private POSLinkSemiIntegration.Util.CashierRequest _cashierInformation;
        private POSLinkSemiIntegration.Util.Restaurant _restaurant;
        private POSLinkSemiIntegration.Util.TransactionBehaviorRequest _transactionBehavior;
        private POSLinkSemiIntegration.Util.HostInformationRequest _hostInformation;
        private POSLinkSemiIntegration.Util.Original _original;
        private POSLinkSemiIntegration.Util.FleetCardRequest _fleetCard;
        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        private POSLinkSemiIntegration.Util.Lodging _lodging;
        private POSLinkSemiIntegration.Util.HostCredentialRequest _hostCredential;
        /// <summary>
        /// An array: null leaves it out, but a zero-length array is still serialized and counts as
        /// set in PackJson.
        /// </summary>
        private POSLinkSemiIntegration.Util.TaxDetail[] _taxDetails;
        private POSLinkSemiIntegration.Util.SignatureRequest _signatureInformation;
        private POSLinkSemiIntegration.Util.HostTraceRequest _hostTraceInformation;
        private string _originalTransactionType;
        private POSLinkSemiIntegration.Util.FsaData _fsaData;
        private POSLinkSemiIntegration.Util.QuasiCashPurchaseInformationRequest _quasiCashPurchaseInformation;

        /// <summary>
        /// Transaction Type
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType { get { return Common.ParseStringToTransactionType(_transactionType); } set { _transactionType = Common.ParseTransactionTypeToString(value); } }
        /// <summary>
        /// Order 1 of 19. With EmitDefaultValue = false a null is omitted, and the getter turns ""
        /// into null, so an empty type is omitted too.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionType { get { if (String.IsNullOrEmpty(_transactionType)) return null; else return _transactionType; } set { _transactionType = value; } }
        /// <summary>
        /// Amount Request
        /// </summary>
        public POSLinkAdmin.Util.AmountRequest AmountInformation { get { return _amountInformation; } set { _amountInformation = value; } }
        /// <summary>
        /// Passed through unchanged, so any non-null amount object is written even if none of its
        /// own fields are set.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal POSLinkAdmin.Util.AmountRequest amountInformation { get { return _amountInformation; } set { _amountInformation = value; } }
        /// <summary>
        /// Account Request
        /// </summary>
        public AccountRequest AccountInformation { get { return _accountInformation; } set { _accountInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal AccountRequest accountInformation { get { return _accountInformation; } set { _accountInformation = value; } }
        /// <summary>
        /// Trace Request
        /// </summary>
        public TraceRequest TraceInformation { get { return _traceInformation; } set { _traceInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal TraceRequest traceInformation { get { return _traceInformation; } set { _traceInformation = value; } }
        /// <summary>
        /// Cashier Request
        /// </summary>
        public CashierRequest CashierInformation { get { return _cashierInformation; } set { _cashierInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal CashierRequest cashierInformation { get { return _cashierInformation; } set { _cashierInformation = value; } }
        /// <summary>
        /// Restaurant
        /// </summary>
        public Restaurant Restaurant { get { return _restaurant; } set { _restaurant = value; } }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal Restaurant restaurant { get { return _restaurant; } set { _restaurant = value; } }
        /// <summary>
        /// Transaction Behavior Request
        /// </summary>
        public TransactionBehaviorRequest TransactionBehavior { get { return _transactionBehavior; } set { _transactionBehavior = value; } }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal TransactionBehaviorRequest transactionBehavior { get { return _transactionBehavior; } set { _transactionBehavior = value; } }
        /// <summary>
        /// Host Information Request
        /// </summary>
        public HostInformationRequest HostInformation { get { return _hostInformation; } set { _hostInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal HostInformationRequest hostInformation { get { return _hostInformation; } set { _hostInformation = value; } }
        /// <summary>
        /// Original 
        /// </summary>
        [Obsolete]
        public Original Original { get { return _original; } set { _original = value; } }
        /// <summary>
        /// Original is obsolete on the public side but is still serialized here at Order 9 when
        /// non-null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal Original original { get { return _original; } set { _original = value; } }
        /// <summary>
        /// Fleet Card
        /// </summary>
        [Obsolete]
        public FleetCardRequest FleetCard { get { return _fleetCard; } set { _fleetCard = value; } }
        /// <summary>
        /// FleetCard is marked [Obsolete] in this class, unlike in the credit request, yet setting
        /// it still sends it at Order 10.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal FleetCardRequest fleetCard { get { return _fleetCard; } set { _fleetCard = value; } }
        /// <summary>
        /// Multi Merchant
        /// </summary>
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant { get { return _multiMerchant; } set { _multiMerchant = value; } }
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal POSLinkAdmin.Util.MultiMerchant multiMerchant { get { return _multiMerchant; } set { _multiMerchant = value; } }
        /// <summary>
        /// Lodging
        /// </summary>
        public Lodging Lodging { get { return _lodging; } set { _lodging = value; } }
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal Lodging lodging { get { return _lodging; } set { _lodging = value; } }
        /// <summary>
        /// Host Credential
        /// </summary>
        public HostCredentialRequest HostCredential { get { return _hostCredential; } set { _hostCredential = value; } }
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal HostCredentialRequest hostCredential { get { return _hostCredential; } set { _hostCredential = value; } }
        /// <summary>
        /// Tax Detail Request
        /// </summary>
        public TaxDetail[] TaxDetails { get { return _taxDetails; } set { _taxDetails = value; } }
        /// <summary>
        /// The array is written at Order 14, between hostCredential and signatureInformation.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal TaxDetail[] taxDetails { get { return _taxDetails; } set { _taxDetails = value; } }
        /// <summary>
        /// Signature Information
        /// </summary>
        public SignatureRequest SignatureInformation { get { return _signatureInformation; } set { _signatureInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal SignatureRequest signatureInformation { get { return _signatureInformation; } set { _signatureInformation = value; } }
        /// <summary>
        /// Host Trace Information
        /// </summary>
        public HostTraceRequest HostTraceInformation { get { return _hostTraceInformation; } set { _hostTraceInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal HostTraceRequest hostTraceInformation { get { return _hostTraceInformation; } set { _hostTraceInformation = value; } }
        /// <summary>
        /// Original Transaction Type
        /// </summary>
        public POSLinkAdmin.Const.TransactionType OriginalTransactionType { get { return Common.ParseStringToTransactionType(_originalTransactionType); } set { _originalTransactionType = Common.ParseTransactionTypeToString(value); } }
        /// <summary>
        /// An OriginalTransactionType that converts to an empty string is left out, as with
        /// transactionType.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string originalTransactionType { get { if (String.IsNullOrEmpty(_originalTransactionType)) return null; else return _originalTransactionType; } set { _originalTransactionType = value; } }
        /// <summary>
        /// Fsa Data
        /// </summary>
        public FsaData FsaData { get { return _fsaData; } set { _fsaData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal FsaData fsaData { get { return _fsaData; } set { _fsaData = value; } }
        /// <summary>
        /// Quasi Cash Purchase Data Entry
        /// </summary>
        public QuasiCashPurchaseInformationRequest QuasiCashPurchaseInformation { get { return _quasiCashPurchaseInformation; } set { _quasiCashPurchaseInformation = value; } }
        /// <summary>
        /// Order 19 is the highest in this class, so this member is written last.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal QuasiCashPurchaseInformationRequest quasiCashPurchaseInformation { get { return _quasiCashPurchaseInformation; } set { _quasiCashPurchaseInformation = value; } }

        /// <summary>
        /// Returns the packed "DoDebit" frame. The checks stop at the first non-null internal
        /// member, but every hit makes the same call with this object, so the search order only
        /// decides how many checks run before returning.
        /// </summary>
        internal byte[] PackJson()
        {
            // A fresh Tool is created on every call, and nothing is kept between calls.
            Tool tool;
            tool = new Tool();
            // Example: a request with only TaxDetails set fails the thirteen checks before
            // taxDetails and returns there with the whole object.
            if (transactionType != null)
                return tool.PackFrame(this, "DoDebit");
            if (amountInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (accountInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (traceInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (cashierInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (restaurant != null)
                return tool.PackFrame(this, "DoDebit");
            if (transactionBehavior != null)
                return tool.PackFrame(this, "DoDebit");
            if (hostInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (original != null)
                return tool.PackFrame(this, "DoDebit");
            // Checked even though FleetCard is obsolete, so a request holding only a FleetCard
            // still packs the full object.
            if (fleetCard != null)
                return tool.PackFrame(this, "DoDebit");
            if (multiMerchant != null)
                return tool.PackFrame(this, "DoDebit");
            if (lodging != null)
                return tool.PackFrame(this, "DoDebit");
            if (hostCredential != null)
                return tool.PackFrame(this, "DoDebit");
            // A null test only, so new TaxDetail[0] counts as set.
            if (taxDetails != null)
                return tool.PackFrame(this, "DoDebit");
            if (signatureInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (hostTraceInformation != null)
                return tool.PackFrame(this, "DoDebit");
            if (originalTransactionType != null)
                return tool.PackFrame(this, "DoDebit");
            if (fsaData != null)
                return tool.PackFrame(this, "DoDebit");
            if (quasiCashPurchaseInformation != null)
                return tool.PackFrame(this, "DoDebit");
            // Reached only when all 19 members are null, with empty strings counting as null.
            // PackFrame then gets null rather than this, under the same "DoDebit" name.
            return tool.PackFrame(null, "DoDebit");
        }
    }
}
