/*
 * Holds the outcome of a debit transaction parsed from a JSON reply, built the same way as the
 * credit response. Each item sits in one field behind an internal DataMember property, whose name
 * is the JSON key, and a public property for .NET and COM callers. UnPackJson deserializes the
 * bytes chosen by JsonResponseMainModule.GetProperty into a temporary DoDebitResponse. It copies
 * ResponseCode, ResponseMessage and every property declared here onto the current instance,
 * returning false if any step throws. The member set is smaller than the credit response's, and
 * the Order numbers differ, running from 3 to 23.
 */
using POSLinkSemiIntegration.Util;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// DataContract makes serialization opt-in, so only the internal members marked DataMember are
    /// read or written; the fixed Guid gives COM clients a stable class identity, and AutoDual
    /// exposes the public properties through a dual interface.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("AD6CABB8-1D41-425A-9C17-44F7E06E51D3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoDebitResponse : POSLinkAdmin.Response
    {
        /// <summary>
        /// Fields without an access modifier are private by default; each is shared by an internal
        /// serialized property and a public one.
        /// </summary>
        HostInformationResponse _hostInformation;
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal HostInformationResponse hostInformation
        {
            // Setting either property replaces the shared value; there is no copy or validation.
            set { _hostInformation = value; }
            get { return _hostInformation; }
        }
        /// <summary>
        /// <para>The detail information of host.</para>  
        /// </summary>
        public HostInformationResponse HostInformation
        {
            set { _hostInformation = value; }
            get { return _hostInformation; }
        }

        /// <summary>
        /// Kept as the string that travels in JSON; the public TransactionType converts to and from
        /// the enum.
        /// </summary>
        string _transactionType;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string transactionType
        {
            set { _transactionType = value; }
            get
            {
                // An empty string is returned as null so that EmitDefaultValue = false omits the
                // member when writing, since only null counts as the default for a string.
                if (string.IsNullOrEmpty(_transactionType))
                    return null;
                return _transactionType;
            }
        }
        /// <summary>
        /// <para>Transaction type of response.</para>  
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            set
            {
                // Assigning the enum stores the text produced by ParseTransactionTypeToString; the
                // enum itself is not kept.
                _transactionType = POSLinkCommon.Common.ParseTransactionTypeToString(value);
            }
            get
            {
                // Each read parses the stored string again through ParseStringToTransactionType.
                return POSLinkCommon.Common.ParseStringToTransactionType(_transactionType);
            }
        }

        /// <summary>
        /// Orders here are numbered for this class alone: amountInformation is 5 in both responses,
        /// but restaurant is 8 here and 11 in the credit response, because avsInformation,
        /// commercialInformation and motoECommerceInformation are absent.
        /// </summary>
        AmountResponse _amountInformation;
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal AmountResponse amountInformation
        {
            set { _amountInformation = value; }
            get { return _amountInformation; }
        }
        /// <summary>
        /// <para>Amount information from original transaction.</para>
        /// This is an essential parameter for all types of response except for <b><i>BatchClose</i></b> response.  
        /// </summary>
        public AmountResponse AmountInformation
        {
            set { _amountInformation = value; }
            get { return _amountInformation; }
        }

        AccountResponse _accountInformation;
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal AccountResponse accountInformation
        {
            set { _accountInformation = value; }
            get { return _accountInformation; }
        }
        /// <summary>
        /// <para>Information related to the account number.</para>  
        /// </summary>
        public AccountResponse AccountInformation
        {
            set { _accountInformation = value; }
            get { return _accountInformation; }
        }

        TraceResponse _traceInformation;
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal TraceResponse traceInformation
        {
            set { _traceInformation = value; }
            get { return _traceInformation; }
        }
        /// <summary>
        /// <para>Information related to the trace number, reference number, and authentication number.</para>  
        /// </summary>
        public TraceResponse TraceInformation
        {
            set { _traceInformation = value; }
            get { return _traceInformation; }
        }

        Restaurant _restaurant;
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal Restaurant restaurant
        {
            set { _restaurant = value; }
            get { return _restaurant; }
        }
        /// <summary>
        /// <para>Retaurant information.</para>  
        /// </summary>
        public Restaurant Restaurant
        {
            set { _restaurant = value; }
            get { return _restaurant; }
        }

        /// <summary>
        /// Still serialized under paymentTransactionInformation; Obsolete applies only to the
        /// public accessor.
        /// </summary>
        PaymentTransactionInformation _paymentTransactionInformation;
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal PaymentTransactionInformation paymentTransactionInformation
        {
            set { _paymentTransactionInformation = value; }
            get { return _paymentTransactionInformation; }
        }
        /// <summary>
        /// <para>Payment transaction information.</para>  
        /// </summary>
        [Obsolete]
        public PaymentTransactionInformation PaymentTransactionInformation
        {
            set { _paymentTransactionInformation = value; }
            get { return _paymentTransactionInformation; }
        }

        CardInformation _cardInformation;
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal CardInformation cardInformation
        {
            set { _cardInformation = value; }
            get { return _cardInformation; }
        }
        /// <summary>
        /// <para>Card type and issuer.</para>  
        /// </summary>
        [Obsolete]
        public CardInformation CardInformation
        {
            set { _cardInformation = value; }
            get { return _cardInformation; }
        }

        /// <summary>
        /// MultiMerchant and VasResponse come from POSLinkAdmin.Util, the namespace of the base
        /// Response class; the other member types come from POSLinkSemiIntegration.Util through the
        /// using directive.
        /// </summary>
        POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal POSLinkAdmin.Util.MultiMerchant multiMerchant
        {
            set { _multiMerchant = value; }
            get { return _multiMerchant; }
        }
        /// <summary>
        /// <para>Multiple merchant information.</para>  
        /// </summary>
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant
        {
            set { _multiMerchant = value; }
            get { return _multiMerchant; }
        }

        PaymentEmvTag _paymentEmvTag;
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal PaymentEmvTag paymentEmvTag
        {
            set { _paymentEmvTag = value; }
            get { return _paymentEmvTag; }
        }
        /// <summary>
        /// <para>EMV information.</para>  
        /// </summary>
        public PaymentEmvTag PaymentEmvTag
        {
            set { _paymentEmvTag = value; }
            get { return _paymentEmvTag; }
        }

        FleetCardResponse _fleetCard;
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal FleetCardResponse fleetCard
        {
            set { _fleetCard = value; }
            get { return _fleetCard; }
        }
        /// <summary>
        /// <para>Fleet information.</para>  
        /// </summary>
        [Obsolete]
        public FleetCardResponse FleetCard
        {
            // Here, unlike the credit response, the public FleetCard is marked Obsolete, so the
            // copy in UnPackJson raises a compiler warning but still runs.
            set { _fleetCard = value; }
            get { return _fleetCard; }
        }

        SignatureResponse _signatureInformation;
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal SignatureResponse signatureInformation
        {
            set { _signatureInformation = value; }
            get { return _signatureInformation; }
        }
        /// <summary>
        /// <para>Signature information.</para>  
        /// </summary>
        public SignatureResponse SignatureInformation
        {
            set { _signatureInformation = value; }
            get { return _signatureInformation; }
        }

        POSLinkAdmin.Util.VasResponse _vasInformation;
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal POSLinkAdmin.Util.VasResponse vasInformation
        {
            set { _vasInformation = value; }
            get { return _vasInformation; }
        }
        /// <summary>
        /// <para>Vas information.</para>  
        /// </summary>
        public POSLinkAdmin.Util.VasResponse VasInformation
        {
            set { _vasInformation = value; }
            get { return _vasInformation; }
        }

        TorResponse _torInformation;
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal TorResponse torInformation
        {
            set { _torInformation = value; }
            get { return _torInformation; }
        }
        /// <summary>
        /// <para>TOR information.</para>  
        /// </summary>
        public TorResponse TorInformation
        {
            set { _torInformation = value; }
            get { return _torInformation; }
        }

        HostCredentialResponse _hostCredentialInformation;
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal HostCredentialResponse hostCredentialInformation
        {
            set { _hostCredentialInformation = value; }
            get { return _hostCredentialInformation; }
        }
        /// <summary>
        /// <para>Host credentialinformation.</para>  
        /// </summary>
        public HostCredentialResponse HostCredentialInformation
        {
            set { _hostCredentialInformation = value; }
            get { return _hostCredentialInformation; }
        }

        /// <summary>
        /// The array is passed by reference through both setters and getters, so callers share it
        /// with this response.
        /// </summary>
        TaxDetail[] _taxDetails;
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal TaxDetail[] taxDetails
        {
            set { _taxDetails = value; }
            get { return _taxDetails; }
        }
        /// <summary>
        /// <para>Tax details.</para>  
        /// </summary>
        public TaxDetail[] TaxDetails
        {
            set { _taxDetails = value; }
            get { return _taxDetails; }
        }

        HostTraceResponse _hostTraceInformation;
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal HostTraceResponse hostTraceInformation
        {
            set { _hostTraceInformation = value; }
            get { return _hostTraceInformation; }
        }
        /// <summary>
        /// <para>HostTrace information.</para>  
        /// </summary>
        public HostTraceResponse HostTraceInformation
        {
            set { _hostTraceInformation = value; }
            get { return _hostTraceInformation; }
        }

        POSLinkSemiIntegration.Util.TransactionBehaviorResponse _transactionBehavior;
        /// <summary>
        /// <para>transactionBehavior.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal POSLinkSemiIntegration.Util.TransactionBehaviorResponse transactionBehavior
        {
            set { _transactionBehavior = value; }
            get { return _transactionBehavior; }
        }
        /// <summary>
        /// <para>transactionBehavior.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.TransactionBehaviorResponse TransactionBehavior
        {
            set { _transactionBehavior = value; }
            get { return _transactionBehavior; }
        }

        POSLinkSemiIntegration.Util.FpsResponse _fpsInformation;
        /// <summary>
        /// <para>fpsInformation.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal POSLinkSemiIntegration.Util.FpsResponse fpsInformation
        {
            set { _fpsInformation = value; }
            get { return _fpsInformation; }
        }
        /// <summary>
        /// <para>fpsInformation.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.FpsResponse FpsInformation
        {
            set { _fpsInformation = value; }
            get { return _fpsInformation; }
        }

        /// <summary>
        /// quasiCashPurchaseInformation comes before dynamicCurrencyConversion here, the reverse of
        /// their order in the credit response.
        /// </summary>
        POSLinkSemiIntegration.Util.QuasiCashPurchaseInformationResponse _quasiCashPurchaseInformation;
        /// <summary>
        /// <para>quasiCashPurchaseInformation.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal POSLinkSemiIntegration.Util.QuasiCashPurchaseInformationResponse quasiCashPurchaseInformation
        {
            set { _quasiCashPurchaseInformation = value; }
            get { return _quasiCashPurchaseInformation; }
        }
        /// <summary>
        /// <para>quasiCashPurchaseInformation.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.QuasiCashPurchaseInformationResponse QuasiCashPurchaseInformation
        {
            set { _quasiCashPurchaseInformation = value; }
            get { return _quasiCashPurchaseInformation; }
        }

        POSLinkSemiIntegration.Util.DynamicCurrencyConversion _dynamicCurrencyConversion;
        /// <summary>
        /// <para>dynamicCurrencyConversion.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal POSLinkSemiIntegration.Util.DynamicCurrencyConversion dynamicCurrencyConversion
        {
            set { _dynamicCurrencyConversion = value; }
            get { return _dynamicCurrencyConversion; }
        }
        /// <summary>
        /// <para>dynamicCurrencyConversion.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.DynamicCurrencyConversion DynamicCurrencyConversion
        {
            set { _dynamicCurrencyConversion = value; }
            get { return _dynamicCurrencyConversion; }
        }

        /// <summary>
        /// Fills this instance from a JSON reply and returns true when every property has been
        /// copied, or false if deserialization or any copy throws. ReadObject always builds a new
        /// object, so the values are read into temp and then assigned here one by one.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                // Settings from Tool are passed to the serializer, so every member below is read
                // under them.
                Tool serialization = new Tool();
                // Bound to DoDebitResponse, so JSON keys are matched against this class's
                // DataMember names; credit-only keys such as uid or edcType have no member to land
                // in here.
                System.Runtime.Serialization.Json.DataContractJsonSerializer dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DoDebitResponse), serialization.GetJsonSerializerSettings());
                // Only the bytes returned by GetProperty for the whole buffer are deserialized.
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(POSLinkCommon.JsonResponseMainModule.GetProperty(buffer));
                // If the result is not a DoDebitResponse, as gives null and the first copy throws
                // NullReferenceException, which the catch turns into false with nothing copied.
                var temp = dataContractJsonSerializer.ReadObject(memoryStream) as DoDebitResponse;
                // ResponseCode and ResponseMessage are declared outside this class; they are
                // copied from temp like the rest.
                ResponseCode = temp.ResponseCode;
                ResponseMessage = temp.ResponseMessage;
                HostInformation = temp.HostInformation;
                // Round-trips through the enum: temp's string is parsed, and the resulting enum is
                // converted back to a string for this instance.
                TransactionType = temp.TransactionType;
                AmountInformation = temp.AmountInformation;
                AccountInformation = temp.AccountInformation;
                TraceInformation = temp.TraceInformation;
                Restaurant = temp.Restaurant;
                // Copying through obsolete properties only warns at compile time.
                PaymentTransactionInformation = temp.PaymentTransactionInformation;
                CardInformation = temp.CardInformation;
                MultiMerchant = temp.MultiMerchant;
                PaymentEmvTag = temp.PaymentEmvTag;
                FleetCard = temp.FleetCard;
                SignatureInformation = temp.SignatureInformation;
                VasInformation = temp.VasInformation;
                TorInformation = temp.TorInformation;
                HostCredentialInformation = temp.HostCredentialInformation;
                // Nested objects and the array are shared with temp, not cloned.
                TaxDetails = temp.TaxDetails;
                HostTraceInformation = temp.HostTraceInformation;
                TransactionBehavior = temp.TransactionBehavior;
                FpsInformation = temp.FpsInformation;
                QuasiCashPurchaseInformation = temp.QuasiCashPurchaseInformation;
                DynamicCurrencyConversion = temp.DynamicCurrencyConversion;
            }
            catch (Exception)
            {
                // Exceptions are swallowed; properties copied before the failure keep their new
                // values.
                return false;
            }
            // Reached only after all assignments above have run.
            return true;
        }
    }
}
