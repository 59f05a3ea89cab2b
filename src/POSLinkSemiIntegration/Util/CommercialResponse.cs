using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("852B100C-6AD5-4356-948F-88FBD02295D9")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class CommercialResponse
    {
        private string _poNumber = null;
        public string PoNumber { get { return this._poNumber; } set { this._poNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string poNumber { get { return string.IsNullOrEmpty(this._poNumber) ? null : this._poNumber; } set { this._poNumber = value; } }
        private string _customerCode = null;
        public string CustomerCode { get { return this._customerCode; } set { this._customerCode = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string customerCode { get { return string.IsNullOrEmpty(this._customerCode) ? null : this._customerCode; } set { this._customerCode = value; } }
        private string _taxExempt = null;
        public Const.TaxExemptIndicator TaxExempt
        {
            get
            {
                return POSLinkCommon.Common.ParseStringToTaxExemptIndicator(this._taxExempt);
            }

            set
            {
                this._taxExempt = POSLinkCommon.Common.ParseTaxExemptIndicatorToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string taxExempt { get { return string.IsNullOrEmpty(this._taxExempt) ? null : this._taxExempt; } set { this._taxExempt = value; } }
        private string _taxExemptId = null;
        public string TaxExemptId { get { return this._taxExemptId; } set { this._taxExemptId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string taxExemptId { get { return string.IsNullOrEmpty(this._taxExemptId) ? null : this._taxExemptId; } set { this._taxExemptId = value; } }
        private string _merchantTaxId = null;
        public string MerchantTaxId { get { return this._merchantTaxId; } set { this._merchantTaxId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string merchantTaxId { get { return string.IsNullOrEmpty(this._merchantTaxId) ? null : this._merchantTaxId; } set { this._merchantTaxId = value; } }
        private string _destinationZipCode = null;
        public string DestinationZipCode { get { return this._destinationZipCode; } set { this._destinationZipCode = value; } }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string destinationZipCode { get { return string.IsNullOrEmpty(this._destinationZipCode) ? null : this._destinationZipCode; } set { this._destinationZipCode = value; } }
        private string _productDescription = null;
        public string ProductDescription { get { return this._productDescription; } set { this._productDescription = value; } }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string productDescription { get { return string.IsNullOrEmpty(this._productDescription) ? null : this._productDescription; } set { this._productDescription = value; } }
    }
}
