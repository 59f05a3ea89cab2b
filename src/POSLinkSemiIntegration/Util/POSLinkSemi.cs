/*
 * Defines COM-visible response classes that hold their values as strings and serialize them
 * through data contracts. Each value lives in one private field that two properties reach. A
 * public PascalCase property reads and writes the field unchanged for .NET and COM callers. An
 * internal camelCase property marked as a DataMember is the one the data contract serializers use.
 * Its getter turns an empty string into null and every DataMember sets EmitDefaultValue to false,
 * so empty and unset values are both left out of the output, while on deserialization its setter
 * fills the same field that the public property reads.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using POSLinkAdmin;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using POSLinkSemiIntegration.Util;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Holds extra response values as plain strings, serialized in order 1 through 25. The fixed
    /// Guid is the COM class identifier, and AutoDual builds a class interface from the public
    /// members, so renaming, removing or reordering public properties changes what early-bound COM
    /// clients see. Only the internal lower-case properties are data members, so the serialized
    /// names are aci, transactionId and so on, not the public names.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("623D0D4A-3DA7-4E66-93F3-E33970ABB946")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AdditionalResponseData
    {
        /// <summary>
        /// Single storage for both Aci and aci. It carries no DataMember attribute, so the
        /// serializers reach it only through the aci property.
        /// </summary>
        private string _aci;
        /// <summary>
        /// Returns the field verbatim, so an empty string set here reads back as empty even though
        /// it will not be written out. Not marked as a data member, so it has no effect on the
        /// serialized form.
        /// </summary>
        public string Aci
        {
            get { return _aci; }
            set { _aci = value; }
        }

        /// <summary>
        /// Serialization view of the same field. Example: after Aci = "", this getter yields null
        /// and the aci member is skipped; after Aci = "X1" it is written as aci with the text X1.
        /// When reading, a missing aci leaves the field null because the setter is never called,
        /// while an empty aci stores an empty string. Being internal keeps it out of the COM class
        /// interface, but the data contract serializers still handle non-public members that carry
        /// DataMember.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string aci
        {
            get { return string.IsNullOrEmpty(_aci) ? null : this._aci; }
            set { this._aci = value; }
        }

        private string _transactionId;

        public string TransactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }

        /// <summary>
        /// Order 2 places this member right after aci. Every data member in this class has a
        /// distinct Order, so the output follows the numbers 1 to 25; the serializer falls back to
        /// alphabetical order only among members with equal Order.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string transactionId
        {
            get { return string.IsNullOrEmpty(_transactionId) ? null : this._transactionId; }
            set { this._transactionId = value; }
        }

        private string _cardLevelResult;

        public string CardLevelResult
        {
            get { return _cardLevelResult; }
            set { _cardLevelResult = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string cardLevelResult
        {
            get { return string.IsNullOrEmpty(_cardLevelResult) ? null : this._cardLevelResult; }
            set { this._cardLevelResult = value; }
        }

        private string _sourceReasonCode;

        public string SourceReasonCode
        {
            get { return _sourceReasonCode; }
            set { _sourceReasonCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string sourceReasonCode
        {
            get { return string.IsNullOrEmpty(_sourceReasonCode) ? null : this._sourceReasonCode; }
            set { this._sourceReasonCode = value; }
        }

        private string _bankNetData;

        public string BankNetData
        {
            get { return _bankNetData; }
            set { _bankNetData = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string bankNetData
        {
            get { return string.IsNullOrEmpty(_bankNetData) ? null : this._bankNetData; }
            set { this._bankNetData = value; }
        }

        private string _posEntryModeChange;

        public string PosEntryModeChange
        {
            get { return _posEntryModeChange; }
            set { _posEntryModeChange = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string posEntryModeChange
        {
            get { return string.IsNullOrEmpty(_posEntryModeChange) ? null : this._posEntryModeChange; }
            set { this._posEntryModeChange = value; }
        }

        private string _transactionEditErrorCode;

        public string TransactionEditErrorCode
        {
            get { return _transactionEditErrorCode; }
            set { _transactionEditErrorCode = value; }
        }

        /// <summary>
        /// Same empty-to-null rule as the other members. A whitespace-only value such as a single
        /// space is not empty, so it is kept and serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string transactionEditErrorCode
        {
            get { return string.IsNullOrEmpty(_transactionEditErrorCode) ? null : this._transactionEditErrorCode; }
            set { this._transactionEditErrorCode = value; }
        }

        private string _discoverProcessCode;

        public string DiscoverProcessCode
        {
            get { return _discoverProcessCode; }
            set { _discoverProcessCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string discoverProcessCode
        {
            get { return string.IsNullOrEmpty(_discoverProcessCode) ? null : this._discoverProcessCode; }
            set { this._discoverProcessCode = value; }
        }

        private string _discoverPosEntry;

        public string DiscoverPosEntry
        {
            get { return _discoverPosEntry; }
            set { _discoverPosEntry = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string discoverPosEntry
        {
            get { return string.IsNullOrEmpty(_discoverPosEntry) ? null : this._discoverPosEntry; }
            set { this._discoverPosEntry = value; }
        }

        private string _discoverResponseCode;

        public string DiscoverResponseCode
        {
            get { return _discoverResponseCode; }
            set { _discoverResponseCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string discoverResponseCode
        {
            get { return string.IsNullOrEmpty(_discoverResponseCode) ? null : this._discoverResponseCode; }
            set { this._discoverResponseCode = value; }
        }

        private string _posData;

        public string PosData
        {
            get { return _posData; }
            set { _posData = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string posData
        {
            get { return string.IsNullOrEmpty(_posData) ? null : this._posData; }
            set { this._posData = value; }
        }

        private string _discoverTransactionQualifier;

        public string DiscoverTransactionQualifier
        {
            get { return _discoverTransactionQualifier; }
            set { _discoverTransactionQualifier = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string discoverTransactionQualifier
        {
            get { return string.IsNullOrEmpty(_discoverTransactionQualifier) ? null : this._discoverTransactionQualifier; }
            set { this._discoverTransactionQualifier = value; }
        }

        private string _discoverNrid;

        public string DiscoverNrid
        {
            get { return _discoverNrid; }
            set { _discoverNrid = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string discoverNrid
        {
            get { return string.IsNullOrEmpty(_discoverNrid) ? null : this._discoverNrid; }
            set { this._discoverNrid = value; }
        }

        private string _transmissionDatetime;

        public string TransmissionDatetime
        {
            get { return _transmissionDatetime; }
            set { _transmissionDatetime = value; }
        }

        /// <summary>
        /// The stored text is passed through as is. Nothing here parses or checks it as a date, so
        /// any format set through TransmissionDatetime is serialized unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string transmissionDatetime
        {
            get { return string.IsNullOrEmpty(_transmissionDatetime) ? null : this._transmissionDatetime; }
            set { this._transmissionDatetime = value; }
        }

        private string _originalStan;

        public string OriginalStan
        {
            get { return _originalStan; }
            set { _originalStan = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string originalStan
        {
            get { return string.IsNullOrEmpty(_originalStan) ? null : this._originalStan; }
            set { this._originalStan = value; }
        }

        private string _cvvErrorCode;

        public string CvvErrorCode
        {
            get { return _cvvErrorCode; }
            set { _cvvErrorCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string cvvErrorCode
        {
            get { return string.IsNullOrEmpty(_cvvErrorCode) ? null : this._cvvErrorCode; }
            set { this._cvvErrorCode = value; }
        }

        private string _xCodeResponse;

        public string XCodeResponse
        {
            get { return _xCodeResponse; }
            set { _xCodeResponse = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string xCodeResponse
        {
            get { return string.IsNullOrEmpty(_xCodeResponse) ? null : this._xCodeResponse; }
            set { this._xCodeResponse = value; }
        }

        private string _authorizingNetworkId;

        public string AuthorizingNetworkId
        {
            get { return _authorizingNetworkId; }
            set { _authorizingNetworkId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string authorizingNetworkId
        {
            get { return string.IsNullOrEmpty(_authorizingNetworkId) ? null : this._authorizingNetworkId; }
            set { this._authorizingNetworkId = value; }
        }

        private string _termEntryCapable;

        public string TermEntryCapable
        {
            get { return _termEntryCapable; }
            set { _termEntryCapable = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string termEntryCapable
        {
            get { return string.IsNullOrEmpty(_termEntryCapable) ? null : this._termEntryCapable; }
            set { this._termEntryCapable = value; }
        }

        private string _posEntryMode;

        public string PosEntryMode
        {
            get { return _posEntryMode; }
            set { _posEntryMode = value; }
        }

        /// <summary>
        /// Uses its own field, separate from posEntryModeChange at Order 6, so setting one of the
        /// two never changes the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string posEntryMode
        {
            get { return string.IsNullOrEmpty(_posEntryMode) ? null : this._posEntryMode; }
            set { this._posEntryMode = value; }
        }

        private string _serviceCode;

        public string ServiceCode
        {
            get { return _serviceCode; }
            set { _serviceCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string serviceCode
        {
            get { return string.IsNullOrEmpty(_serviceCode) ? null : this._serviceCode; }
            set { this._serviceCode = value; }
        }

        private string _spendQInd;

        public string SpendQInd
        {
            get { return _spendQInd; }
            set { _spendQInd = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string spendQInd
        {
            get { return string.IsNullOrEmpty(_spendQInd) ? null : this._spendQInd; }
            set { this._spendQInd = value; }
        }

        private string _wltId;

        public string WltId
        {
            get { return _wltId; }
            set { _wltId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal string wltId
        {
            get { return string.IsNullOrEmpty(_wltId) ? null : this._wltId; }
            set { this._wltId = value; }
        }

        private string _localDateTime;

        public string LocalDateTime
        {
            get { return _localDateTime; }
            set { _localDateTime = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal string localDateTime
        {
            get { return string.IsNullOrEmpty(_localDateTime) ? null : this._localDateTime; }
            set { this._localDateTime = value; }
        }

        private string _emvTags;

        public string EmvTags
        {
            get { return _emvTags; }
            set { _emvTags = value; }
        }

        /// <summary>
        /// Order 25 is the highest in this class, so emvTags is written last when present. A member
        /// added after it needs the next free Order number to leave the existing sequence as it is.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal string emvTags
        {
            get { return string.IsNullOrEmpty(_emvTags) ? null : this._emvTags; }
            set { this._emvTags = value; }
        }
    }

    /// <summary>
    /// Holds response amounts, fees and balances as strings, serialized in order 1 through 17 under
    /// the lower-case internal names. Because they are strings, amounts are written exactly as
    /// stored, with no numeric formatting or validation, so the text 1000 stays 1000. The same COM
    /// and empty-to-null rules apply as in AdditionalResponseData.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("C0BA4C3A-5F37-46D7-8007-44A11B4CB826")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AmountResponse
    {
        private string _approvedAmount;

        public string ApprovedAmount
        {
            get { return _approvedAmount; }
            set { _approvedAmount = value; }
        }

        /// <summary>
        /// First member in the output. A zero amount given as "0" is not empty and is still
        /// written; only null or empty text is dropped.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string approvedAmount
        {
            get { return string.IsNullOrEmpty(_approvedAmount) ? null : this._approvedAmount; }
            set { this._approvedAmount = value; }
        }

        private string _amountDue;

        public string AmountDue
        {
            get { return _amountDue; }
            set { _amountDue = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string amountDue
        {
            get { return string.IsNullOrEmpty(_amountDue) ? null : this._amountDue; }
            set { this._amountDue = value; }
        }

        private string _tipAmount;

        public string TipAmount
        {
            get { return _tipAmount; }
            set { _tipAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string tipAmount
        {
            get { return string.IsNullOrEmpty(_tipAmount) ? null : this._tipAmount; }
            set { this._tipAmount = value; }
        }

        private string _cashBackAmount;

        public string CashBackAmount
        {
            get { return _cashBackAmount; }
            set { _cashBackAmount = value; }
        }

        /// <summary>
        /// cashBackAmount (Order 4) and approvedCashBackAmount (Order 12) use separate fields.
        /// Nothing here compares them or derives one from the other, so the output carries whatever
        /// each was set to.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string cashBackAmount
        {
            get { return string.IsNullOrEmpty(_cashBackAmount) ? null : this._cashBackAmount; }
            set { this._cashBackAmount = value; }
        }

        private string _merchantFee;

        public string MerchantFee
        {
            get { return _merchantFee; }
            set { _merchantFee = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string merchantFee
        {
            get { return string.IsNullOrEmpty(_merchantFee) ? null : this._merchantFee; }
            set { this._merchantFee = value; }
        }

        private string _taxAmount;

        public string TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string taxAmount
        {
            get { return string.IsNullOrEmpty(_taxAmount) ? null : this._taxAmount; }
            set { this._taxAmount = value; }
        }

        private string _balance1;

        public string Balance1
        {
            get { return _balance1; }
            set { _balance1 = value; }
        }

        /// <summary>
        /// balance1 and balance2 take Orders 7 and 8, but balance3 takes Order 15. In the output,
        /// balance3 therefore comes after approvedTaxAmount rather than next to the other two
        /// balances.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string balance1
        {
            get { return string.IsNullOrEmpty(_balance1) ? null : this._balance1; }
            set { this._balance1 = value; }
        }

        private string _balance2;

        public string Balance2
        {
            get { return _balance2; }
            set { _balance2 = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string balance2
        {
            get { return string.IsNullOrEmpty(_balance2) ? null : this._balance2; }
            set { this._balance2 = value; }
        }

        private string _serviceFee;

        public string ServiceFee
        {
            get { return _serviceFee; }
            set { _serviceFee = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string serviceFee
        {
            get { return string.IsNullOrEmpty(_serviceFee) ? null : this._serviceFee; }
            set { this._serviceFee = value; }
        }

        private string _transactionRemainingAmount;

        public string TransactionRemainingAmount
        {
            get { return _transactionRemainingAmount; }
            set { _transactionRemainingAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string transactionRemainingAmount
        {
            get { return string.IsNullOrEmpty(_transactionRemainingAmount) ? null : this._transactionRemainingAmount; }
            set { this._transactionRemainingAmount = value; }
        }

        private string _approvedTipAmount;

        public string ApprovedTipAmount
        {
            get { return _approvedTipAmount; }
            set { _approvedTipAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string approvedTipAmount
        {
            get { return string.IsNullOrEmpty(_approvedTipAmount) ? null : this._approvedTipAmount; }
            set { this._approvedTipAmount = value; }
        }

        private string _approvedCashBackAmount;

        public string ApprovedCashBackAmount
        {
            get { return _approvedCashBackAmount; }
            set { _approvedCashBackAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string approvedCashBackAmount
        {
            get { return string.IsNullOrEmpty(_approvedCashBackAmount) ? null : this._approvedCashBackAmount; }
            set { this._approvedCashBackAmount = value; }
        }

        private string _approvedMerchantFee;

        public string ApprovedMerchantFee
        {
            get { return _approvedMerchantFee; }
            set { _approvedMerchantFee = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string approvedMerchantFee
        {
            get { return string.IsNullOrEmpty(_approvedMerchantFee) ? null : this._approvedMerchantFee; }
            set { this._approvedMerchantFee = value; }
        }

        private string _approvedTaxAmount;

        public string ApprovedTaxAmount
        {
            get { return _approvedTaxAmount; }
            set { _approvedTaxAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string approvedTaxAmount
        {
            get { return string.IsNullOrEmpty(_approvedTaxAmount) ? null : this._approvedTaxAmount; }
            set { this._approvedTaxAmount = value; }
        }

        private string _balance3;

        public string Balance3
        {
            get { return _balance3; }
            set { _balance3 = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string balance3
        {
            get { return string.IsNullOrEmpty(_balance3) ? null : this._balance3; }
            set { this._balance3 = value; }
        }

        private string _discountAmount;

        public string DiscountAmount
        {
            get { return _discountAmount; }
            set { _discountAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string discountAmount
        {
            get { return string.IsNullOrEmpty(_discountAmount) ? null : this._discountAmount; }
            set { this._discountAmount = value; }
        }

        private string _originalTipAmount;

        public string OriginalTipAmount
        {
            get { return _originalTipAmount; }
            set { _originalTipAmount = value; }
        }

        /// <summary>
        /// Order 17 makes originalTipAmount the last member of AmountResponse. It and tipAmount are
        /// separate fields, so both can appear in the same output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string originalTipAmount
        {
            get { return string.IsNullOrEmpty(_originalTipAmount) ? null : this._originalTipAmount; }
            set { this._originalTipAmount = value; }
        }
    }

    /// <summary>
    /// Holds address verification results and address text as strings in order 1 to 5. It uses the
    /// same public and internal pairing, COM exposure and omission of empty values as the classes
    /// above.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("DAE6FC02-ED1C-4A0B-BE50-FD4F7CC30AE4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AvsResponse
    {
        private string _avsApprovalCode;

        public string AvsApprovalCode
        {
            get { return _avsApprovalCode; }
            set { _avsApprovalCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string avsApprovalCode
        {
            get { return string.IsNullOrEmpty(_avsApprovalCode) ? null : this._avsApprovalCode; }
            set { this._avsApprovalCode = value; }
        }

        private string _avsMessage;

        public string AvsMessage
        {
            get { return _avsMessage; }
            set { _avsMessage = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string avsMessage
        {
            get { return string.IsNullOrEmpty(_avsMessage) ? null : this._avsMessage; }
            set { this._avsMessage = value; }
        }

        private string _zipCode;

        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }

        /// <summary>
        /// No format check is applied. A ZIP code with a leading zero such as 01234 keeps the zero
        /// because it is stored as text.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string zipCode
        {
            get { return string.IsNullOrEmpty(_zipCode) ? null : this._zipCode; }
            set { this._zipCode = value; }
        }

        private string _address1;

        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; }
        }

        /// <summary>
        /// address1 and address2 are each written only when non-empty. If only Address2 was set,
        /// the output contains address2 without address1.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string address1
        {
            get { return string.IsNullOrEmpty(_address1) ? null : this._address1; }
            set { this._address1 = value; }
        }

        private string _address2;

        public string Address2
        {
            get { return _address2; }
            set { _address2 = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string address2
        {
            get { return string.IsNullOrEmpty(_address2) ? null : this._address2; }
            set { this._address2 = value; }
        }
    }

    /// <summary>
    /// Marked Obsolete without a message, so C# code that uses it compiles with a warning rather
    /// than an error. Two of its four members hold enum values, stored as strings.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("2D0ACDBB-03E2-4C4A-B084-DF62E25726DE")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Obsolete]
    public class CardInformation
    {
        private string _cardBin;

        public string CardBin
        {
            get { return _cardBin; }
            set { _cardBin = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string cardBin
        {
            get { return string.IsNullOrEmpty(_cardBin) ? null : this._cardBin; }
            set { this._cardBin = value; }
        }

        private string _updatedCardBin;

        public string UpdatedCardBin
        {
            get { return _updatedCardBin; }
            set { _updatedCardBin = value; }
        }

        /// <summary>
        /// Stored independently of cardBin. Setting UpdatedCardBin leaves CardBin as it was, and
        /// both can be written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string updatedCardBin
        {
            get { return string.IsNullOrEmpty(_updatedCardBin) ? null : this._updatedCardBin; }
            set { this._updatedCardBin = value; }
        }

        /// <summary>
        /// Holds the string form of the program type and is the only state behind both ProgramType
        /// and programType. A value read from a message stays as received text and is interpreted
        /// only when ProgramType is read.
        /// </summary>
        private string _programType;

        /// <summary>
        /// Converts on every access instead of caching. The getter parses the stored string with
        /// Common.ParseStringToCardProgramType, and the setter stores the string that
        /// Common.ParseCardProgramTypeToString returns. Reading ProgramType twice therefore parses
        /// twice, and the serialized programType reflects the last string stored, whichever
        /// property set it.
        /// </summary>
        public CardProgramType ProgramType
        {
            get { return Common.ParseStringToCardProgramType(_programType); }
            set { _programType = Common.ParseCardProgramTypeToString(value);}
        }

        /// <summary>
        /// Exposes the raw stored string, not the enum, so the serialized value is the converted
        /// text. If the conversion produced an empty string, the member is omitted like any other
        /// empty value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string programType
        {
            get { return string.IsNullOrEmpty(_programType) ? null : this._programType; }
            set { this._programType = value; }
        }

        private string _hostProgramType;

        /// <summary>
        /// Follows the same pattern as ProgramType, using the host program type conversions in
        /// Common. The two pairs use separate fields, so setting one does not change the other.
        /// </summary>
        public HostProgramType HostProgramType
        {
            get { return Common.ParseStringToHostProgramType(_hostProgramType); }
            set { _hostProgramType = Common.ParseHostProgramTypeToString(value); }
        }

        /// <summary>
        /// Order 4 makes hostProgramType the last member written for CardInformation.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string hostProgramType
        {
            get { return string.IsNullOrEmpty(_hostProgramType) ? null : this._hostProgramType; }
            set { this._hostProgramType = value; }
        }
    }

    /// <summary>
    /// Carries clerk and shift identifiers as strings in order 1 and 2, with the same pairing, COM
    /// exposure and empty-value omission as the other classes. When neither is set, both members
    /// are skipped and the object serializes with no members.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("FE304276-2A6D-4CA5-91FB-25866EF3EC5C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CashierResponse
    {
        private string _clerkId;

        public string ClerkId
        {
            get { return _clerkId; }
            set { _clerkId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string clerkId
        {
            get { return string.IsNullOrEmpty(_clerkId) ? null : this._clerkId; }
            set { this._clerkId = value; }
        }

        private string _shiftId;

        public string ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string shiftId
        {
            get { return string.IsNullOrEmpty(_shiftId) ? null : this._shiftId; }
            set { this._shiftId = value; }
        }
    }

    /// <summary>
    /// Carries token-related response strings in order 1 to 5 using the same field and property
    /// pattern. A value set to an empty string through a public property is dropped when serialized
    /// and comes back as null after a round trip.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("D8F9387C-6EF8-442C-BFC1-A2955AE89365")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CofResponse
    {
        /// <summary>
        /// Kept only as text, which this class does not transform. The public Token and the
        /// serialized token therefore carry identical text whenever it is non-empty.
        /// </summary>
        private string _token;

        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string token
        {
            get { return string.IsNullOrEmpty(_token) ? null : this._token; }
            set { this._token = value; }
        }

        private string _tokenSerialNumber;

        public string TokenSerialNumber
        {
            get { return _tokenSerialNumber; }
            set { _tokenSerialNumber = value; }
        }

        /// <summary>
        /// Order 2 places tokenSerialNumber right after token when both are present. If token is
        /// empty, tokenSerialNumber becomes the first member written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string tokenSerialNumber
        {
            get { return string.IsNullOrEmpty(_tokenSerialNumber) ? null : this._tokenSerialNumber; }
            set { this._tokenSerialNumber = value; }
        }

        private string _transactionIdentifier;

        public string TransactionIdentifier
        {
            get { return _transactionIdentifier; }
            set { _transactionIdentifier = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string transactionIdentifier
        {
            get { return string.IsNullOrEmpty(_transactionIdentifier) ? null : this._transactionIdentifier; }
            set { this._transactionIdentifier = value; }
        }

        private string _paymentService2000;

        public string PaymentService2000
        {
            get { return _paymentService2000; }
            set { _paymentService2000 = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string paymentService2000
        {
            get { return string.IsNullOrEmpty(_paymentService2000) ? null : this._paymentService2000; }
            set { this._paymentService2000 = value; }
        }

        private string _authorizationResponse;

        public string AuthorizationResponse
        {
            get { return _authorizationResponse; }
            set { _authorizationResponse = value; }
        }

        /// <summary>
        /// Order 5 makes authorizationResponse the last member in CofResponse. The public
        /// AuthorizationResponse still returns an empty string if one was set, even though this
        /// member yields null for it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string authorizationResponse
        {
            get { return string.IsNullOrEmpty(_authorizationResponse) ? null : this._authorizationResponse; }
            set { this._authorizationResponse = value; }
        }
    }
}
