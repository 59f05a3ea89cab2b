/*
 * Holds a value-added-service result for JSON. The code is stored as wire text but exposed as an
 * enum, while the data and NDEF text pass through unchanged, each serialized by a lowercase twin.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Util
{
    /// <summary>
    /// What the terminal read from a value-added-service pass during a payment.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F22"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class VasResponse
    {
        private string _vasCode;
        private string[] _vasData;
        private string _ndefData;

        /// <summary>
        /// Converts on every access. Reading parses the text, so empty, non-numeric or unknown text
        /// reads as the unset member 0. Writing stores "" for the unset member and the number as
        /// text, such as "2", for any other.
        /// </summary>
        public POSLinkAdmin.Const.VasResponseCode VasCode { get { return POSLinkCommon.Common.ParseStringToVasResponseCode(_vasCode); } set { _vasCode = POSLinkCommon.Common.ParseEnumToString(value); } }
        /// <summary>
        /// The getter turns "" into null so that EmitDefaultValue = false omits vasCode; an unset
        /// VasCode is never written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string vasCode { get { if (String.IsNullOrEmpty(_vasCode)) return null; else return _vasCode; } set { _vasCode = value; } }
        public string[] VasData { get { return _vasData; } set { _vasData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string[] vasData { get { return _vasData; } set { _vasData = value; } }
        public string NdefData { get { return _ndefData; } set { _ndefData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string ndefData { get { return _ndefData; } set { _ndefData = value; } }
    }
}
