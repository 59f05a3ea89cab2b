/*
 * Carries per-tender batch totals, including EBT, as strings and serializes them through a data
 * contract. Every tender has one private field behind two properties. The public property is a
 * plain pass-through for callers. The internal lowercase property alone carries the DataMember
 * attribute and reports an empty string as null. Because EmitDefaultValue is false, null and empty
 * totals drop out of the serialized form, so only the totals that were actually set appear.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Batch
{
    /// <summary>
    /// Visible to COM with an automatically generated dual interface, and the Guid fixes its COM
    /// class identity.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("43D1BD50-32C6-48CE-A589-423B7D5BB224")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TotalAmount
    {
        private string _creditAmount;
        private string _debitAmount;
        private string _ebtAmount;
        private string _giftAmount;
        private string _loyaltyAmount;
        private string _cashAmount;
        private string _qrCodeAmount;
        public string CreditAmount { get => _creditAmount; set => _creditAmount = value; }
        /// <summary>
        /// Order 1 to 7 sets the serialized sequence, with ebtAmount third. For example, an
        /// EbtAmount of "" is emitted as nothing, while EbtAmount itself still returns "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string creditAmount { get => string.IsNullOrEmpty(_creditAmount) ? null : _creditAmount; set => _creditAmount = value; }
        public string DebitAmount { get => _debitAmount; set => _debitAmount = value; }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string debitAmount { get => string.IsNullOrEmpty(_debitAmount) ? null : _debitAmount; set => _debitAmount = value; }
        public string EbtAmount { get => _ebtAmount; set => _ebtAmount = value; }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string ebtAmount { get => string.IsNullOrEmpty(_ebtAmount) ? null : _ebtAmount; set => _ebtAmount = value; }
        public string GiftAmount { get => _giftAmount; set => _giftAmount = value; }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string giftAmount { get => string.IsNullOrEmpty(_giftAmount) ? null : _giftAmount; set => _giftAmount = value; }
        public string LoyaltyAmount { get => _loyaltyAmount; set => _loyaltyAmount = value; }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string loyaltyAmount { get => string.IsNullOrEmpty(_loyaltyAmount) ? null : _loyaltyAmount; set => _loyaltyAmount = value; }
        public string CashAmount { get => _cashAmount; set => _cashAmount = value; }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string cashAmount { get => string.IsNullOrEmpty(_cashAmount) ? null : _cashAmount; set => _cashAmount = value; }
        public string QrCodeAmount { get => _qrCodeAmount; set => _qrCodeAmount = value; }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string qrCodeAmount { get => string.IsNullOrEmpty(_qrCodeAmount) ? null : _qrCodeAmount; set => _qrCodeAmount = value; }
    }
}
