/*
 * Wraps a single PurchaseType value for data contract serialization. It is stored as a string that
 * Common converts to and from the enum, and the internal purchaseType member is omitted when that
 * string is null or empty.
 */
using POSLinkCommon;
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [Guid("0693F410-F35E-48BE-BF63-11475AC43983")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class QuasiCashPurchaseInformationRequest
    {
        private string _purchaseType;
        public PurchaseType PurchaseType
        {
            // Rebuilt from the stored text on each read rather than cached.
            get { return Common.ParseStringToPurchaseType(_purchaseType); }
            set { _purchaseType = Common.ParsePurchaseTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string purchaseType
        {
            get
            {
                if (string.IsNullOrEmpty(this._purchaseType))
                {
                    return null;
                }
                return this._purchaseType;
            }
            set
            {
                this._purchaseType = value;
            }
        }
    }
}
