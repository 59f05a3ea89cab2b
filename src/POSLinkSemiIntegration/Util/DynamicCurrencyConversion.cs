/*
 * Holds the dynamic currency conversion details of a transaction as strings. Each value has a
 * public property for callers and COM clients, and an internal lowercase property that carries the
 * data-contract mapping. Both properties of a pair read and write one private field, so a value
 * set through either side is seen by the other. Only the internal properties are serialized, in
 * Order 1 through 9. Their getters turn an empty string into null, so with EmitDefaultValue off,
 * unset and empty values are both left out. The conversion indicator is kept as a string and
 * converted to and from its enum by helpers in Common.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// DataContract makes serialization opt-in: members without DataMember, including every public
    /// property here, are skipped by the data-contract serializers. AutoDual exposes the public
    /// members to COM through a generated dual interface, and the fixed Guid keeps the class
    /// identity stable for registered COM clients.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("AAC629F2-98A4-4FC5-8B45-9560D923251A")]
    public class DynamicCurrencyConversion
    {
        /// <summary>
        /// Backing field shared by ForeignExchangeRate and foreignExchangeRate; the same pairing
        /// repeats for every value below.
        /// </summary>
        private string _foreignExchangeRate;
        public string ForeignExchangeRate
        {
            get { return _foreignExchangeRate; }
            set { _foreignExchangeRate = value; }
        }

        /// <summary>
        /// EmitDefaultValue = false omits the member only when it is null, so the getter maps empty
        /// to null: ForeignExchangeRate = "" makes this return null and no element is written,
        /// while "1.25" is written unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string foreignExchangeRate
        {
            get
            {
                if (string.IsNullOrEmpty(_foreignExchangeRate)) return null;
                return _foreignExchangeRate;
            }
            // The setter stores the incoming value as is, so a deserialized empty string stays
            // empty in the field and the public getter returns it, though it is dropped again on
            // the next serialization.
            set { _foreignExchangeRate = value; }
        }

        private string _foreignCurrencyAlphaCode;
        public string ForeignCurrencyAlphaCode
        {
            get { return _foreignCurrencyAlphaCode; }
            set { _foreignCurrencyAlphaCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string foreignCurrencyAlphaCode
        {
            get
            {
                if (string.IsNullOrEmpty(_foreignCurrencyAlphaCode)) return null;
                return _foreignCurrencyAlphaCode;
            }
            set { _foreignCurrencyAlphaCode = value; }
        }

        private string _foreignAmount;
        public string ForeignAmount
        {
            get { return _foreignAmount; }
            set { _foreignAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string foreignAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_foreignAmount)) return null;
                return _foreignAmount;
            }
            set { _foreignAmount = value; }
        }

        private string _markupPercentage;
        public string MarkupPercentage
        {
            get { return _markupPercentage; }
            set { _markupPercentage = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string markupPercentage
        {
            get
            {
                if (string.IsNullOrEmpty(_markupPercentage)) return null;
                return _markupPercentage;
            }
            set { _markupPercentage = value; }
        }

        private string _conversionIndicator;
        /// <summary>
        /// The field holds the string form; each get parses it again through Common, and each set
        /// replaces it with the string produced for the enum value, so the serialized
        /// conversionIndicator is whatever that conversion yields.
        /// </summary>
        public ConversionIndicator ConversionIndicator
        {
            get { return Common.ParseStringToConversionIndicator(_conversionIndicator); }
            set { _conversionIndicator = Common.ParseConversionIndicatorToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string conversionIndicator
        {
            get
            {
                if (string.IsNullOrEmpty(_conversionIndicator)) return null;
                return _conversionIndicator;
            }
            // A raw string written here by deserialization bypasses the enum conversion and is
            // parsed only when ConversionIndicator is read.
            set { _conversionIndicator = value; }
        }

        private string _currencyDecimalPlace;
        public string CurrencyDecimalPlace
        {
            get { return _currencyDecimalPlace; }
            set { _currencyDecimalPlace = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string currencyDecimalPlace
        {
            get
            {
                if (string.IsNullOrEmpty(_currencyDecimalPlace)) return null;
                return _currencyDecimalPlace;
            }
            set { _currencyDecimalPlace = value; }
        }

        private string _dccId;
        public string DccId
        {
            get { return _dccId; }
            set { _dccId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string dccId
        {
            get
            {
                if (string.IsNullOrEmpty(_dccId)) return null;
                return _dccId;
            }
            set { _dccId = value; }
        }

        private string _displayUnit;
        public string DisplayUnit
        {
            get { return _displayUnit; }
            set { _displayUnit = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string displayUnit
        {
            get
            {
                if (string.IsNullOrEmpty(_displayUnit)) return null;
                return _displayUnit;
            }
            set { _displayUnit = value; }
        }

        private string _currencyApprovedAmount;
        public string CurrencyApprovedAmount
        {
            get { return _currencyApprovedAmount; }
            set { _currencyApprovedAmount = value; }
        }

        /// <summary>
        /// Order 9 places this last in the serialized output; a new member needs an Order number
        /// that keeps its intended position.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string currencyApprovedAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_currencyApprovedAmount)) return null;
                return _currencyApprovedAmount;
            }
            set { _currencyApprovedAmount = value; }
        }
    }
}
