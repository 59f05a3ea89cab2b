/*
 * Holds the reply to a loyalty transaction as a set of sections. Each section lives in one private
 * field, reachable by a public property for COM callers and by an internal DataMember twin for
 * JSON. Since the data contract is opt-in, only the twins are serialized, yet they share their
 * values with the public properties. UnPackJson feeds the reply bytes through
 * JsonResponseMainModule.GetProperty into a DataContractJsonSerializer that builds a temporary
 * DoLoyaltyResponse. It then copies ResponseCode, ResponseMessage and each section onto this
 * instance, returning false if anything throws.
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
    /// The COM attributes put the public properties on a dual interface identified by this fixed
    /// Guid. [DataContract] restricts JSON to the internal DataMember members.
    /// </summary>
    [ComVisible(true)]
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1912A6EA-D225-40E3-93B3-C7ACBC47B0A2")]
    public class DoLoyaltyResponse : Response
    {
        /// <summary>
        /// One field serves both HostInformation and hostInformation, so each name sees what the
        /// other wrote.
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
            // hostInformation is the JSON key, and it is skipped while the field is null because
            // EmitDefaultValue is false. Order runs from 3 here up to 16 on transactionBehavior.
            get { return _hostInformation; }
            set { _hostInformation = value; }
        }

        /// <summary>
        /// Stores the transaction type as its wire string. The enum is produced through Common on
        /// each read and turned back into text on each write.
        /// </summary>
        private String _transactionType;
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            // Parsing happens on every get. Its outcome for a null or unfamiliar string rests with
            // Common.ParseStringToTransactionType.
            get { return Common.ParseStringToTransactionType(_transactionType); }
            set { _transactionType = Common.ParseTransactionTypeToString(value); }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 4)]
        internal String transactionType
        {
            get
            {
                // Turning "" into null lets EmitDefaultValue = false drop the key, so an empty
                // type writes no transactionType entry at all.
                if (string.IsNullOrEmpty(_transactionType))
                {
                    return null;
                }
                else
                {
                    return _transactionType;
                }
            }
            // The serializer places the raw JSON text here, unconverted, until TransactionType is
            // read.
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
        /// Obsolete for callers, though its twin (Order 9) is still deserialized and UnPackJson
        /// still copies it.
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
        /// Likewise obsolete to callers, yet still read from JSON at Order 10 and still copied.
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
        /// The host trace section sits at Order 15 in this contract, directly before
        /// transactionBehavior.
        /// </summary>
        private HostTraceResponse _hostTraceInformation;
        public HostTraceResponse HostTraceInformation
        {
            get { return _hostTraceInformation; }
            set { _hostTraceInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 15)]
        internal HostTraceResponse hostTraceInformation
        {
            get { return _hostTraceInformation; }
            set { _hostTraceInformation = value; }
        }

        /// <summary>
        /// The final member here, at Order 16. It is also the last value UnPackJson copies.
        /// </summary>
        private TransactionBehaviorResponse _transactionBehavior;
        public TransactionBehaviorResponse TransactionBehavior
        {
            get { return _transactionBehavior; }
            set { _transactionBehavior = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 16)]
        internal TransactionBehaviorResponse transactionBehavior
        {
            get { return _transactionBehavior; }
            set { _transactionBehavior = value; }
        }

        /// <summary>
        /// Returns true after a successful parse and copy, and false on any exception. When
        /// ReadObject fails or returns another type, the failure precedes all assignments, so
        /// earlier values stay.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                // The serializer is built for DoLoyaltyResponse using settings from
                // Tool.GetJsonSerializerSettings, so rules for reading the JSON are changed there.
                System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DoLoyaltyResponse), tool.GetJsonSerializerSettings());
                // Only the output of JsonResponseMainModule.GetProperty is wrapped in the stream,
                // not the original buffer.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(JsonResponseMainModule.GetProperty(buffer));

                // A root object of another type makes the as cast return null. The next line's
                // access then throws and ends up as false.
                var data = ser.ReadObject(ms) as DoLoyaltyResponse;

                // Values are copied onto this object instead of replacing it, so holders of this
                // reference see the parsed reply. A newly added section needs a line here too, or
                // it stays unset after parsing.
                this.ResponseCode = data.ResponseCode;
                this.ResponseMessage = data.ResponseMessage;
                this.HostInformation = data.HostInformation;
                // Because this goes through the enum property, the stored string is the one Common
                // rebuilds from the enum, not the original JSON text.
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
                this.HostTraceInformation = data.HostTraceInformation;
                this.TransactionBehavior = data.TransactionBehavior;
            }
            catch (Exception)
            {
                // Any exception ends here with the same false result, and the cause is not kept.
                return false;
            }

            return true;
        }

    }
}
