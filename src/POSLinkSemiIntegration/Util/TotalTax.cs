/*
 * Holds a tax type plus tax totals split by payment kind (credit, debit, Ebt, gift, loyalty, QR
 * code and cash) as a data contract exposed to COM. Every value is a private string reached
 * through a public property and an internal DataMember property numbered 1 to 8 for
 * DataContractSerializer. Only TaxType converts, using the same Common helpers as TaxDetail, and
 * the totals pass through as text. Empty strings read back as null from the internal getters, so
 * they are omitted on serialization.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("90BF13CE-6761-498A-9812-CFB3C3808EBD")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TotalTax
    {
        /// <summary>
        /// Tax type as a string, shared by the TaxType and taxType properties.
        /// </summary>
        private string _taxType;
        public TaxType TaxType
        {
            // Parsed through Common on every read, so no enum value is cached.
            get { return Common.ParseStringToTaxType(_taxType); }
            set
            {
                _taxType = Common.ParseTaxTypeToString(value);
            }
        }
        /// <summary>
        /// Order 1 puts the tax type ahead of the seven totals, which follow at Orders 2 to 8.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string taxType
        {
            get
            {
                // Example: with TaxType never set the field is null, this returns null, and the
                // element is not written.
                return (string.IsNullOrEmpty(_taxType)) ? null : _taxType;
            }
            set
            {
                _taxType = value;
            }
        }

        /// <summary>
        /// Each total is stored as text with no numeric check; the class does not sum the totals or
        /// relate them to each other.
        /// </summary>
        private string _creditTotalTaxAmount;
        public string CreditTotalTaxAmount
        {
            get { return _creditTotalTaxAmount; }
            set { _creditTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string creditTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_creditTotalTaxAmount)) ? null : _creditTotalTaxAmount;
            }
            set
            {
                _creditTotalTaxAmount = value;
            }
        }

        private string _debitTotalTaxAmount;
        public string DebitTotalTaxAmount
        {
            get { return _debitTotalTaxAmount; }
            set { _debitTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string debitTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_debitTotalTaxAmount)) ? null : _debitTotalTaxAmount;
            }
            set
            {
                _debitTotalTaxAmount = value;
            }
        }

        private string _ebtTotalTaxAmount;
        public string EbtTotalTaxAmount
        {
            get { return _ebtTotalTaxAmount; }
            set { _ebtTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string ebtTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_ebtTotalTaxAmount)) ? null : _ebtTotalTaxAmount;
            }
            set
            {
                _ebtTotalTaxAmount = value;
            }
        }

        private string _giftTotalTaxAmount;
        public string GiftTotalTaxAmount
        {
            get { return _giftTotalTaxAmount; }
            set { _giftTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string giftTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_giftTotalTaxAmount)) ? null : _giftTotalTaxAmount;
            }
            set
            {
                _giftTotalTaxAmount = value;
            }
        }

        private string _loyaltyTotalTaxAmount;
        public string LoyaltyTotalTaxAmount
        {
            get { return _loyaltyTotalTaxAmount; }
            set { _loyaltyTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string loyaltyTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_loyaltyTotalTaxAmount)) ? null : _loyaltyTotalTaxAmount;
            }
            set
            {
                _loyaltyTotalTaxAmount = value;
            }
        }

        private string _qrCodeTotalTaxAmount;
        public string QrCodeTotalTaxAmount
        {
            get { return _qrCodeTotalTaxAmount; }
            set { _qrCodeTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string qrCodeTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_qrCodeTotalTaxAmount)) ? null : _qrCodeTotalTaxAmount;
            }
            set
            {
                _qrCodeTotalTaxAmount = value;
            }
        }

        /// <summary>
        /// The cash total is serialized last, at Order 8.
        /// </summary>
        private string _cashTotalTaxAmount;
        public string CashTotalTaxAmount
        {
            get { return _cashTotalTaxAmount; }
            set { _cashTotalTaxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string cashTotalTaxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_cashTotalTaxAmount)) ? null : _cashTotalTaxAmount;
            }
            set
            {
                _cashTotalTaxAmount = value;
            }
        }
    }
}
