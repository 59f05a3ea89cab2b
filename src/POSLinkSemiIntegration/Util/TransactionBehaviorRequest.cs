/*
 * Collects tip, status report, receipt, card presence, debit network, language, prompt and
 * card-acceptance settings for data contract serialization. Most settings are enums stored as
 * strings: the public setter converts through a Common helper, the public getter parses back on
 * each read, and the internal lowercase getter returns null for an empty string so
 * EmitDefaultValue = false omits it. The bitmap-typed settings are stored as their own types, and
 * both of their properties simply return the field, so they are omitted only when equal to their
 * type's default. ForceDuplicate is a plain string passed through unchanged.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Only the internal DataMember properties are serialized; COM clients see the public
    /// properties through the AutoDual interface under the fixed Guid.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("53FD93FB-6DB7-4DC6-B272-A9B1E17E8907")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TransactionBehaviorRequest
    {
        /// <summary>
        /// String form of the tip flag, shared by TipRequestFlag and tipRequestFlag.
        /// </summary>
        private string _tipRequestFlag;

        public TipRequestFlag TipRequestFlag
        {
            set { _tipRequestFlag = Common.ParseTipRequestFlagToString(value); }
            get { return Common.ParseStringToTipRequestFlag(_tipRequestFlag); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string tipRequestFlag
        {
            get { return string.IsNullOrEmpty(_tipRequestFlag) ? null : _tipRequestFlag; }
   
            set { _tipRequestFlag = value; }
        }

        private string _statusReportFlag;

        public StatusReportFlag StatusReportFlag
        {
            get { return Common.ParseStringToStatusReportFlag(_statusReportFlag); }
            set { _statusReportFlag = Common.ParseStatusReportFlagToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string statusReportFlag
        {
            get { return string.IsNullOrEmpty(_statusReportFlag) ? null : _statusReportFlag; }
   
            set { _statusReportFlag = value; }
        }

        /// <summary>
        /// Stored as the CardTypeBitmap itself rather than a string, so no Common conversion and no
        /// empty-to-null mapping apply to it.
        /// </summary>
        private CardTypeBitmap _acceptedCardType;

        public CardTypeBitmap AcceptedCardType
        {
            set { _acceptedCardType = value; }
            get { return _acceptedCardType; }
        }

        /// <summary>
        /// Returns the field unchanged; with EmitDefaultValue = false the element is skipped only
        /// when the field equals CardTypeBitmap's default value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal CardTypeBitmap acceptedCardType
        {
            get { return _acceptedCardType; }
   
            set { _acceptedCardType = value; }
        }

        private ProgramBitmap _programPromptsFlag;

        public ProgramBitmap ProgramPromptsFlag
        {
            set { _programPromptsFlag = value; }
            get { return _programPromptsFlag; }
        }

        /// <summary>
        /// Same pattern as acceptedCardType: the ProgramBitmap field is serialized as is at Order 4
        /// unless it holds the type's default value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal ProgramBitmap programPromptsFlag
        {
            get { return _programPromptsFlag; }
   
            set { _programPromptsFlag = value; }
        }

        /// <summary>
        /// Here _entryMode is an EntryModeBitmap, unlike the string-backed _entryMode in
        /// AccountResponse; the two classes share only the name.
        /// </summary>
        private EntryModeBitmap _entryMode;

        public EntryModeBitmap EntryMode
        {
            set { _entryMode = value; }
            get { return _entryMode; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal EntryModeBitmap entryMode
        {
            get { return _entryMode; }
   
            set { _entryMode = value; }
        }

        private string _receiptPrintFlag;

        public ReceiptPrintFlag ReceiptPrintFlag
        {
            set { _receiptPrintFlag = Common.ParseReceiptPrintFlagToString(value); }
            get { return Common.ParseStringToReceiptPrintFlag(_receiptPrintFlag); }
        }

        /// <summary>
        /// Returns null for an empty string, so a ReceiptPrintFlag never set, or set to a value
        /// Common converts to "", produces no element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string receiptPrintFlag
        {
            get { return string.IsNullOrEmpty(_receiptPrintFlag) ? null : _receiptPrintFlag; }
   
            set { _receiptPrintFlag = value; }
        }

        private string _cardPresentMode;

        public CardPresentMode CardPresentMode
        {
            set { _cardPresentMode = Common.ParseCardPresentModeToString(value); }
            get { return Common.ParseStringToCardPresentMode(_cardPresentMode); }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string cardPresentMode
        {
            get { return string.IsNullOrEmpty(_cardPresentMode) ? null : _cardPresentMode; }
   
            set { _cardPresentMode = value; }
        }

        private string _debitNetwork;

        public DebitNetwork DebitNetwork
        {
            set { _debitNetwork = Common.ParseDebitNetworkToString(value); }
            get { return Common.ParseStringToDebitNetwork(_debitNetwork); }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string debitNetwork
        {
            get { return string.IsNullOrEmpty(_debitNetwork) ? null : _debitNetwork; }
   
            set { _debitNetwork = value; }
        }

        private string _userLanguage;

        public UserLanguage UserLanguage
        {
            set { _userLanguage = Common.ParseUserLanguageToString(value); }
            get { return Common.ParseStringToUserLanguage(_userLanguage); }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string userLanguage
        {
            get { return string.IsNullOrEmpty(_userLanguage) ? null : _userLanguage; }
   
            set { _userLanguage = value; }
        }

        private string _additionalResponseDataFlag;

        public AdditionalResponseDataFlag AdditionalResponseDataFlag
        {
            set { _additionalResponseDataFlag = Common.ParseAdditionalResponseDataFlagToString(value); }
            get { return Common.ParseStringToAdditionalResponseDataFlag(_additionalResponseDataFlag); }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string additionalResponseDataFlag
        {
            get { return string.IsNullOrEmpty(_additionalResponseDataFlag) ? null : _additionalResponseDataFlag; }
   
            set { _additionalResponseDataFlag = value; }
        }

        /// <summary>
        /// ForceDuplicate takes and returns a raw string with no enum conversion, unlike its
        /// string-backed neighbours; any text set here is serialized unchanged unless it is empty.
        /// </summary>
        private string _forceDuplicate;

        public string ForceDuplicate
        {
            set { _forceDuplicate = value; }
            get { return _forceDuplicate; }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string forceDuplicate
        {
            get { return string.IsNullOrEmpty(_forceDuplicate) ? null : _forceDuplicate; }
   
            set { _forceDuplicate = value; }
        }

        private string _accessibilityPinPad;

        public AccessibilityPinPad AccessibilityPinPad
        {
            set { _accessibilityPinPad = Common.ParseAccessibilityPinPadToString(value); }
            get { return Common.ParseStringToAccessibilityPinPad(_accessibilityPinPad); }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string accessibilityPinPad
        {
            // The setter is listed first, which changes nothing; an empty value still becomes null
            // on read and is omitted.
            set { _accessibilityPinPad = value; }
            get { return string.IsNullOrEmpty(_accessibilityPinPad) ? null : _accessibilityPinPad; }
        }

        private TransactionPromptBitmap _transactionPromptBitmap;

        public TransactionPromptBitmap TransactionPromptBitmap
        {
            set { _transactionPromptBitmap = value; }
            get { return _transactionPromptBitmap; }
        }

        /// <summary>
        /// TransactionPromptBitmap follows the other bitmap members: no conversion, and omission
        /// only when the field holds its type's default value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal TransactionPromptBitmap transactionPromptBitmap
        {
            get { return _transactionPromptBitmap; }
   
            set { _transactionPromptBitmap = value; }
        }

        private string _giftCardIndicator;

        public GiftCardIndicator GiftCardIndicator
        {
            set { _giftCardIndicator = Common.ParseGiftCardIndicatorToString(value); }
            get { return Common.ParseStringToGiftCardIndicator(_giftCardIndicator); }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string giftCardIndicator
        {
            get { return string.IsNullOrEmpty(_giftCardIndicator) ? null : _giftCardIndicator; }
   
            set { _giftCardIndicator = value; }
        }

        private string _continuousScreen;

        public ContinuousScreen ContinuousScreen
        {
            set { _continuousScreen = Common.ParseContinuousScreenToString(value); }
            get { return Common.ParseStringToContinuousScreen(_continuousScreen); }
        }

        /// <summary>
        /// Last member at Order 15; Orders 1 to 15 each appear once in this class, so the element
        /// sequence matches the declaration order.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string continuousScreen
        {
            get { return string.IsNullOrEmpty(_continuousScreen) ? null : _continuousScreen; }
   
            set { _continuousScreen = value; }
        }
    }
}
