using System;
using System.Linq;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;
using POSLinkCommon;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// The response from POS to this EDC contains the transaction details for quasi cash purchases. 
    /// This class object will be used in the EDC DLL to process the corresponding transaction.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("600C345B-B38E-4D1C-9ABC-ED68B4056BFD"),
        ClassInterface(ClassInterfaceType.AutoDual)]
    public class QuasiCashPurchaseInformationResponse
    {
        /// <summary>
        /// Quasi-cash purchase type, held as its wire string and converted through Common on each
        /// access of PurchaseType.
        /// </summary>
        private string _purchaseType;
        public PurchaseType PurchaseType
        {
            // The enum value for a missing or unrecognised string comes from
            // ParseStringToPurchaseType.
            get { return Common.ParseStringToPurchaseType(_purchaseType); }
            set
            {
                _purchaseType = Common.ParsePurchaseTypeToString(value);
            }
        }
        /// <summary>
        /// An empty wire value becomes null, so the member is dropped from the output entirely.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string purchaseType
        {
            get
            {
                if (string.IsNullOrEmpty(_purchaseType))
                {
                    return null;
                }
                else
                {
                    return _purchaseType;
                }
            }
            set { _purchaseType = value; }
        }
    }
}
