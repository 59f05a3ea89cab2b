/*
 * Describes one tax entry, with its type, amount, rate and related identifiers, as a data contract
 * exposed to COM through an AutoDual class interface. All seven values are stored as strings in
 * private fields, and each has a public property for callers plus an internal DataMember property,
 * ordered 1 to 7, that DataContractSerializer uses. The internal getters return null for an empty
 * string, so with EmitDefaultValue false such members are omitted from output. Only TaxType is
 * typed: it converts between the TaxType enum and the stored string through Common on every get
 * and set.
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
    [Guid("267B91F7-3EBB-4076-B689-238470F6F47B")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TaxDetail
    {
        /// <summary>
        /// Holds the string form of the tax type; both TaxType and taxType read and write this same
        /// field.
        /// </summary>
        private string _taxType;
        public TaxType TaxType
        {
            // Parses on each read; what a null or unknown string maps to is decided by
            // Common.ParseStringToTaxType.
            get { return Common.ParseStringToTaxType(_taxType); }
            set
            {
                _taxType = Common.ParseTaxTypeToString(value);
            }
        }
        /// <summary>
        /// Lets a deserialized string go straight into the field without passing through the enum
        /// conversion.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string taxType
        {
            get
            {
                return (string.IsNullOrEmpty(_taxType)) ? null : _taxType;
            }
            set
            {
                _taxType = value;
            }
        }

        /// <summary>
        /// Amounts and rates stay strings with no numeric parsing or formatting, so a value such as
        /// "1.25" comes back exactly as set.
        /// </summary>
        private string _taxAmount;
        public string TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string taxAmount
        {
            get
            {
                return (string.IsNullOrEmpty(_taxAmount)) ? null : _taxAmount;
            }
            set
            {
                _taxAmount = value;
            }
        }

        private string _taxRate;
        public string TaxRate
        {
            get { return _taxRate; }
            set { _taxRate = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string taxRate
        {
            get
            {
                return (string.IsNullOrEmpty(_taxRate)) ? null : _taxRate;
            }
            set
            {
                _taxRate = value;
            }
        }

        private string _merchantTaxId;
        public string MerchantTaxId
        {
            get { return _merchantTaxId; }
            set { _merchantTaxId = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string merchantTaxId
        {
            get
            {
                return (string.IsNullOrEmpty(_merchantTaxId)) ? null : _merchantTaxId;
            }
            set
            {
                _merchantTaxId = value;
            }
        }

        private string _customerTaxId;
        public string CustomerTaxId
        {
            get { return _customerTaxId; }
            set { _customerTaxId = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string customerTaxId
        {
            get
            {
                return (string.IsNullOrEmpty(_customerTaxId)) ? null : _customerTaxId;
            }
            set
            {
                _customerTaxId = value;
            }
        }

        private string _valueAddedTaxInvoiceNumber;
        public string ValueAddedTaxInvoiceNumber
        {
            get { return _valueAddedTaxInvoiceNumber; }
            set { _valueAddedTaxInvoiceNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string valueAddedTaxInvoiceNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_valueAddedTaxInvoiceNumber)) ? null : _valueAddedTaxInvoiceNumber;
            }
            set
            {
                _valueAddedTaxInvoiceNumber = value;
            }
        }

        private string _alternateTaxId;
        public string AlternateTaxId
        {
            get { return _alternateTaxId; }
            set { _alternateTaxId = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string alternateTaxId
        {
            get
            {
                return (string.IsNullOrEmpty(_alternateTaxId)) ? null : _alternateTaxId;
            }
            set
            {
                _alternateTaxId = value;
            }
        }
    }
}
