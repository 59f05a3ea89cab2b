using POSLinkCommon;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// POSLink Semi integration response for total amount
    /// </summary>

    /// <summary xml:lang="de">
    /// POSLink Semi integration response for total amount
    /// </summary>
    [DataContract, ComVisible(true), Guid("D415622F-25F7-496A-967A-E39D12EBE917"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class EdcTotalAmount
    {
        /// <summary>
        /// This class holds one amount per card type, ordered credit, debit, EBT, gift, loyalty,
        /// cash as Order 1 through 6.
        /// </summary>
        private string _creditAmount;

        /// <summary>
        /// Credit amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Credit amount
        /// </summary>
        public string CreditAmount
        {
            get { return _creditAmount; }
            set { _creditAmount = value; }
        }

        /// <summary>
        /// Credit amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string creditAmount
        {
            get
            {
                // An empty amount is returned as null so the member is omitted from the output.
                if (string.IsNullOrEmpty(_creditAmount)) return null;
                return _creditAmount;
            }
            set { _creditAmount = value; }
        }
        /// <summary>
        /// Each card type has the same shared-field pair as the credit amount.
        /// </summary>
        private string _debitAmount;

        /// <summary>
        /// Debit amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Debit amount
        /// </summary>
        public string DebitAmount
        {
            get { return _debitAmount; }
            set { _debitAmount = value; }
        }

        /// <summary>
        /// Debit amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string debitAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_debitAmount)) return null;
                return _debitAmount;
            }
            set { _debitAmount = value; }
        }
        private string _ebtAmount;

        /// <summary>
        /// EBT amount
        /// </summary>
        /// <summary xml:lang="de">
        /// EBT amount
        /// </summary>
        public string EbtAmount
        {
            get { return _ebtAmount; }
            set { _ebtAmount = value; }
        }

        /// <summary>
        /// EBT amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string ebtAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_ebtAmount)) return null;
                return _ebtAmount;
            }
            set { _ebtAmount = value; }
        }
        private string _giftAmount;

        /// <summary>
        /// Gift amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Gift amount
        /// </summary>
        public string GiftAmount
        {
            get { return _giftAmount; }
            set { _giftAmount = value; }
        }

        /// <summary>
        /// Gift amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string giftAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_giftAmount)) return null;
                return _giftAmount;
            }
            set { _giftAmount = value; }
        }
        private string _loyaltyAmount;

        /// <summary>
        /// Loyalty amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Loyalty amount
        /// </summary>
        public string LoyaltyAmount
        {
            get { return _loyaltyAmount; }
            set { _loyaltyAmount = value; }
        }

        /// <summary>
        /// Loyalty amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string loyaltyAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_loyaltyAmount)) return null;
                return _loyaltyAmount;
            }
            set { _loyaltyAmount = value; }
        }
        /// <summary>
        /// Cash is the last member at Order 6.
        /// </summary>
        private string _cashAmount;

        /// <summary>
        /// Cash amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Cash amount
        /// </summary>
        public string CashAmount
        {
            get { return _cashAmount; }
            set { _cashAmount = value; }
        }

        /// <summary>
        /// Cash amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string cashAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_cashAmount)) return null;
                return _cashAmount;
            }
            set { _cashAmount = value; }
        }

    }
}
