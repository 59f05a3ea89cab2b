/*
 * Stores per-tender transaction counts for a batch as strings and writes them out through a data
 * contract. Each count is backed by one private field reached by two properties, which stay in
 * sync because they share it. The public property returns the raw value, while the internal
 * lowercase property, the only one serialized, returns null for an empty string. EmitDefaultValue
 * false then keeps unset or empty counts out of the serialized result.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Batch
{
    [DataContract]
    [ComVisible(true)]
    [Guid("65AE75FC-2E2C-404B-BBA1-51ED2D1700C2")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TotalCount
    {
        private string _creditCount;
        private string _debitCount;
        private string _ebtCount;
        private string _giftCount;
        private string _loyaltyCount;
        private string _cashCount;
        private string _qrCodeCount;
        public string CreditCount { get => _creditCount; set => _creditCount = value; }
        /// <summary>
        /// Serialized under the lowercase property name in Order 1 to 7. Either property writes the
        /// same field, so CashCount = "5" serializes as cashCount "5", while CashCount = "" is
        /// skipped.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string creditCount { get => string.IsNullOrEmpty(_creditCount) ? null : _creditCount; set => _creditCount = value; }
        public string DebitCount { get => _debitCount; set => _debitCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string debitCount { get => string.IsNullOrEmpty(_debitCount) ? null : _debitCount; set => _debitCount = value; }
        public string EbtCount { get => _ebtCount; set => _ebtCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string ebtCount { get => string.IsNullOrEmpty(_ebtCount) ? null : _ebtCount; set => _ebtCount = value; }
        public string GiftCount { get => _giftCount; set => _giftCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string giftCount { get => string.IsNullOrEmpty(_giftCount) ? null : _giftCount; set => _giftCount = value; }
        public string LoyaltyCount { get => _loyaltyCount; set => _loyaltyCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string loyaltyCount { get => string.IsNullOrEmpty(_loyaltyCount) ? null : _loyaltyCount; set => _loyaltyCount = value; }
        public string CashCount { get => _cashCount; set => _cashCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string cashCount { get => string.IsNullOrEmpty(_cashCount) ? null : _cashCount; set => _cashCount = value; }
        public string QrCodeCount { get => _qrCodeCount; set => _qrCodeCount = value; }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string qrCodeCount { get => string.IsNullOrEmpty(_qrCodeCount) ? null : _qrCodeCount; set => _qrCodeCount = value; }
    }
}
