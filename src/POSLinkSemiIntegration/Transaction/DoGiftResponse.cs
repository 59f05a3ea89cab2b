/*
 * Holds the reply to a gift-card transaction. It exposes each section twice: as a public property
 * for COM callers and as an internal DataMember twin that the JSON serializer uses. Each pair
 * reads and writes one private field, so the two views can never disagree. UnPackJson turns reply
 * bytes into a temporary DoGiftResponse via JsonResponseMainModule.GetProperty and a
 * DataContractJsonSerializer. It then copies ResponseCode, ResponseMessage and every section onto
 * this instance. The result is true when that succeeds and false on any exception.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using POSLinkSemiIntegration.Util;
using POSLinkCommon;
using POSLinkAdmin;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// AutoDual together with ComVisible publishes the public members on a dual COM interface under
    /// this fixed Guid. [DataContract] limits JSON to the internal members tagged DataMember, and
    /// leaves the public ones out.
    /// </summary>
    [ComVisible(true)]
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EC205441-C444-4322-ACA3-9660047283CE")]
    public class DoGiftResponse : Response
    {
        /// <summary>
        /// This single field backs both HostInformation and hostInformation, so an assignment
        /// through either name updates the other.
        /// </summary>
        private HostInformationResponse _hostInformation;
        public HostInformationResponse HostInformation
        {
            get { return _hostInformation; }
            set { _hostInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 3)]
        internal HostInformationResponse hostInformation
        {
            // The lowercase member name serves as the JSON key. With EmitDefaultValue = false, a
            // null section produces no key. Order numbers climb from 3 here to 17 on
            // transactionBehavior and fix the member sequence.
            get { return _hostInformation; }
            set { _hostInformation = value; }
        }

        /// <summary>
        /// Keeps the transaction type as the string used on the wire. TransactionType converts to
        /// and from the enum on each access through Common instead of caching an enum value.
        /// </summary>
        private String _transactionType;
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            // The string is parsed afresh on every read. The result for null or an unknown value
            // depends wholly on Common.ParseStringToTransactionType.
            get { return Common.ParseStringToTransactionType(_transactionType); }
            set { _transactionType = Common.ParseTransactionTypeToString(value); }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 4)]
        internal String transactionType
        {
            get 
            {
                // Reporting "" as null lets EmitDefaultValue = false omit transactionType
                // entirely, instead of emitting an empty value.
                if (string.IsNullOrEmpty(_transactionType))
                {
                    return null;
                }
                else
                {
                    return _transactionType;
                }
            }
            // The serializer stores the JSON text here as received. Conversion to the enum waits
            // until the public property is read.
            set { _transactionType = value; }
        }

        private AmountResponse _amountInformation;
        public AmountResponse AmountInformation
        {
            get { return _amountInformation; }
            set { _amountInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 5)]
        internal AmountResponse amountInformation
        {
            get { return _amountInformation; }
            set { _amountInformation = value; }
        }

        private AccountResponse _accountInformation;
        public AccountResponse AccountInformation
        {
            get { return _accountInformation; }
            set { _accountInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 6)]
        internal AccountResponse accountInformation
        {
            get { return _accountInformation; }
            set { _accountInformation = value; }
        }

        private TraceResponse _traceInformation;
        public TraceResponse TraceInformation
        {
            get { return _traceInformation; }
            set { _traceInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 7)]
        internal TraceResponse traceInformation
        {
            get { return _traceInformation; }
            set { _traceInformation = value; }
        }

        private Restaurant _restaurant;
        public Restaurant Restaurant
        {
            get { return _restaurant; }
            set { _restaurant = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 8)]
        internal Restaurant restaurant
        {
            get { return _restaurant; }
            set { _restaurant = value; }
        }

        private PaymentTransactionInformation _paymentTransactionInformation;
        /// <summary>
        /// Obsolete only for callers. Its internal twin (Order 9) is still read from JSON and still
        /// copied by UnPackJson.
        /// </summary>
        [Obsolete]
        public PaymentTransactionInformation PaymentTransactionInformation
        {
            get { return _paymentTransactionInformation; }
            set { _paymentTransactionInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 9)]
        internal PaymentTransactionInformation paymentTransactionInformation
        {
            get { return _paymentTransactionInformation; }
            set { _paymentTransactionInformation = value; }
        }

        private CardInformation _cardInformation;
        /// <summary>
        /// Also obsolete to callers, but it is deserialized at Order 10 and copied like any other
        /// section.
        /// </summary>
        [Obsolete]
        public CardInformation CardInformation
        {
            get { return _cardInformation; }
            set { _cardInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 10)]
        internal CardInformation cardInformation
        {
            get { return _cardInformation; }
            set { _cardInformation = value; }
        }

        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant
        {
            get { return _multiMerchant; }
            set { _multiMerchant = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 11)]
        internal POSLinkAdmin.Util.MultiMerchant multiMerchant
        {
            get { return _multiMerchant; }
            set { _multiMerchant = value; }
        }

        private POSLinkSemiIntegration.Util.SignatureResponse _signatureInformation;
        public POSLinkSemiIntegration.Util.SignatureResponse SignatureInformation
        {
            get { return _signatureInformation; }
            set { _signatureInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 12)]
        internal POSLinkSemiIntegration.Util.SignatureResponse signatureInformation
        {
            get { return _signatureInformation; }
            set { _signatureInformation = value; }
        }

        private TorResponse _torInformation;
        public TorResponse TorInformation
        {
            get { return _torInformation; }
            set { _torInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 13)]
        internal TorResponse torInformation
        {
            get { return _torInformation; }
            set { _torInformation = value; }
        }

        private HostCredentialResponse _hostCredentialInformation;
        public HostCredentialResponse HostCredentialInformation
        {
            get { return _hostCredentialInformation; }
            set { _hostCredentialInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 14)]
        internal HostCredentialResponse hostCredentialInformation
        {
            get { return _hostCredentialInformation; }
            set { _hostCredentialInformation = value; }
        }

        /// <summary>
        /// Holds the array reference itself. Readers of TaxDetails after UnPackJson see the
        /// serializer's array, not a separate copy.
        /// </summary>
        private TaxDetail[] _taxDetails;
        public TaxDetail[] TaxDetails
        {
            get { return _taxDetails; }
            set { _taxDetails = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 15)]
        internal TaxDetail[] taxDetails
        {
            get { return _taxDetails; }
            set { _taxDetails = value; }
        }

        private HostTraceResponse _hostTraceInformation;
        public HostTraceResponse HostTraceInformation
        {
            get { return _hostTraceInformation; }
            set { _hostTraceInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 16)]
        internal HostTraceResponse hostTraceInformation
        {
            get { return _hostTraceInformation; }
            set { _hostTraceInformation = value; }
        }

        /// <summary>
        /// The final member of this contract, at Order 17. It is also the last value UnPackJson
        /// copies.
        /// </summary>
        private TransactionBehaviorResponse _transactionBehavior;
        public TransactionBehaviorResponse TransactionBehavior
        {
            get { return _transactionBehavior; }
            set { _transactionBehavior = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 17)]
        internal TransactionBehaviorResponse transactionBehavior
        {
            get { return _transactionBehavior; }
            set { _transactionBehavior = value; }
        }

        /// <summary>
        /// Returns true once the reply has been parsed and copied onto this object, and false if
        /// any step throws. A failed read or a wrong root type fails before the first assignment,
        /// so prior values remain.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                // The serializer targets DoGiftResponse and takes its settings from
                // Tool.GetJsonSerializerSettings, so changes to reading rules belong in those
                // settings.
                System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DoGiftResponse), tool.GetJsonSerializerSettings());
                // The stream wraps whatever JsonResponseMainModule.GetProperty returns for the
                // buffer, not the buffer itself.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(JsonResponseMainModule.GetProperty(buffer));

                // The as cast gives null for a root object of another type. The access on the next
                // line then throws, and the catch reports that as false.
                var data = ser.ReadObject(ms) as DoGiftResponse;

                // Copying value by value keeps this instance's identity, so existing references
                // see the parsed data. Any new section must also be copied here, or it stays unset
                // after parsing.
                this.ResponseCode = data.ResponseCode;
                this.ResponseMessage = data.ResponseMessage;
                this.HostInformation = data.HostInformation;
                // Routing through the enum property means the stored string is rebuilt by Common
                // from the parsed enum, rather than kept as the raw JSON text.
                this.TransactionType = data.TransactionType;
                this.AmountInformation = data.AmountInformation;
                this.AccountInformation = data.AccountInformation;
                this.TraceInformation = data.TraceInformation;
                this.Restaurant = data.Restaurant;
                this.PaymentTransactionInformation = data.PaymentTransactionInformation;
                this.CardInformation = data.CardInformation;
                this.MultiMerchant = data.MultiMerchant;
                this.SignatureInformation = data.SignatureInformation;
                this.TorInformation = data.TorInformation;
                this.HostCredentialInformation = data.HostCredentialInformation;
                this.TaxDetails = data.TaxDetails;
                this.HostTraceInformation = data.HostTraceInformation;
                this.TransactionBehavior = data.TransactionBehavior;
            }
            catch (Exception)
            {
                // All exceptions are caught alike, so the caller cannot tell a malformed reply
                // from any other failure.
                return false;
            }

            return true;
        }

    }
}
