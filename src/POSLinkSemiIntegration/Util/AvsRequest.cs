/*
 * Holds address-verification inputs, a ZIP code and two address lines, for a request. It follows
 * the shared pattern of public pass-through properties for callers and internal DataMember twins
 * that turn empty strings into null so the serializer omits them.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkCommon;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Avs Request
    /// </summary>
    [Guid("A2E621CF-EBBB-4A64-BC4E-0F2C8F8B1C82")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [System.Runtime.Serialization.DataContract]
    public class AvsRequest
    {
        #region Private Members
        /// <summary>
        /// Each field is null until set, and an unset field produces no element.
        /// </summary>
        private String _zipCode;
        private String _address;
        private String _address2;
        #endregion

        #region Public Members
        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 1)]
        internal string zipCode
        {
            get
            {
                // ZipCode set to "" or left null gives no zipCode element. Any other text,
                // including spaces alone, is sent as is.
                if (String.IsNullOrEmpty(_zipCode)) { return null; }
                return _zipCode;
            }
            set { _zipCode = value; }
        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 2)]
        internal string address
        {
            get
            {
                if (String.IsNullOrEmpty(_address)) { return null; }
                return _address;
            }
            set { _address = value; }
        }
        public string Address2
        {
            get { return _address2; }
            set { _address2 = value; }
        }
        /// <summary>
        /// Written third, after zipCode and address, as fixed by Order. It can be sent even when
        /// address is blank.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 3)]
        internal string address2
        {
            get
            {
                if (String.IsNullOrEmpty(_address2)) { return null; }
                return _address2;
            }
            set { _address2 = value; }
        }
        #endregion
    }
}
