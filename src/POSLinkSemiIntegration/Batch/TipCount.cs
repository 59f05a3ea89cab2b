/*
 * Holds per-tender tip counts as strings for a batch record and serializes them through a data
 * contract. Each value lives in one private field shared by two properties. The public property
 * reads and writes the field as is. The internal lowercase property is the only one marked as a
 * data member, and it turns an empty string into null on read. With EmitDefaultValue false, an
 * unset or empty count is left out of the serialized output instead of appearing with an empty
 * value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Batch
{
    [DataContract]
    [ComVisible(true)]
    [Guid("F0F3BB3E-63C8-4692-A994-EBC3880A6DB4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TipCount
    {
        private string _creditTipCount;
        private string _debitTipCount;
        private string _giftTipCount;
        private string _loyaltyTipCount;
        private string _cashTipCount;
        private string _qrCodeTipCount;
        public string CreditTipCount { get => _creditTipCount; set => _creditTipCount = value; }
        /// <summary>
        /// Order fixes the member sequence from 1 to 6, and the member name comes from the
        /// lowercase property name. For example, setting CreditTipCount to "" still reads back ""
        /// through the public property, but nothing is emitted here.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string creditTipCount { get => string.IsNullOrEmpty(_creditTipCount) ? null : _creditTipCount; set => _creditTipCount = value; }
        public string DebitTipCount { get => _debitTipCount; set => _debitTipCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string debitTipCount { get => string.IsNullOrEmpty(_debitTipCount) ? null : _debitTipCount; set => _debitTipCount = value; }
        public string GiftTipCount { get => _giftTipCount; set => _giftTipCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string giftTipCount { get => string.IsNullOrEmpty(_giftTipCount) ? null : _giftTipCount; set => _giftTipCount = value; }
        public string LoyaltyTipCount { get => _loyaltyTipCount; set => _loyaltyTipCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string loyaltyTipCount { get => string.IsNullOrEmpty(_loyaltyTipCount) ? null : _loyaltyTipCount; set => _loyaltyTipCount = value; }
        public string CashTipCount { get => _cashTipCount; set => _cashTipCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string cashTipCount { get => string.IsNullOrEmpty(_cashTipCount) ? null : _cashTipCount; set => _cashTipCount = value; }
        public string QrCodeTipCount { get => _qrCodeTipCount; set => _qrCodeTipCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string qrCodeTipCount { get => string.IsNullOrEmpty(_qrCodeTipCount) ? null : _qrCodeTipCount; set => _qrCodeTipCount = value; }
    }
}
