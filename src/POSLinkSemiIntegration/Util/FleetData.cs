/*
 * Holds one fleet product line as strings that are not parsed here: a product code, product
 * amount, unit price, quantity and unit of measure. Public properties and internal DataMember
 * properties read and write the same private fields. Only the internal ones are serialized, in
 * Order 1 to 5. Their getters turn an empty string into null, and with EmitDefaultValue = false
 * that leaves both empty and unset values out of the output.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("40982F2C-D675-4986-944B-0574E031E543")]
    public class FleetData
    {
        private string _productCode;
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string productCode
        {
            get
            {
                // Example: ProductCode = "" gives null here and productCode is left out;
                // ProductCode = null gives the same result, so the output cannot tell the two
                // apart.
                if (string.IsNullOrEmpty(_productCode))
                    return null;

                return _productCode;
            }
            set { _productCode = value; }
        }

        private string _productAmount;
        public string ProductAmount
        {
            get { return _productAmount; }
            set { _productAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string productAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_productAmount))
                    return null;

                return _productAmount;
            }
            set { _productAmount = value; }
        }

        /// <summary>
        /// Amounts, prices and quantities are plain strings, so no format or range is checked when
        /// they are set or serialized.
        /// </summary>
        private string _unitPrice;
        public string UnitPrice
        {
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string unitPrice
        {
            get
            {
                if (string.IsNullOrEmpty(_unitPrice))
                    return null;

                return _unitPrice;
            }
            set { _unitPrice = value; }
        }

        private string _quantity;
        public string Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string quantity
        {
            get
            {
                if (string.IsNullOrEmpty(_quantity))
                    return null;

                return _quantity;
            }
            set { _quantity = value; }
        }

        private string _unitOfMeasure;
        public string UnitOfMeasure
        {
            get { return _unitOfMeasure; }
            set { _unitOfMeasure = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string unitOfMeasure
        {
            get
            {
                if (string.IsNullOrEmpty(_unitOfMeasure))
                    return null;

                return _unitOfMeasure;
            }
            // The setter is also used by deserialization and stores the value unchanged, empty
            // string included.
            set { _unitOfMeasure = value; }
        }
    }
}
