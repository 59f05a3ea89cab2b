/*
 * Builds the "DoCredit" command from a credit transaction request and packs it into bytes for
 * sending. Callers fill the public properties. Each public property shares its backing field with
 * an internal lowercase twin that carries [DataMember], so the data contract serializer sees only
 * the internal names, in their Order sequence 1 through 26. String members are stored in their
 * wire form, and the internal string getters turn empty strings into null so that EmitDefaultValue
 * = false leaves them out. PackJson passes this object to Tool.PackFrame when any member is set,
 * and null when none is.
 */
using POSLinkAdmin;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Transaction
{
    [DataContract]
    [ComVisible(true), Guid("9569D597-BCB5-4945-9026-CE11D9C8CF71"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoCreditRequest : POSLinkAdmin.Request
    {
        /// <summary>
        /// Holds the transaction type as the string from Common.ParseTransactionTypeToString, not
        /// as the enum, so the serializer writes the string and the enum property converts on every
        /// read.
        /// </summary>
        private string _transactionType;
        private POSLinkAdmin.Util.AmountRequest _amountInformation;
        private AccountRequest _accountInformation;
        private TraceRequest _traceInformation;
        private AvsRequest _avsInformation;
        private CashierRequest _cashierInformation;
        private CommercialRequest _commercialInformation;
        private MotoECommerceRequest _motoECommerceInformation;
        private Restaurant _restaurant;
        private TransactionBehaviorRequest _transactionBehavior;
        private HostInformationRequest _hostInformation;
        private Original _original;
        private FleetCardRequest _fleetCard;
        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        private Lodging _lodging;
        private AutoRental _autoRental;
        private HostCredentialRequest _hostCredential;
        private CofRequest _cofInformation;
        private SignatureRequest _signatureInformation;
        private HostTraceRequest _hostTraceInformation;
        /// <summary>
        /// Stored the same way as _transactionType, in string form behind an enum-typed public
        /// property.
        /// </summary>
        private string _originalTransactionType;
        private FsaData _fsaData;
        /// <summary>
        /// _payloadData and _uid hold plain strings exactly as the caller set them, with no
        /// conversion.
        /// </summary>
        private string _payloadData;
        private string _uid;
        /// <summary>
        /// An array member: an empty array is still non-null, so it is serialized and also counts
        /// as set in PackJson.
        /// </summary>
        private FleetDataEntry[] _fleetDataEntry;
        private QuasiCashPurchaseInformationRequest _quasiCashPurchaseInformation;

        /// <summary>
        /// Transaction Type
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType { get { return Common.ParseStringToTransactionType(_transactionType); } set { _transactionType = Common.ParseTransactionTypeToString(value); } }
        /// <summary>
        /// Order fixes this member's position among the serialized members. EmitDefaultValue =
        /// false omits it when null, and the getter below returns null for an empty string too, so
        /// "" and null produce the same output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionType { get { if (String.IsNullOrEmpty(_transactionType)) return null; else return _transactionType; } set { _transactionType = value; } }
        /// <summary>
        /// Amount Request
        /// </summary>
        public POSLinkAdmin.Util.AmountRequest AmountInformation { get { return _amountInformation; } set { _amountInformation = value; } }
        /// <summary>
        /// Reference-type members like this one are passed through unchanged, so a non-null object
        /// is written and counts as set even when none of its own fields are filled.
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
        /// Avs Request
        /// </summary>
        public AvsRequest AvsInformation { get { return _avsInformation; } set { _avsInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal AvsRequest avsInformation { get { return _avsInformation; } set { _avsInformation = value; } }
        /// <summary>
        /// Cashier Request
        /// </summary>
        public CashierRequest CashierInformation { get { return _cashierInformation; } set { _cashierInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal CashierRequest cashierInformation { get { return _cashierInformation; } set { _cashierInformation = value; } }
        /// <summary>
        /// Commercial Request
        /// </summary>
        public CommercialRequest CommercialInformation { get { return _commercialInformation; } set { _commercialInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal CommercialRequest commercialInformation { get { return _commercialInformation; } set { _commercialInformation = value; } }
        /// <summary>
        /// MOTO ECommerce Request
        /// </summary>
        public MotoECommerceRequest MotoECommerceInformation { get { return _motoECommerceInformation; } set { _motoECommerceInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal MotoECommerceRequest motoECommerceInformation { get { return _motoECommerceInformation; } set { _motoECommerceInformation = value; } }
        /// <summary>
        /// Restaurant
        /// </summary>
        public Restaurant Restaurant { get { return _restaurant; } set { _restaurant = value; } }
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal Restaurant restaurant { get { return _restaurant; } set { _restaurant = value; } }
        /// <summary>
        /// Transaction Behavior Request
        /// </summary>
        public TransactionBehaviorRequest TransactionBehavior { get { return _transactionBehavior; } set { _transactionBehavior = value; } }
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal TransactionBehaviorRequest transactionBehavior { get { return _transactionBehavior; } set { _transactionBehavior = value; } }
        /// <summary>
        /// Host Information Request
        /// </summary>
        public HostInformationRequest HostInformation { get { return _hostInformation; } set { _hostInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal HostInformationRequest hostInformation { get { return _hostInformation; } set { _hostInformation = value; } }
        /// <summary>
        /// Original 
        /// </summary>
        [Obsolete]
        public Original Original { get { return _original; } set { _original = value; } }
        /// <summary>
        /// The public Original property is marked [Obsolete], but this internal twin is still
        /// serialized at Order 12 whenever the field is non-null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal Original original { get { return _original; } set { _original = value; } }
        /// <summary>
        /// Fleet Card
        /// </summary>
        public FleetCardRequest FleetCard { get { return _fleetCard; } set { _fleetCard = value; } }
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal FleetCardRequest fleetCard { get { return _fleetCard; } set { _fleetCard = value; } }
        /// <summary>
        /// Multi Merchant
        /// </summary>
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant { get { return _multiMerchant; } set { _multiMerchant = value; } }
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal POSLinkAdmin.Util.MultiMerchant multiMerchant { get { return _multiMerchant; } set { _multiMerchant = value; } }
        /// <summary>
        /// Lodging
        /// </summary>
        public Lodging Lodging { get { return _lodging; } set { _lodging = value; } }
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal Lodging lodging { get { return _lodging; } set { _lodging = value; } }
        /// <summary>
        /// Auto Rental
        /// </summary>
        public AutoRental AutoRental { get { return _autoRental; } set { _autoRental = value; } }
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal AutoRental autoRental { get { return _autoRental; } set { _autoRental = value; } }
        /// <summary>
        /// Host Credential
        /// </summary>
        public HostCredentialRequest HostCredential { get { return _hostCredential; } set { _hostCredential = value; } }
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal HostCredentialRequest hostCredential { get { return _hostCredential; } set { _hostCredential = value; } }
        /// <summary>
        /// COF Information
        /// </summary>
        public CofRequest CofInformation { get { return _cofInformation; } set { _cofInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal CofRequest cofInformation { get { return _cofInformation; } set { _cofInformation = value; } }
        /// <summary>
        /// Signature Information
        /// </summary>
        public SignatureRequest SignatureInformation { get { return _signatureInformation; } set { _signatureInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal SignatureRequest signatureInformation { get { return _signatureInformation; } set { _signatureInformation = value; } }
        /// <summary>
        /// Host Trace Information
        /// </summary>
        public HostTraceRequest HostTraceInformation { get { return _hostTraceInformation; } set { _hostTraceInformation = value; } }
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal HostTraceRequest hostTraceInformation { get { return _hostTraceInformation; } set { _hostTraceInformation = value; } }
        /// <summary>
        /// Original Transaction Type
        /// </summary>
        public POSLinkAdmin.Const.TransactionType OriginalTransactionType { get { return Common.ParseStringToTransactionType(_originalTransactionType); } set { _originalTransactionType = Common.ParseTransactionTypeToString(value); } }
        /// <summary>
        /// The OriginalTransactionType enum property writes its converted string here, and an empty
        /// string is emitted as nothing, as with transactionType.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string originalTransactionType { get { if (String.IsNullOrEmpty(_originalTransactionType)) return null; else return _originalTransactionType; } set { _originalTransactionType = value; } }
        /// <summary>
        /// Fsa Data
        /// </summary>
        public FsaData FsaData { get { return _fsaData; } set { _fsaData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal FsaData fsaData { get { return _fsaData; } set { _fsaData = value; } }
        /// <summary>
        /// Payload Data
        /// </summary>
        public string PayloadData { get { return _payloadData; } set { _payloadData = value; } }
        /// <summary>
        /// Only the empty-to-null mapping happens here; any other PayloadData string is written as
        /// given.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal string payloadData { get { if (String.IsNullOrEmpty(_payloadData)) return null; else return _payloadData; } set { _payloadData = value; } }
        /// <summary>
        /// UID
        /// </summary>
        public string Uid { get { return _uid; } set { _uid = value; } }
        /// <summary>
        /// Setting Uid to "" cannot be told apart from leaving it unset, both in the serialized
        /// output and in PackJson.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal string uid { get { if (String.IsNullOrEmpty(_uid)) return null; else return _uid; } set { _uid = value; } }
        /// <summary>
        /// Fleet Data Entry
        /// </summary>
        public FleetDataEntry[] FleetDataEntry { get { return _fleetDataEntry; } set { _fleetDataEntry = value; } }
        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal FleetDataEntry[] fleetDataEntry { get { return _fleetDataEntry; } set { _fleetDataEntry = value; } }
        /// <summary>
        /// Quasi Cash Purchase Data Entry
        /// </summary>
        public QuasiCashPurchaseInformationRequest QuasiCashPurchaseInformation { get { return _quasiCashPurchaseInformation; } set { _quasiCashPurchaseInformation = value; } }
        /// <summary>
        /// Order 26 is the highest in this class, so this member is written after all the others.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 26)]
        internal QuasiCashPurchaseInformationRequest quasiCashPurchaseInformation { get { return _quasiCashPurchaseInformation; } set { _quasiCashPurchaseInformation = value; } }

        /// <summary>
        /// Returns the packed "DoCredit" frame. Each check reads an internal getter, so empty
        /// strings count as unset. The first non-null member found ends the search, and every such
        /// branch makes the same call, PackFrame(this, "DoCredit"), so which member is found first
        /// does not change the result.
        /// </summary>
        internal byte[] PackJson()
        {
            // A new Tool is created on each call and used only for the single PackFrame call
            // below.
            Tool tool;
            tool = new Tool();
            // Example: a request with only AmountInformation set fails this check and returns at
            // the amountInformation check with the whole object. A request whose transactionType
            // string is non-empty returns here.
            if (transactionType != null)
                return tool.PackFrame(this, "DoCredit");
            if (amountInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (accountInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (traceInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (avsInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (cashierInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (commercialInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (motoECommerceInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (restaurant != null)
                return tool.PackFrame(this, "DoCredit");
            if (transactionBehavior != null)
                return tool.PackFrame(this, "DoCredit");
            if (hostInformation != null)
                return tool.PackFrame(this, "DoCredit");
            // Checked even though the public Original property is obsolete, so setting it alone
            // makes the request count as non-empty.
            if (original != null)
                return tool.PackFrame(this, "DoCredit");
            if (fleetCard != null)
                return tool.PackFrame(this, "DoCredit");
            if (multiMerchant != null)
                return tool.PackFrame(this, "DoCredit");
            if (lodging != null)
                return tool.PackFrame(this, "DoCredit");
            if (autoRental != null)
                return tool.PackFrame(this, "DoCredit");
            if (hostCredential != null)
                return tool.PackFrame(this, "DoCredit");
            if (cofInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (signatureInformation != null)
                return tool.PackFrame(this, "DoCredit");
            if (hostTraceInformation != null)
                return tool.PackFrame(this, "DoCredit");
            // Uses the internal getter, so an OriginalTransactionType that converts to an empty
            // string is treated as unset.
            if (originalTransactionType != null)
                return tool.PackFrame(this, "DoCredit");
            if (fsaData != null)
                return tool.PackFrame(this, "DoCredit");
            // A PayloadData of "" does not make the request non-empty; any other string does.
            if (payloadData != null)
                return tool.PackFrame(this, "DoCredit");
            if (uid != null)
                return tool.PackFrame(this, "DoCredit");
            // Checks only for null, so a zero-length FleetDataEntry array passes this test and the
            // full object is sent.
            if (fleetDataEntry != null)
                return tool.PackFrame(this, "DoCredit");
            if (quasiCashPurchaseInformation != null)
                return tool.PackFrame(this, "DoCredit");
            // Reached only when all 26 checked members are null, with empty strings counting as
            // null. PackFrame then receives null instead of this, under the same "DoCredit" name.
            return tool.PackFrame(null, "DoCredit");
        }
    }
}
