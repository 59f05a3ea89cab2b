/*
 * Holds six tip amounts as text, named credit, debit, gift, loyalty, cash and QR code, for nesting
 * as the tipAmount member of BatchCloseResponse. Each amount has one private field, read through a
 * public property for callers and COM and through an internal data-member property that the JSON
 * serializer uses. The data-member property returns null for empty text, so that amount is omitted
 * on output. The class has no parse method: it is filled when BatchCloseResponse's serializer
 * reads its tipAmount member.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Batch
{
    /// <summary>
    /// This is a data contract with no base type, and its members are numbered 1 to 6 in
    /// declaration order. The fixed Guid and AutoDual give COM clients a stable class interface
    /// over the public properties.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("A25CA277-0620-4B85-9256-4284B6849DAF")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TipAmount
    {
        /// <summary>
        /// All six amounts start null. An instance whose amounts are all null or empty is still
        /// written by the parent when non-null, as an object with no keys.
        /// </summary>
        private string _creditTipAmount;
        private string _debitTipAmount;
        private string _giftTipAmount;
        private string _loyaltyTipAmount;
        private string _cashTipAmount;
        private string _qrCodeTipAmount;
        public string CreditTipAmount
        {
            get
            {
                return _creditTipAmount;
            }
            set
            {
                _creditTipAmount = value;
            }
        }
        /// <summary>
        /// The key creditTipAmount comes from this property's name. Example: _creditTipAmount = ""
        /// reads as null here and is skipped on write, while the public CreditTipAmount still
        /// returns "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string creditTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_creditTipAmount)) { return null; }
                return _creditTipAmount;
            }
            set
            {
                _creditTipAmount = value;
            }
        }
        public string DebitTipAmount
        {
            get
            {
                return _debitTipAmount;
            }
            set
            {
                _debitTipAmount = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string debitTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_debitTipAmount)) { return null; }
                return _debitTipAmount;
            }
            set
            {
                _debitTipAmount = value;
            }
        }
        public string GiftTipAmount
        {
            get
            {
                return _giftTipAmount;
            }
            set
            {
                _giftTipAmount = value;
            }
        }
        /// <summary>
        /// Same mapping for the gift amount. The setter accepts any string, so no format is
        /// enforced on values read from JSON.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string giftTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_giftTipAmount)) { return null; }
                return _giftTipAmount;
            }
            set
            {
                _giftTipAmount = value;
            }
        }
        public string LoyaltyTipAmount
        {
            get
            {
                return _loyaltyTipAmount;
            }
            set
            {
                _loyaltyTipAmount = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string loyaltyTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_loyaltyTipAmount)) { return null; }
                return _loyaltyTipAmount;
            }
            set
            {
                _loyaltyTipAmount = value;
            }
        }
        public string CashTipAmount
        {
            get
            {
                return _cashTipAmount;
            }
            set
            {
                _cashTipAmount = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string cashTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_cashTipAmount)) { return null; }
                return _cashTipAmount;
            }
            set
            {
                _cashTipAmount = value;
            }
        }
        public string QrCodeTipAmount
        {
            get
            {
                return _qrCodeTipAmount;
            }
            set
            {
                _qrCodeTipAmount = value;
            }
        }
        /// <summary>
        /// Last member, Order 6. Deserialization fills whichever keys are present and leaves the
        /// rest null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string qrCodeTipAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_qrCodeTipAmount)) { return null; }
                return _qrCodeTipAmount;
            }
            set
            {
                _qrCodeTipAmount = value;
            }
        }
    }

}
