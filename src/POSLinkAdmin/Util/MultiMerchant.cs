/*
 * Identifies one merchant on a shared terminal in the JSON payload. Each public property shares
 * its field with a lowercase internal twin, and only the twin is serialized, as multiMerchantId
 * and then multiMerchantName.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Util
{
    /// <summary>
    /// Names one of several merchants that share a terminal.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F21"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MultiMerchant
    {
        private string _multiMerchantId;
        private string _multiMerchantName;

        public string MultiMerchantId { get { return _multiMerchantId; } set { _multiMerchantId = value; } }
        /// <summary>
        /// A null id or name is left out of the JSON because EmitDefaultValue is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string multiMerchantId { get { return _multiMerchantId; } set { _multiMerchantId = value; } }
        public string MultiMerchantName { get { return _multiMerchantName; } set { _multiMerchantName = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string multiMerchantName { get { return _multiMerchantName; } set { _multiMerchantName = value; } }
    }
}
