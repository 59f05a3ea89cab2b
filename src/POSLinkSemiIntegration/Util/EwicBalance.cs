/*
 * Carries one eWIC balance entry, a product code, sub code and balance, all kept as strings.
 * Public properties and internal DataMember properties share each private field. Only the internal
 * ones are serialized, in the order product code, sub code, balance. Their getters return null for
 * an empty string, so EmitDefaultValue = false leaves empty and unset values out alike.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("48D4FBB3-FDC0-4EC4-8C7E-3266A91E9D10")]
    public class EwicBalance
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
                // Empty and null both become null here, the one string value EmitDefaultValue =
                // false skips.
                if (string.IsNullOrEmpty(_productCode))
                    return null;

                return _productCode;
            }
            set { _productCode = value; }
        }

        private string _subCode;
        public string SubCode
        {
            get { return _subCode; }
            set { _subCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string subCode
        {
            get
            {
                if (string.IsNullOrEmpty(_subCode))
                    return null;

                return _subCode;
            }
            set { _subCode = value; }
        }

        private string _balance;
        public string Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string balance
        {
            get
            {
                if (string.IsNullOrEmpty(_balance))
                    return null;

                return _balance;
            }
            set { _balance = value; }
        }
    }
}
