/*
 * Carries card-on-file and token data for a request. This covers a token request flag, a token and
 * its serial number, the card-on-file indicator and initiator, and references to an original
 * transaction. Storage follows the shared pattern of private string fields behind public
 * properties and internal DataMember properties, in Order 1 to 8. Empty strings map to null, so
 * EmitDefaultValue = false drops them. The three enum-typed properties convert through Common
 * helpers, so each field holds the string form that is serialized.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;
using POSLinkCommon;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Cof Request
    /// </summary>
    [Guid("15D44F9B-8594-4A89-BBE0-3C9D10E2AD7E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [System.Runtime.Serialization.DataContract]
    public class CofRequest
    {
        #region Private Members
        /// <summary>
        /// Each field is shared by a public property and its serialized twin. A field stays null
        /// until set, and an unset field produces no element.
        /// </summary>
        private String _tokenRequestFlag;
        private String _token;
        private String _tokenSerialNumber;
        private String _cofIndicator;
        private String _cofInitiator;
        private String _originalTransactionIdentifier;
        private String _originalPaymentService2000;
        private String _originalAuthorizationResponse;
        #endregion

        #region Public Members
        /// <summary>
        /// Reads convert the stored text through Common.ParseStringToTokenRequestFlag, and writes
        /// store the output of Common.ParseTokenRequestFlagToString.
        /// </summary>
        public TokenRequestFlag TokenRequestFlag
        {
            get { return Common.ParseStringToTokenRequestFlag(_tokenRequestFlag); }
            set { _tokenRequestFlag = Common.ParseTokenRequestFlagToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 1)]
        internal string tokenRequestFlag
        {
            get
            {
                // For example, a flag whose string form is empty ends up as null here, so no
                // tokenRequestFlag element is written.
                if (String.IsNullOrEmpty(_tokenRequestFlag)) { return null; }
                return _tokenRequestFlag;
            }
            set { _tokenRequestFlag = value; }
        }
        /// <summary>
        /// The token text is passed through unchanged. An empty token leaves out the token element,
        /// and TokenSerialNumber is still sent if it is set.
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 2)]
        internal string token
        {
            get
            {
                if (String.IsNullOrEmpty(_token)) { return null; }
                return _token;
            }
            set { _token = value; }
        }
        public string TokenSerialNumber
        {
            get { return _tokenSerialNumber; }
            set { _tokenSerialNumber = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 3)]
        internal string tokenSerialNumber
        {
            get
            {
                if (String.IsNullOrEmpty(_tokenSerialNumber)) { return null; }
                return _tokenSerialNumber;
            }
            set { _tokenSerialNumber = value; }
        }
        /// <summary>
        /// CofIndicator and CofInitiator each use their own Common conversion pair and are stored
        /// in separate fields. Nothing here requires them to be set together.
        /// </summary>
        public CofIndicator CofIndicator
        {
            get { return Common.ParseStringToCofIndicator(_cofIndicator); }
            set { _cofIndicator = Common.ParseCofIndicatorToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 4)]
        internal string cofIndicator
        {
            get
            {
                if (String.IsNullOrEmpty(_cofIndicator)) { return null; }
                return _cofIndicator;
            }
            // Assigning raw text here skips the enum conversion. CofIndicator later parses exactly
            // this string.
            set { _cofIndicator = value; }
        }
        public CofInitiator CofInitiator
        {
            get { return Common.ParseStringToCofInitiator(_cofInitiator); }
            set { _cofInitiator = Common.ParseCofInitiatorToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 5)]
        internal string cofInitiator
        {
            get
            {
                if (String.IsNullOrEmpty(_cofInitiator)) { return null; }
                return _cofInitiator;
            }
            set { _cofInitiator = value; }
        }
        /// <summary>
        /// This and the next two original values are independent strings. None is checked against
        /// the others or against Token.
        /// </summary>
        public string OriginalTransactionIdentifier
        {
            get { return _originalTransactionIdentifier; }
            set { _originalTransactionIdentifier = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 6)]
        internal string originalTransactionIdentifier
        {
            get
            {
                if (String.IsNullOrEmpty(_originalTransactionIdentifier)) { return null; }
                return _originalTransactionIdentifier;
            }
            set { _originalTransactionIdentifier = value; }
        }
        public string OriginalPaymentService2000
        {
            get { return _originalPaymentService2000; }
            set { _originalPaymentService2000 = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 7)]
        internal string originalPaymentService2000
        {
            get
            {
                if (String.IsNullOrEmpty(_originalPaymentService2000)) { return null; }
                return _originalPaymentService2000;
            }
            set { _originalPaymentService2000 = value; }
        }
        public string OriginalAuthorizationResponse
        {
            get { return _originalAuthorizationResponse; }
            set { _originalAuthorizationResponse = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 8)]
        internal string originalAuthorizationResponse
        {
            get
            {
                // This is the last member, at Order 8. An empty value is dropped like the other
                // blank strings.
                if (String.IsNullOrEmpty(_originalAuthorizationResponse)) { return null; }
                return _originalAuthorizationResponse;
            }
            set { _originalAuthorizationResponse = value; }
        }
        #endregion
    }
}
