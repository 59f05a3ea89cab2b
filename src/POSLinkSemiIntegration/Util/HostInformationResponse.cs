using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("4E740D99-3DDF-4D25-99CC-F8A6F2DE93F9")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class HostInformationResponse
    {
        private string _hostResponseCode = null;
        public string HostResponseCode { get { return this._hostResponseCode; } set { this._hostResponseCode = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string hostResponseCode { get { return string.IsNullOrEmpty(this._hostResponseCode) ? null : this._hostResponseCode; } set { this._hostResponseCode = value; } }
        private string _hostResponseMessage = null;
        public string HostResponseMessage { get { return this._hostResponseMessage; } set { this._hostResponseMessage = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string hostResponseMessage { get { return string.IsNullOrEmpty(this._hostResponseMessage) ? null : this._hostResponseMessage; } set { this._hostResponseMessage = value; } }
        private string _authorizationCode = null;
        public string AuthorizationCode { get { return this._authorizationCode; } set { this._authorizationCode = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string authorizationCode { get { return string.IsNullOrEmpty(this._authorizationCode) ? null : this._authorizationCode; } set { this._authorizationCode = value; } }
        private string _hostReferenceNumber = null;
        public string HostReferenceNumber { get { return this._hostReferenceNumber; } set { this._hostReferenceNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string hostReferenceNumber { get { return string.IsNullOrEmpty(this._hostReferenceNumber) ? null : this._hostReferenceNumber; } set { this._hostReferenceNumber = value; } }
        private string _batchNumber = null;
        public string BatchNumber { get { return this._batchNumber; } set { this._batchNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string batchNumber { get { return string.IsNullOrEmpty(this._batchNumber) ? null : this._batchNumber; } set { this._batchNumber = value; } }
        private string _gatewayTransactionId = null;
        public string GatewayTransactionId { get { return this._gatewayTransactionId; } set { this._gatewayTransactionId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string gatewayTransactionId { get { return string.IsNullOrEmpty(this._gatewayTransactionId) ? null : this._gatewayTransactionId; } set { this._gatewayTransactionId = value; } }
        private string _hostDetailedMessage = null;
        public string HostDetailedMessage { get { return this._hostDetailedMessage; } set { this._hostDetailedMessage = value; } }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string hostDetailedMessage { get { return string.IsNullOrEmpty(this._hostDetailedMessage) ? null : this._hostDetailedMessage; } set { this._hostDetailedMessage = value; } }
        private string _transactionIntegrityClass = null;
        public string TransactionIntegrityClass { get { return this._transactionIntegrityClass; } set { this._transactionIntegrityClass = value; } }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string transactionIntegrityClass { get { return string.IsNullOrEmpty(this._transactionIntegrityClass) ? null : this._transactionIntegrityClass; } set { this._transactionIntegrityClass = value; } }
        private string _retrievalReferenceNumber = null;
        public string RetrievalReferenceNumber { get { return this._retrievalReferenceNumber; } set { this._retrievalReferenceNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string retrievalReferenceNumber { get { return string.IsNullOrEmpty(this._retrievalReferenceNumber) ? null : this._retrievalReferenceNumber; } set { this._retrievalReferenceNumber = value; } }
        private string _issuerResponseCode = null;
        public string IssuerResponseCode { get { return this._issuerResponseCode; } set { this._issuerResponseCode = value; } }
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string issuerResponseCode { get { return string.IsNullOrEmpty(this._issuerResponseCode) ? null : this._issuerResponseCode; } set { this._issuerResponseCode = value; } }
        private string _paymentAccountReferenceId = null;
        public string PaymentAccountReferenceId { get { return this._paymentAccountReferenceId; } set { this._paymentAccountReferenceId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string paymentAccountReferenceId { get { return string.IsNullOrEmpty(this._paymentAccountReferenceId) ? null : this._paymentAccountReferenceId; } set { this._paymentAccountReferenceId = value; } }
        private string _controlNumber = null;
        public string ControlNumber { get { return this._controlNumber; } set { this._controlNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string controlNumber { get { return string.IsNullOrEmpty(this._controlNumber) ? null : this._controlNumber; } set { this._controlNumber = value; } }
        private string _hostEchoData = null;
        public string HostEchoData { get { return this._hostEchoData; } set { this._hostEchoData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string hostEchoData { get { return string.IsNullOrEmpty(this._hostEchoData) ? null : this._hostEchoData; } set { this._hostEchoData = value; } }
        private string _printLine1 = null;
        public string PrintLine1 { get { return this._printLine1; } set { this._printLine1 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string printLine1 { get { return string.IsNullOrEmpty(this._printLine1) ? null : this._printLine1; } set { this._printLine1 = value; } }
        private string _printLine2 = null;
        public string PrintLine2 { get { return this._printLine2; } set { this._printLine2 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string printLine2 { get { return string.IsNullOrEmpty(this._printLine2) ? null : this._printLine2; } set { this._printLine2 = value; } }
        private string _printLine3 = null;
        public string PrintLine3 { get { return this._printLine3; } set { this._printLine3 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string printLine3 { get { return string.IsNullOrEmpty(this._printLine3) ? null : this._printLine3; } set { this._printLine3 = value; } }
        private string _printLine4 = null;
        public string PrintLine4 { get { return this._printLine4; } set { this._printLine4 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string printLine4 { get { return string.IsNullOrEmpty(this._printLine4) ? null : this._printLine4; } set { this._printLine4 = value; } }
        private string _printLine5 = null;
        public string PrintLine5 { get { return this._printLine5; } set { this._printLine5 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string printLine5 { get { return string.IsNullOrEmpty(this._printLine5) ? null : this._printLine5; } set { this._printLine5 = value; } }
        private AdditionalResponseData _additionalResponseData = null;
        public AdditionalResponseData AdditionalResponseData { get { return this._additionalResponseData; } set { this._additionalResponseData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal AdditionalResponseData additionalResponseData { get { return this._additionalResponseData; } set { this._additionalResponseData = value; } }
        private string _paymentMethod = null;
        public string PaymentMethod { get { return this._paymentMethod; } set { this._paymentMethod = value; } }
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string paymentMethod { get { return string.IsNullOrEmpty(this._paymentMethod) ? null : this._paymentMethod; } set { this._paymentMethod = value; } }
    }
}
