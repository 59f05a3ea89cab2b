/*
 * Carries three signature flags, for capture, upload and acquisition, each kept as a private
 * string and exposed both as a public enum property and as an internal string property that data
 * contract serialization uses. The public setters turn the enum into its string form with Common's
 * helpers, and the public getters parse it back on every read. The internal getters return null
 * for an empty string, so with EmitDefaultValue = false an unset flag is left out of the output.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("89941981-4610-4F5F-A757-4089A11220A5")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SignatureRequest
    {
        /// <summary>
        /// Shared by SignatureCaptureFlag and signatureCaptureFlag; only the string form is stored.
        /// </summary>
        private string _signatureCaptureFlag;

        /// <summary>
        /// Use to transport customized field of SDK. Confirm capture digital signature or not.
        /// </summary>
        public SignatureCaptureFlag SignatureCaptureFlag
        {
            set { _signatureCaptureFlag = Common.ParseSignatureCaptureFlagToString(value); }
            get { return Common.ParseStringToSignatureCaptureFlag(_signatureCaptureFlag); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string signatureCaptureFlag
        {
            set { _signatureCaptureFlag = value; }
            // An unset or empty flag yields null here and so no element; any other string,
            // including one written by deserialization, is passed through for SignatureCaptureFlag
            // to parse.
            get { return string.IsNullOrEmpty(_signatureCaptureFlag) ? null : _signatureCaptureFlag; }
        }

        private string _signatureUploadFlag;

        /// <summary>
        /// Use to transport customized field of SDK. Confirm send digital signature or not.
        /// </summary>
        public SignatureUploadFlag SignatureUploadFlag
        {
            set { _signatureUploadFlag = Common.ParseSignatureUploadFlagToString(value); }
            get { return Common.ParseStringToSignatureUploadFlag(_signatureUploadFlag); }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string signatureUploadFlag
        {
            set { _signatureUploadFlag = value; }
            get { return string.IsNullOrEmpty(_signatureUploadFlag) ? null : _signatureUploadFlag; }
        }

        private string _signatureAcquireFlag;

        /// <summary>
        /// Use to transport customized field of SDK. Confirm Required and optional signature
        /// </summary>
        public SignatureAcquireFlag SignatureAcquireFlag
        {
            set { _signatureAcquireFlag = Common.ParseSignatureAcquireFlagToString(value); }
            get { return Common.ParseStringToSignatureAcquireFlag(_signatureAcquireFlag); }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string signatureAcquireFlag
        {
            set { _signatureAcquireFlag = value; }
            get { return string.IsNullOrEmpty(_signatureAcquireFlag) ? null : _signatureAcquireFlag; }
        }
    }
}
