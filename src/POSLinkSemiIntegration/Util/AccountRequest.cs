/*
 * Holds the card-account details of a payment request and prepares them for data-contract
 * serialization. Each value lives in one private string field shared by two properties. A public
 * property serves COM and .NET callers. An internal lowercase property marked as a DataMember is
 * the one the serializer reads and writes. The internal getters turn an empty string into null, so
 * with EmitDefaultValue set to false a blank field is left out of the output rather than sent as
 * an empty element. Enum-typed public properties convert through Common helpers, so the field
 * keeps the string form that gets serialized.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;
using POSLinkCommon;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Account Request
    /// </summary>
    [Guid("CEAF1161-FE37-4882-B544-030310025DB1")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [System.Runtime.Serialization.DataContract]
    public class AccountRequest
    {
        #region Private Members
        /// <summary>
        /// Each field backs one public property and its internal serialized twin. A field stays
        /// null until set, so any member a caller never touches produces no element.
        /// </summary>
        private String _account;
        private String _cardExpireDate;
        private String _cvvCode;
        private String _ebtType;
        private String _voucherNumber;
        private String _firstName;
        private String _lastName;
        private String _countryCode;
        private String _stateCode;
        private String _cityName;
        private String _emailAddress;
        private String _giftCardType;
        private String _cvvBypassReason;
        private String _giftTenderType;
        private String _originalPan;
        private String _originalExpiryDate;
        private String _cardType;
        private String _enableCardUniqueIdentifier;
        #endregion

        #region Public Members
        /// <summary>
        /// Returns the stored value exactly as set, including an empty string. Only the internal
        /// twin below maps empty to null.
        /// </summary>
        public string Account
        {
            get { return _account; }
            set { _account = value; }
        }
        /// <summary>
        /// Order fixes where the element appears in the output: account is first and
        /// enableCardUniqueIdentifier is eighteenth. EmitDefaultValue = false drops the element
        /// whenever this getter returns null.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 1)]
        internal string account
        {
            get
            {
                // Null and empty both become null here, so Account = "" yields no account element
                // at all. A string of spaces is not empty and is sent unchanged.
                if (String.IsNullOrEmpty(_account)) { return null; }
                return _account;
            }
            // Deserialization writes through this setter into the same field, so a value read back
            // from serialized data is visible through Account.
            set { _account = value; }
        }
        public string CardExpireDate
        {
            get { return _cardExpireDate; }
            set { _cardExpireDate = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 2)]
        internal string cardExpireDate
        {
            get
            {
                if (String.IsNullOrEmpty(_cardExpireDate)) { return null; }
                return _cardExpireDate;
            }
            set { _cardExpireDate = value; }
        }
        /// <summary>
        /// Kept as text, so a code such as "012" keeps its leading zero through serialization.
        /// </summary>
        public string CvvCode
        {
            get { return _cvvCode; }
            set { _cvvCode = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 3)]
        internal string cvvCode
        {
            get
            {
                if (String.IsNullOrEmpty(_cvvCode)) { return null; }
                return _cvvCode;
            }
            set { _cvvCode = value; }
        }
        /// <summary>
        /// The field stores the string produced by Common.ParseEbtCountTypeToString, and each read
        /// converts it back. EbtType and the serialized ebtType therefore always reflect the same
        /// field.
        /// </summary>
        public EbtCountType EbtType
        {
            get { return Common.ParseStringToEbtCountType(_ebtType); }
            set { _ebtType = Common.ParseEbtCountTypeToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 4)]
        internal string ebtType
        {
            get
            {
                if (String.IsNullOrEmpty(_ebtType)) { return null; }
                return _ebtType;
            }
            // Setting ebtType directly skips the enum conversion. Whatever string is stored here
            // is what EbtType later hands to Common.ParseStringToEbtCountType.
            set { _ebtType = value; }
        }
        public string VoucherNumber
        {
            get { return _voucherNumber; }
            set { _voucherNumber = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 5)]
        internal string voucherNumber
        {
            get
            {
                if (String.IsNullOrEmpty(_voucherNumber)) { return null; }
                return _voucherNumber;
            }
            set { _voucherNumber = value; }
        }
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 6)]
        internal string firstName
        {
            get
            {
                if (String.IsNullOrEmpty(_firstName)) { return null; }
                return _firstName;
            }
            set { _firstName = value; }
        }
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 7)]
        internal string lastName
        {
            get
            {
                if (String.IsNullOrEmpty(_lastName)) { return null; }
                return _lastName;
            }
            set { _lastName = value; }
        }
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 8)]
        internal string countryCode
        {
            get
            {
                if (String.IsNullOrEmpty(_countryCode)) { return null; }
                return _countryCode;
            }
            set { _countryCode = value; }
        }
        public string StateCode
        {
            get { return _stateCode; }
            set { _stateCode = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 9)]
        internal string stateCode
        {
            get
            {
                if (String.IsNullOrEmpty(_stateCode)) { return null; }
                return _stateCode;
            }
            set { _stateCode = value; }
        }
        public string CityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 10)]
        internal string cityName
        {
            get
            {
                if (String.IsNullOrEmpty(_cityName)) { return null; }
                return _cityName;
            }
            set { _cityName = value; }
        }
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 11)]
        internal string emailAddress
        {
            get
            {
                if (String.IsNullOrEmpty(_emailAddress)) { return null; }
                return _emailAddress;
            }
            set { _emailAddress = value; }
        }
        /// <summary>
        /// Uses the same string-backed enum pattern as EbtType. The conversion rules for
        /// GiftCardType live in Common, not in this class.
        /// </summary>
        public GiftCardType GiftCardType
        {
            get { return Common.ParseStringToGiftCardType(_giftCardType); }
            set { _giftCardType = Common.ParseGiftCardTypeToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 12)]
        internal string giftCardType
        {
            get
            {
                if (String.IsNullOrEmpty(_giftCardType)) { return null; }
                return _giftCardType;
            }
            set { _giftCardType = value; }
        }
        /// <summary>
        /// Setting this enum overwrites _cvvBypassReason with its string form. CvvCode is held in a
        /// separate field, and nothing here links the two or requires one when the other is set.
        /// </summary>
        public CvvBypassReason CvvBypassReason
        {
            get { return Common.ParseStringToCvvBypassReason(_cvvBypassReason); }
            set { _cvvBypassReason = Common.ParseCvvBypassReasonToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 13)]
        internal string cvvBypassReason
        {
            get
            {
                if (String.IsNullOrEmpty(_cvvBypassReason)) { return null; }
                return _cvvBypassReason;
            }
            set { _cvvBypassReason = value; }
        }
        /// <summary>
        /// Converted through Common on every get and set. Only the string form is kept, so nothing
        /// of the enum value remains in the class beyond what Common maps to text.
        /// </summary>
        public GiftTenderType GiftTenderType
        {
            get { return Common.ParseStringToGiftTenderType(_giftTenderType); }
            set { _giftTenderType = Common.ParseGiftTenderTypeToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 14)]
        internal string giftTenderType
        {
            get
            {
                if (String.IsNullOrEmpty(_giftTenderType)) { return null; }
                return _giftTenderType;
            }
            set { _giftTenderType = value; }
        }
        public string OriginalPan
        {
            get { return _originalPan; }
            set { _originalPan = value; }
        }
        /// <summary>
        /// Serialized at Order 15, followed by originalExpiryDate at 16. The two are stored
        /// independently, and neither is checked against Account or CardExpireDate.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 15)]
        internal string originalPan
        {
            get
            {
                if (String.IsNullOrEmpty(_originalPan)) { return null; }
                return _originalPan;
            }
            set { _originalPan = value; }
        }
        public string OriginalExpiryDate
        {
            get { return _originalExpiryDate; }
            set { _originalExpiryDate = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 16)]
        internal string originalExpiryDate
        {
            get
            {
                if (String.IsNullOrEmpty(_originalExpiryDate)) { return null; }
                return _originalExpiryDate;
            }
            set { _originalExpiryDate = value; }
        }
        /// <summary>
        /// CardType round-trips through Common.ParseCardTypeToString and
        /// Common.ParseStringToCardType. The serialized cardType is whatever string that first call
        /// produced.
        /// </summary>
        public CardType CardType
        {
            get { return Common.ParseStringToCardType(_cardType); }
            set { _cardType = Common.ParseCardTypeToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 17)]
        internal string cardType
        {
            get
            {
                if (String.IsNullOrEmpty(_cardType)) { return null; }
                return _cardType;
            }
            set { _cardType = value; }
        }
        /// <summary>
        /// Follows the same enum-to-string pattern as the other enum-typed properties in this
        /// class.
        /// </summary>
        public EnableCardUniqueIdentifier EnableCardUniqueIdentifier
        {
            get { return Common.ParseStringToEnableCardUniqueIdentifier(_enableCardUniqueIdentifier); }
            set { _enableCardUniqueIdentifier = Common.ParseEnableCardUniqueIdentifierToString(value); }
        }
        /// <summary>
        /// This is the last member, at Order 18. Leaving it unset produces output with no
        /// enableCardUniqueIdentifier element.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 18)]
        internal string enableCardUniqueIdentifier
        {
            get
            {
                if (String.IsNullOrEmpty(_enableCardUniqueIdentifier)) { return null; }
                return _enableCardUniqueIdentifier;
            }
            set { _enableCardUniqueIdentifier = value; }
        }
        #endregion
    }
}
