/*
 * Holds a signature status and signature data for serialization and COM access. The status is kept
 * as a string and converted to and from SignatureResponseStatus by Common helpers on each public
 * property access, while the internal signatureStatus member passes that raw string to the
 * serializer.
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
    [Guid("3F24EAB9-2681-4A28-BDE5-190825EF7526")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SignatureResponse
    {
        private string _signatureStatus;
        public SignatureResponseStatus SignatureStatus
        {
            // Conversion happens on every read, so a string that arrived through deserialization
            // is only interpreted when this getter runs.
            get { return Common.ParseStringToSignatureResponseStatus(_signatureStatus); }
            set
            {
                _signatureStatus = Common.ParseSignatureResponseStatusToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string signatureStatus
        {
            get
            {
                return (string.IsNullOrEmpty(_signatureStatus)) ? null : _signatureStatus;
            }
            set
            {
                _signatureStatus = value;
            }
        }

        private string _signatureData;
        public string SignatureData
        {
            get { return _signatureData; }
            set { _signatureData = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string signatureData
        {
            get
            {
                // An empty SignatureData is reported as null here, so the serializer skips the
                // element.
                return (string.IsNullOrEmpty(_signatureData)) ? null : _signatureData;
            }
            set
            {
                _signatureData = value;
            }
        }
    }
}
