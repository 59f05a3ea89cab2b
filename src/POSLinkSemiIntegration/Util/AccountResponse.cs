/*
 * Holds account and card details as string fields and exposes each one twice: a public property
 * for callers, including COM clients, and an internal lowercase property that data contract
 * serialization reads and writes under the same lowercase element name. Both properties of a pair
 * share one private string field, so a value set through either side is seen by the other.
 * Enum-typed public properties convert through Common's parse helpers on every get and set, while
 * the stored and serialized form stays a string. The internal getters turn an empty string into
 * null, so with EmitDefaultValue = false an unset value produces no element.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// DataContract limits serialization to members marked DataMember, so only the internal
    /// lowercase properties are written and the public ones are skipped. ComVisible with a fixed
    /// Guid and AutoDual gives COM clients a stable class id and a dual interface built from the
    /// public members, which leaves the internal properties out of COM.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("01F4C9F2-F2DA-4186-B8A0-2256D24A612B")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AccountResponse
    {
        /// <summary>
        /// Backing store for both Account and account; it may hold null, an empty string or a
        /// value, and the public getter returns it unchanged, including an empty string.
        /// </summary>
        private string _account;

        public string Account
        {
            set { _account = value; }
            get { return _account; }
        }

        /// <summary>
        /// Serialized as element "account" at position 1. The getter maps both null and "" to null,
        /// and EmitDefaultValue = false skips null strings: Account = "" gives account == null and
        /// no element, while Account = "A1" emits "A1".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string account
        {
            get { return string.IsNullOrEmpty(_account) ? null : _account; }
   
            // Deserialization assigns the incoming string here unchanged, so whatever the data
            // carries, empty included, is what Account returns afterwards.
            set { _account = value; }
        }

        /// <summary>
        /// Holds the entry mode in its string form rather than as the enum; the EntryMode property
        /// converts on the way in and out.
        /// </summary>
        private string _entryMode;

        public EntryMode EntryMode
        {
            // Parses the stored string anew on each read, so the result follows whatever was last
            // written through either EntryMode or entryMode; what a null or unrecognized string
            // yields is decided by Common.ParseStringToEntryMode.
            get { return Common.ParseStringToEntryMode(_entryMode); }
            // Converts the enum to its string form before storing it, and that string is what
            // entryMode returns and serializes.
            set { _entryMode = Common.ParseEntryModeToString(value); }
        }

        /// <summary>
        /// Members are written by ascending Order, so entryMode follows account and precedes
        /// expireDate; the Order values in this class run from 1 to 27 with no gaps or repeats.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string entryMode
        {
            get { return string.IsNullOrEmpty(_entryMode) ? null : _entryMode; }
   
            set { _entryMode = value; }
        }

        private string _expireDate;

        /// <summary>
        /// A plain string pass-through with no format check; the text is stored and serialized
        /// exactly as given.
        /// </summary>
        public string ExpireDate
        {
            set { _expireDate = value; }
            get { return _expireDate; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string expireDate
        {
            get { return string.IsNullOrEmpty(_expireDate) ? null : _expireDate; }
   
            set { _expireDate = value; }
        }

        private string _ebtType;

        public EbtCountType EbtType
        {
            // The setter appears before the getter here, which has no effect; the value still
            // round-trips through its string form via Common's EbtCountType helpers.
            set { _ebtType = Common.ParseEbtCountTypeToString(value); }
            get { return Common.ParseStringToEbtCountType(_ebtType); }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string ebtType
        {
            get { return string.IsNullOrEmpty(_ebtType) ? null : _ebtType; }
   
            set { _ebtType = value; }
        }

        private string _voucherNumber;

        public string VoucherNumber
        {
            set { _voucherNumber = value; }
            get { return _voucherNumber; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string voucherNumber
        {
            get { return string.IsNullOrEmpty(_voucherNumber) ? null : _voucherNumber; }
   
            set { _voucherNumber = value; }
        }

        private string _currentAccountNumber;

        public string CurrentAccountNumber
        {
            set { _currentAccountNumber = value; }
            get { return _currentAccountNumber; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string currentAccountNumber
        {
            get { return string.IsNullOrEmpty(_currentAccountNumber) ? null : _currentAccountNumber; }
   
            set { _currentAccountNumber = value; }
        }

        private string _cardType;

        public CardType CardType
        {
            get { return Common.ParseStringToCardType(_cardType); }
            set { _cardType = Common.ParseCardTypeToString(value); }
        }

        /// <summary>
        /// Holds whatever string CardType's setter produced, or the raw incoming string after
        /// deserialization; CardType parses it back on each read.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string cardType
        {
            get { return string.IsNullOrEmpty(_cardType) ? null : _cardType; }
   
            set { _cardType = value; }
        }

        private string _cardHolder;

        public string CardHolder
        {
            // As with the other plain string properties, CardHolder returns "" for an empty value
            // while cardHolder returns null for it, so a null check gives different answers on the
            // two sides.
            set { _cardHolder= value; }
            get { return _cardHolder; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string cardHolder
        {
            get { return string.IsNullOrEmpty(_cardHolder) ? null : _cardHolder; }
   
            set { _cardHolder= value; }
        }

        private string _cvdApprovalCode;

        public string CvdApprovalCode
        {
            set { _cvdApprovalCode = value; }
            get { return _cvdApprovalCode; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string cvdApprovalCode
        {
            get { return string.IsNullOrEmpty(_cvdApprovalCode) ? null : _cvdApprovalCode; }
   
            set { _cvdApprovalCode = value; }
        }

        private string _cvdMessage;

        public string CvdMessage
        {
            set { _cvdMessage = value; }
            get { return _cvdMessage; }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string cvdMessage
        {
            get { return string.IsNullOrEmpty(_cvdMessage) ? null : _cvdMessage; }
   
            set { _cvdMessage = value; }
        }

        private string _cardPresentIndicator;

        /// <summary>
        /// After deserialization this getter parses the wire string, so the enum a caller sees
        /// depends on Common.ParseStringToCardPresentIndicator accepting that string.
        /// </summary>
        public CardPresentIndicator CardPresentIndicator
        {
            get { return Common.ParseStringToCardPresentIndicator(_cardPresentIndicator); }
            set { _cardPresentIndicator = Common.ParseCardPresentIndicatorToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string cardPresentIndicator
        {
            get { return string.IsNullOrEmpty(_cardPresentIndicator) ? null : _cardPresentIndicator; }
   
            set { _cardPresentIndicator = value; }
        }

        private string _giftCardType;

        public GiftCardType GiftCardType
        {
            get { return Common.ParseStringToGiftCardType(_giftCardType); }
            set { _giftCardType = Common.ParseGiftCardTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string giftCardType
        {
            get { return string.IsNullOrEmpty(_giftCardType) ? null : _giftCardType; }
   
            set { _giftCardType = value; }
        }

        private string _debitAccountType;

        public DebitAccountType DebitAccountType
        {
            get { return Common.ParseStringToDebitAccountType(_debitAccountType); }
            set { _debitAccountType = Common.ParseDebitAccountTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string debitAccountType
        {
            get { return string.IsNullOrEmpty(_debitAccountType) ? null : _debitAccountType; }
   
            set { _debitAccountType = value; }
        }

        private string _hostAccount;

        public string HostAccount
        {
            set { _hostAccount = value; }
            get { return _hostAccount; }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string hostAccount
        {
            get { return string.IsNullOrEmpty(_hostAccount) ? null : _hostAccount; }
   
            set { _hostAccount = value; }
        }

        private string _hostCardType;

        public string HostCardType
        {
            set { _hostCardType = value; }
            get { return _hostCardType; }
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string hostCardType
        {
            get { return string.IsNullOrEmpty(_hostCardType) ? null : _hostCardType; }
   
            set { _hostCardType = value; }
        }

        /// <summary>
        /// Track1Data, Track2Data and Track3Data are plain strings at consecutive Orders 16 to 18;
        /// none of them is transformed on get or set.
        /// </summary>
        private string _track1Data;

        public string Track1Data
        {
            set { _track1Data = value; }
            get { return _track1Data; }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string track1Data
        {
            get { return string.IsNullOrEmpty(_track1Data) ? null : _track1Data; }
   
            set { _track1Data = value; }
        }

        private string _track2Data;

        public string Track2Data
        {
            set { _track2Data = value; }
            get { return _track2Data; }
        }

        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string track2Data
        {
            get { return string.IsNullOrEmpty(_track2Data) ? null : _track2Data; }
   
            set { _track2Data = value; }
        }

        private string _track3Data;

        public string Track3Data
        {
            set { _track3Data = value; }
            get { return _track3Data; }
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string track3Data
        {
            get { return string.IsNullOrEmpty(_track3Data) ? null : _track3Data; }
   
            set { _track3Data = value; }
        }

        private string _cardBin;

        public string CardBin
        {
            set { _cardBin = value; }
            get { return _cardBin; }
        }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string cardBin
        {
            get { return string.IsNullOrEmpty(_cardBin) ? null : _cardBin; }
   
            set { _cardBin = value; }
        }

        private string _updatedCardBin;

        public string UpdatedCardBin
        {
            set { _updatedCardBin = value; }
            get { return _updatedCardBin; }
        }

        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string updatedCardBin
        {
            get { return string.IsNullOrEmpty(_updatedCardBin) ? null : _updatedCardBin; }
   
            set { _updatedCardBin = value; }
        }

        private string _programType;

        /// <summary>
        /// ProgramType uses CardProgramType while HostProgramType below uses its own enum; each
        /// converts through its own pair of Common helpers, so the two stored strings are
        /// independent.
        /// </summary>
        public CardProgramType ProgramType
        {
            get { return Common.ParseStringToCardProgramType(_programType); }
            set { _programType = Common.ParseCardProgramTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string programType
        {
            get { return string.IsNullOrEmpty(_programType) ? null : _programType; }
   
            set { _programType = value; }
        }

        private string _hostProgramType;

        public HostProgramType HostProgramType
        {
            set { _hostProgramType = Common.ParseHostProgramTypeToString(value); }
            get { return Common.ParseStringToHostProgramType(_hostProgramType); }
        }

        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string hostProgramType
        {
            get { return string.IsNullOrEmpty(_hostProgramType) ? null : _hostProgramType; }
   
            set { _hostProgramType = value; }
        }

        private string _dccCapable;

        /// <summary>
        /// DccCapable and DebitCapable both list the setter before the getter; both store the
        /// converted string and parse it again on every read.
        /// </summary>
        public DccCapable DccCapable
        {
            set { _dccCapable = Common.ParseDccCapableToString(value); }
            get { return Common.ParseStringToDccCapable(_dccCapable); }
        }

        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal string dccCapable
        {
            get { return string.IsNullOrEmpty(_dccCapable) ? null : _dccCapable; }
   
            set { _dccCapable = value; }
        }

        private string _debitCapable;

        public DebitCapable DebitCapable
        {
            set { _debitCapable = Common.ParseDebitCapableToString(value); }
            get { return Common.ParseStringToDebitCapable(_debitCapable); }
        }

        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal string debitCapable
        {
            get { return string.IsNullOrEmpty(_debitCapable) ? null : _debitCapable; }
   
            set { _debitCapable = value; }
        }

        private string _cardUniqueIdentifier;

        public string CardUniqueIdentifier
        {
            set { _cardUniqueIdentifier = value; }
            get { return _cardUniqueIdentifier; }
        }

        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal string cardUniqueIdentifier
        {
            get { return string.IsNullOrEmpty(_cardUniqueIdentifier) ? null : _cardUniqueIdentifier; }
   
            set { _cardUniqueIdentifier = value; }
        }

        private string _cardCategory;

        public string CardCategory
        {
            set { _cardCategory = value; }
            get { return _cardCategory; }
        }

        [DataMember(EmitDefaultValue = false, Order = 26)]
        internal string cardCategory
        {
            get { return string.IsNullOrEmpty(_cardCategory) ? null : _cardCategory; }
   
            set { _cardCategory = value; }
        }

        private string _fleetCardIndicate;

        public FleetCardIndicate FleetCardIndicate
        {
            set { _fleetCardIndicate = Common.ParseFleetCardIndicateToString(value); }
            get { return Common.ParseStringToFleetCardIndicate(_fleetCardIndicate); }
        }

        /// <summary>
        /// Last member at Order 27; a member added with a higher Order is written after
        /// fleetCardIndicate, while members sharing an Order are sorted alphabetically among
        /// themselves.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 27)]
        internal string fleetCardIndicate
        {
            get { return string.IsNullOrEmpty(_fleetCardIndicate) ? null : _fleetCardIndicate; }
   
            set { _fleetCardIndicate = value; }
        }
    }
}
