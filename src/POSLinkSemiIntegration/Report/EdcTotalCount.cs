using POSLinkCommon;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// POSLink Semi integration response for total count
    /// </summary>

    /// <summary xml:lang="de">
    /// POSLink Semi integration response for total count
    /// </summary>
    [DataContract, ComVisible(true), Guid("3FD0F105-D45C-4F01-9014-6057E6B92029"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class EdcTotalCount
    {
        /// <summary>
        /// This class holds one count per card type, in the same credit-to-cash order as the amount
        /// class, Order 1 through 6.
        /// </summary>
        private string _creditCount;

        /// <summary>
        /// Credit count
        /// </summary>
        /// <summary xml:lang="de">
        /// Credit count
        /// </summary>
        public string CreditCount
        {
            get { return _creditCount; }
            set { _creditCount = value; }
        }

        /// <summary>
        /// Credit count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string creditCount
        {
            get
            {
                // An empty count becomes null and is left out of the JSON.
                if (string.IsNullOrEmpty(_creditCount)) return null;
                return _creditCount;
            }
            set { _creditCount = value; }
        }
        private string _debitCount;

        /// <summary>
        /// Debit count
        /// </summary>
        /// <summary xml:lang="de">
        /// Debit count
        /// </summary>
        public string DebitCount
        {
            get { return _debitCount; }
            set { _debitCount = value; }
        }

        /// <summary>
        /// Debit count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string debitCount
        {
            get
            {
                if (string.IsNullOrEmpty(_debitCount)) return null;
                return _debitCount;
            }
            set { _debitCount = value; }
        }
        private string _ebtCount;

        /// <summary>
        /// EBT count
        /// </summary>
        /// <summary xml:lang="de">
        /// EBT count
        /// </summary>
        public string EbtCount
        {
            get { return _ebtCount; }
            set { _ebtCount = value; }
        }

        /// <summary>
        /// EBT count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string ebtCount
        {
            get
            {
                if (string.IsNullOrEmpty(_ebtCount)) return null;
                return _ebtCount;
            }
            set { _ebtCount = value; }
        }
        private string _giftCount;

        /// <summary>
        /// Gift count
        /// </summary>
        /// <summary xml:lang="de">
        /// Gift count
        /// </summary>
        public string GiftCount
        {
            get { return _giftCount; }
            set { _giftCount = value; }
        }

        /// <summary>
        /// Gift count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string giftCount
        {
            get
            {
                if (string.IsNullOrEmpty(_giftCount)) return null;
                return _giftCount;
            }
            set { _giftCount = value; }
        }
        private string _loyaltyCount;

        /// <summary>
        /// Loyalty count
        /// </summary>
        /// <summary xml:lang="de">
        /// Loyalty count
        /// </summary>
        public string LoyaltyCount
        {
            get { return _loyaltyCount; }
            set { _loyaltyCount = value; }
        }

        /// <summary>
        /// Loyalty count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string loyaltyCount
        {
            get
            {
                if (string.IsNullOrEmpty(_loyaltyCount)) return null;
                return _loyaltyCount;
            }
            set { _loyaltyCount = value; }
        }
        /// <summary>
        /// Cash is the last member at Order 6.
        /// </summary>
        private string _cashCount;

        /// <summary>
        /// Cash count
        /// </summary>
        /// <summary xml:lang="de">
        /// Cash count
        /// </summary>
        public string CashCount
        {
            get { return _cashCount; }
            set { _cashCount = value; }
        }

        /// <summary>
        /// Cash count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string cashCount
        {
            get
            {
                if (string.IsNullOrEmpty(_cashCount)) return null;
                return _cashCount;
            }
            set { _cashCount = value; }
        }

    }
}
