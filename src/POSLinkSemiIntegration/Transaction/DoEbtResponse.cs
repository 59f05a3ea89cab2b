/*
 * Holds the reply to an EBT transaction. COM clients read it through public properties, and JSON
 * fills it through internal camel-case twins. Each section is one private field reached by two
 * properties: a public one for callers, and an internal one marked DataMember. Because the
 * contract is opt-in, the serializer reads and writes only the internal names, while both views
 * share one value. UnPackJson passes the reply bytes through JsonResponseMainModule.GetProperty
 * and deserializes them into a temporary DoEbtResponse. It then copies ResponseCode,
 * ResponseMessage and every section onto the current instance, returning true on success and false
 * when anything throws.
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
    /// ComVisible with an AutoDual class interface exposes the public properties to COM clients on
    /// a dual interface, and the fixed Guid pins the class identity COM uses. [DataContract] makes
    /// serialization opt-in, so public properties without DataMember never appear in JSON.
    /// </summary>
    [ComVisible(true)]
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("098D2438-75ED-4FEB-A39D-A2269EA19C01")]
    public class DoEbtResponse : Response
    {
        /// <summary>
        /// This backing field is shared by HostInformation and hostInformation, so a value set
        /// through either is seen by the other.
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
            // The property name hostInformation becomes the JSON key. EmitDefaultValue = false
            // leaves the key out entirely while the field is null. The Order values rise by one
            // per section, from 3 here to 17 on ewicInformation, and set the sequence in which
            // members are written.
            get { return _hostInformation; }
            set { _hostInformation = value; }
        }

        /// <summary>
        /// Holds the transaction type as its wire string. The public property converts on every get
        /// and set through Common, so the enum value itself is never stored.
        /// </summary>
        private String _transactionType;
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            // Each read parses the stored string again. What comes back for a null or unrecognised
            // string is decided by Common.ParseStringToTransactionType.
            get { return Common.ParseStringToTransactionType(_transactionType); }
            set { _transactionType = Common.ParseTransactionTypeToString(value); }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 4)]
        internal String transactionType
        {
            get 
            {
                // An empty string is reported as null so that EmitDefaultValue = false drops the
                // key. For example, a stored "" produces no transactionType entry rather than an
                // empty one.
                if (string.IsNullOrEmpty(_transactionType))
                {
                    return null;
                }
                else
                {
                    return _transactionType;
                }
            }
            // Deserialization writes the raw JSON text here unchanged, and no parsing happens
            // until TransactionType is read.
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

        private CardInformation _cardInformation;
        /// <summary>
        /// Marked Obsolete for callers, yet its twin still carries Order 9 and UnPackJson still
        /// copies it, so parsed replies keep filling this section.
        /// </summary>
        [Obsolete]
        public CardInformation CardInformation
        {
            get { return _cardInformation; }
            set { _cardInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 9)]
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
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 10)]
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
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 11)]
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
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 12)]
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
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 13)]
        internal HostCredentialResponse hostCredentialInformation
        {
            get { return _hostCredentialInformation; }
            set { _hostCredentialInformation = value; }
        }

        /// <summary>
        /// The array reference is stored and returned as is. After UnPackJson, this instance holds
        /// the very array the serializer built, not a copy of its elements.
        /// </summary>
        private TaxDetail[] _taxDetails;
        public TaxDetail[] TaxDetails
        {
            get { return _taxDetails; }
            set { _taxDetails = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 14)]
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
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 15)]
        internal HostTraceResponse hostTraceInformation
        {
            get { return _hostTraceInformation; }
            set { _hostTraceInformation = value; }
        }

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
        /// The EWIC section is the last member of this contract, at Order 17, and the last one
        /// UnPackJson copies.
        /// </summary>
        private EwicInformationResponse _ewicInformation;
        public EwicInformationResponse EwicInformation
        {
            get { return _ewicInformation; }
            set { _ewicInformation = value; }
        }

        // For Json serialization
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 17)]
        internal EwicInformationResponse ewicInformation
        {
            get { return _ewicInformation; }
            set { _ewicInformation = value; }
        }

        /// <summary>
        /// Returns true when the reply was parsed and copied, and false when any step throws. If
        /// ReadObject fails or yields no DoEbtResponse, the failure comes before the first
        /// assignment, so the instance keeps its earlier values.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                // The serializer is built for DoEbtResponse with settings from
                // Tool.GetJsonSerializerSettings, so any change to how the JSON is read belongs in
                // those settings rather than here.
                System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DoEbtResponse), tool.GetJsonSerializerSettings());
                // The buffer passes through JsonResponseMainModule.GetProperty first. Only its
                // result, not the raw buffer, is wrapped in the stream the serializer reads.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(JsonResponseMainModule.GetProperty(buffer));

                // The as cast yields null instead of throwing when the root object is not a
                // DoEbtResponse. The null then fails on the next line, and the catch turns that
                // into false.
                var data = ser.ReadObject(ms) as DoEbtResponse;

                // Values are copied one by one from the temporary object, so references already
                // held to this instance see the new data. A section added to the class must also
                // be added to this list, or it stays unset after parsing.
                this.ResponseCode = data.ResponseCode;
                this.ResponseMessage = data.ResponseMessage;
                this.HostInformation = data.HostInformation;
                // Assigning through the enum property means the stored string is the one Common
                // rebuilds from the parsed enum, not the raw text from the JSON.
                this.TransactionType = data.TransactionType;
                this.AmountInformation = data.AmountInformation;
                this.AccountInformation = data.AccountInformation;
                this.TraceInformation = data.TraceInformation;
                this.Restaurant = data.Restaurant;
                this.CardInformation= data.CardInformation;
                this.MultiMerchant=data.MultiMerchant;
                this.SignatureInformation=data.SignatureInformation;
                this.TorInformation=data.TorInformation;
                this.HostCredentialInformation=data.HostCredentialInformation;
                this.TaxDetails=data.TaxDetails;
                this.HostTraceInformation=data.HostTraceInformation;
                this.TransactionBehavior=data.TransactionBehavior;
                this.EwicInformation = data.EwicInformation;
            }
            catch (Exception)
            {
                // Every exception type is caught here, so the caller learns only that parsing
                // failed and never the reason.
                return false;
            }

            return true;
        }

    }
}
