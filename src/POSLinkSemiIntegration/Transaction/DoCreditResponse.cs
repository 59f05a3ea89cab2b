/*
 * Holds the outcome of a credit transaction parsed from a JSON reply and exposes it to .NET and
 * COM callers. Each item is kept in one private field reached through two properties. The internal
 * camel-case one is marked DataMember: DataContractJsonSerializer uses it, and its name becomes
 * the JSON key. The public Pascal-case one is for callers. UnPackJson narrows the raw bytes with
 * JsonResponseMainModule.GetProperty and deserializes them into a throwaway DoCreditResponse. It
 * then copies ResponseCode, ResponseMessage and every property declared here onto the current
 * instance, and reports success as a bool.
 */
using System;
using System.Linq;
using POSLinkSemiIntegration.Util;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// DoCreditResponse structure
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("740D31CE-DC58-44CA-8B9E-468DB5F99E8C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoCreditResponse : POSLinkAdmin.Response
    {
        /// <summary>
        /// Shared by hostInformation and HostInformation, so a value written through one is read
        /// back through the other. Because the class is a DataContract, only members marked
        /// DataMember take part in serialization, so the JSON key is hostInformation and the public
        /// property is invisible to the serializer.
        /// </summary>
        private POSLinkSemiIntegration.Util.HostInformationResponse _hostInformation;
        /// <valueDesc>
        /// <para>Host information of transaction.</para>  
        /// </valueDesc>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal POSLinkSemiIntegration.Util.HostInformationResponse hostInformation
        {
            set { _hostInformation = value; }
            get { return _hostInformation; }
        }
        /// <summary>
        /// <para>The detail information of host.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.HostInformationResponse HostInformation
        {
            // Public view for callers and, through the AutoDual class interface, for COM clients;
            // internal members are not exposed to COM, so COM code only ever sees these
            // Pascal-case properties.
            set { _hostInformation = value; }
            get { return _hostInformation; }
        }

        /// <summary>
        /// Holds the transaction type in the string form that appears in JSON; the public
        /// TransactionType property converts between this string and the enum on every access.
        /// </summary>
        private string _transactionType;
        /// <valueDesc>
        /// <para>Original transaction type.</para>
        /// <para>See Appendex A. Transaction Type definition.</para>
        /// </valueDesc>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string transactionType
        {
            // Stores any string as given, including empty or unrecognized text; the only
            // interpretation happens when the public enum getter parses it.
            set { _transactionType = value; }
            get
            {
                // EmitDefaultValue = false skips a member only when it holds the type default,
                // which is null for a string. An empty string is not the default, so turning it
                // into null here keeps an empty type out of written JSON instead of emitting an
                // empty value.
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
                // The enum itself is never stored; ParseTransactionTypeToString supplies the text
                // that is kept in the field and later serialized.
                _transactionType = POSLinkCommon.Common.ParseTransactionTypeToString(value);
            }
            get
            {
                // Parsed afresh on each read, so the result depends only on the stored string and
                // on ParseStringToTransactionType; no enum value is cached.
                return POSLinkCommon.Common.ParseStringToTransactionType(_transactionType);
            }
        }

        /// <summary>
        /// Order values set the position of each member in written JSON; data contract serializers
        /// write base-class members first, then these sorted by Order, which starts at 3 in this
        /// class.
        /// </summary>
        private POSLinkSemiIntegration.Util.AmountResponse _amountInformation;
        /// <summary>
        /// <para>Amount information from original transaction.</para>
        /// This is an essential parameter for all types of response except for <b><i>BatchClose</i></b> response.  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal POSLinkSemiIntegration.Util.AmountResponse amountInformation
        {
            set { _amountInformation = value; }
            get { return _amountInformation; }
        }
        /// <summary>
        /// <para>Amount information from original transaction.</para>
        /// This is an essential parameter for all types of response except for <b><i>BatchClose</i></b> response.  
        /// </summary>
        public POSLinkSemiIntegration.Util.AmountResponse AmountInformation
        {
            set { _amountInformation = value; }
            get { return _amountInformation; }
        }

        private POSLinkSemiIntegration.Util.AccountResponse _accountInformation;
        /// <summary>
        /// <para>Information related to the account number.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal POSLinkSemiIntegration.Util.AccountResponse accountInformation
        {
            set { _accountInformation = value; }
            get { return _accountInformation; }
        }
        /// <summary>
        /// <para>Information related to the account number.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.AccountResponse AccountInformation
        {
            set { _accountInformation = value; }
            get { return _accountInformation; }
        }

        private POSLinkSemiIntegration.Util.TraceResponse _traceInformation;
        /// <summary>
        /// <para>Information related to the trace number, reference number, and authentication number.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal POSLinkSemiIntegration.Util.TraceResponse traceInformation
        {
            set { _traceInformation = value; }
            get { return _traceInformation; }
        }
        /// <summary>
        /// <para>Information related to the trace number, reference number, and authentication number.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.TraceResponse TraceInformation
        {
            set { _traceInformation = value; }
            get { return _traceInformation; }
        }


        /// <summary>
        /// AvsInformation, CommercialInformation and MotoECommerceInformation appear in this
        /// response but have no counterpart in DoDebitResponse.
        /// </summary>
        private POSLinkSemiIntegration.Util.AvsResponse _avsInformation;
        /// <summary>
        /// <para>Information related to the address verification service.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal POSLinkSemiIntegration.Util.AvsResponse avsInformation
        {
            set { _avsInformation = value; }
            get { return _avsInformation; }
        }
        /// <summary>
        /// <para>Information related to the address verification service.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.AvsResponse AvsInformation
        {
            set { _avsInformation = value; }
            get { return _avsInformation; }
        }

        private POSLinkSemiIntegration.Util.CommercialResponse _commercialInformation;
        /// <summary>
        /// <para>Information related to commercial card.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal POSLinkSemiIntegration.Util.CommercialResponse commercialInformation
        {
            set { _commercialInformation = value; }
            get { return _commercialInformation; }
        }
        /// <summary>
        /// <para>Information related to commercial card.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.CommercialResponse CommercialInformation
        {
            set { _commercialInformation = value; }
            get { return _commercialInformation; }
        }

        private POSLinkSemiIntegration.Util.MotoECommerceResponse _motoECommerceInformation;
        /// <summary>
        /// <para>Information related to Moto/E-commerce.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal POSLinkSemiIntegration.Util.MotoECommerceResponse motoECommerceInformation
        {
            set { _motoECommerceInformation = value; }
            get { return _motoECommerceInformation; }
        }
        /// <summary>
        /// <para>Information related to Moto/E-commerce.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.MotoECommerceResponse MotoECommerceInformation
        {
            set { _motoECommerceInformation = value; }
            get { return _motoECommerceInformation; }
        }

        private POSLinkSemiIntegration.Util.Restaurant _restaurant;
        /// <valueDesc>
        /// <para>Retaurant information.</para>  
        /// </valueDesc>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal POSLinkSemiIntegration.Util.Restaurant restaurant
        {
            set { _restaurant = value; }
            get { return _restaurant; }
        }
        /// <summary>
        /// <para>Retaurant information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.Restaurant Restaurant
        {
            set { _restaurant = value; }
            get { return _restaurant; }
        }

        /// <summary>
        /// Serialized and deserialized like the other members even though its public property is
        /// marked Obsolete; the attribute affects only the public accessor used from code.
        /// </summary>
        private POSLinkSemiIntegration.Util.PaymentTransactionInformation _paymentTransactionInformation;
        /// <valueDesc>
        /// <para>Payment transaction information.</para>  
        /// </valueDesc>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal POSLinkSemiIntegration.Util.PaymentTransactionInformation paymentTransactionInformation
        {
            set { _paymentTransactionInformation = value; }
            get { return _paymentTransactionInformation; }
        }
        /// <summary>
        /// <para>Payment transaction information.</para>  
        /// </summary>
        [Obsolete]
        public POSLinkSemiIntegration.Util.PaymentTransactionInformation PaymentTransactionInformation
        {
            // Obsolete with no message or error flag only raises a compiler warning, so the copy
            // in UnPackJson still builds and fills this property.
            set { _paymentTransactionInformation = value; }
            get { return _paymentTransactionInformation; }
        }

        private POSLinkSemiIntegration.Util.CardInformation _cardInformation;
        /// <summary>
        /// <para>Card type and issuer.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal POSLinkSemiIntegration.Util.CardInformation cardInformation
        {
            set { _cardInformation = value; }
            get { return _cardInformation; }
        }
        /// <summary>
        /// <para>Card type and issuer.</para>  
        /// </summary>
        [Obsolete]
        public POSLinkSemiIntegration.Util.CardInformation CardInformation
        {
            // Same obsolete pattern as PaymentTransactionInformation: still copied by UnPackJson
            // and still carried in JSON under cardInformation.
            set { _cardInformation = value; }
            get { return _cardInformation; }
        }

        /// <summary>
        /// MultiMerchant, like VasResponse further down, comes from POSLinkAdmin.Util, the
        /// namespace of the base Response class, while most other member types come from
        /// POSLinkSemiIntegration.Util.
        /// </summary>
        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        /// <summary>
        /// <para>Multiple merchant information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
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

        private POSLinkSemiIntegration.Util.PaymentEmvTag _paymentEmvTag;
        /// <summary>
        /// <para>EMV information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal POSLinkSemiIntegration.Util.PaymentEmvTag paymentEmvTag
        {
            set { _paymentEmvTag = value; }
            get { return _paymentEmvTag; }
        }
        /// <summary>
        /// <para>EMV information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.PaymentEmvTag PaymentEmvTag
        {
            set { _paymentEmvTag = value; }
            get { return _paymentEmvTag; }
        }

        private POSLinkSemiIntegration.Util.FleetCardResponse _fleetCard;
        /// <summary>
        /// <para>Fleet information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal POSLinkSemiIntegration.Util.FleetCardResponse fleetCard
        {
            set { _fleetCard = value; }
            get { return _fleetCard; }
        }
        /// <summary>
        /// <para>Fleet information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.FleetCardResponse FleetCard
        {
            // Unlike the debit response, the public FleetCard here is not marked Obsolete.
            set { _fleetCard = value; }
            get { return _fleetCard; }
        }

        private POSLinkSemiIntegration.Util.SignatureResponse _signatureInformation;
        /// <summary>
        /// <para>Signature information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal POSLinkSemiIntegration.Util.SignatureResponse signatureInformation
        {
            set { _signatureInformation = value; }
            get { return _signatureInformation; }
        }
        /// <summary>
        /// <para>Signature information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.SignatureResponse SignatureInformation
        {
            set { _signatureInformation = value; }
            get { return _signatureInformation; }
        }

        private POSLinkAdmin.Util.VasResponse _vasInformation;
        /// <summary>
        /// <para>Vas information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 18)]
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

        private POSLinkSemiIntegration.Util.TorResponse _torInformation;
        /// <summary>
        /// <para>TOR information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal POSLinkSemiIntegration.Util.TorResponse torInformation
        {
            set { _torInformation = value; }
            get { return _torInformation; }
        }
        /// <summary>
        /// <para>TOR information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.TorResponse TorInformation
        {
            set { _torInformation = value; }
            get { return _torInformation; }
        }

        /// <summary>
        /// Plain string carried under the key payloadData; like transactionType, its internal
        /// getter maps empty to null so that EmitDefaultValue drops it.
        /// </summary>
        private string _payloadData;
        /// <summary>
        /// <para>PayloadData.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string payloadData
        {
            set { _payloadData = value; }
            get
            {
                if (string.IsNullOrEmpty(_payloadData))
                    return null;
                return _payloadData;
            }
        }
        /// <summary>
        /// <para>PayloadData.</para>  
        /// </summary>
        public string PayloadData
        {
            set { _payloadData = value; }
            // Returns the stored text unchanged, so a caller can see an empty string where the
            // serialized view treats the value as absent.
            get { return _payloadData; }
        }

        private POSLinkSemiIntegration.Util.HostCredentialResponse _hostCredentialInformation;
        /// <summary>
        /// <para>Host credential information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal POSLinkSemiIntegration.Util.HostCredentialResponse hostCredentialInformation
        {
            set { _hostCredentialInformation = value; }
            get { return _hostCredentialInformation; }
        }
        /// <summary>
        /// <para>Host credentialinformation.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.HostCredentialResponse HostCredentialInformation
        {
            set { _hostCredentialInformation = value; }
            get { return _hostCredentialInformation; }
        }

        /// <summary>
        /// Held by reference: the setters store the caller's array and the getters hand out the
        /// same array, so changing its elements changes this response's tax details.
        /// </summary>
        private POSLinkSemiIntegration.Util.TaxDetail[] _taxDetails;
        /// <summary>
        /// <para>Tax details.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal POSLinkSemiIntegration.Util.TaxDetail[] taxDetails
        {
            set { _taxDetails = value; }
            get { return _taxDetails; }
        }
        /// <summary>
        /// <para>Tax details.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.TaxDetail[] TaxDetails
        {
            set { _taxDetails = value; }
            get { return _taxDetails; }
        }
        private POSLinkSemiIntegration.Util.CofResponse _cofInformation;
        /// <summary>
        /// <para>COF information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal POSLinkSemiIntegration.Util.CofResponse cofInformation
        {
            set { _cofInformation = value; }
            get { return _cofInformation; }
        }
        /// <summary>
        /// <para>Cof information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.CofResponse CofInformation
        {
            set { _cofInformation = value; }
            get { return _cofInformation; }
        }

        private POSLinkSemiIntegration.Util.HostTraceResponse _hostTraceInformation;
        /// <summary>
        /// <para>HostTrace information.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal POSLinkSemiIntegration.Util.HostTraceResponse hostTraceInformation
        {
            set { _hostTraceInformation = value; }
            get { return _hostTraceInformation; }
        }
        /// <summary>
        /// <para>HostTrace information.</para>  
        /// </summary>
        public POSLinkSemiIntegration.Util.HostTraceResponse HostTraceInformation
        {
            set { _hostTraceInformation = value; }
            get { return _hostTraceInformation; }
        }

        private string _edcType;
        /// <summary>
        /// <para>edcType.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal string edcType
        {
            set { _edcType = value; }
            get
            {
                // Same empty-to-null mapping as payloadData and uid, applied only to the
                // serialized view; the public EdcType returns the raw value.
                if (string.IsNullOrEmpty(_edcType))
                    return null;
                return _edcType;
            }
        }
        /// <summary>
        /// <para>edcType.</para>  
        /// </summary>
        public string EdcType
        {
            set { _edcType = value; }
            get { return _edcType; }
        }

        /// <summary>
        /// No access modifier, so the field is private by default like the ones declared private
        /// explicitly.
        /// </summary>
        POSLinkSemiIntegration.Util.TransactionBehaviorResponse _transactionBehavior;
        /// <summary>
        /// <para>transactionBehavior.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 26)]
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
        [DataMember(EmitDefaultValue = false, Order = 27)]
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

        POSLinkSemiIntegration.Util.DynamicCurrencyConversion _dynamicCurrencyConversion;
        /// <summary>
        /// <para>dynamicCurrencyConversion.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 28)]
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

        private string _uid;
        /// <summary>
        /// <para>uid.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 29)]
        internal string uid
        {
            // The setter keeps the value as given, empty or not; only the internal getter maps
            // empty to null.
            set { _uid = value; }
            get
            {
                if (string.IsNullOrEmpty(_uid))
                    return null;
                return _uid;
            }
        }

        /// <summary>
        /// <para>uid.</para>  
        /// </summary>
        public string Uid
        {
            set { _uid = value; }
            // Returns the stored value untouched, matching PayloadData and EdcType.
            get { return _uid; }
        }

        /// <summary>
        /// Order 30 is the highest position used in this class, so this member is written last.
        /// </summary>
        POSLinkSemiIntegration.Util.QuasiCashPurchaseInformationResponse _quasiCashPurchaseInformation;
        /// <summary>
        /// <para>quasiCashPurchaseInformation.</para>  
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 30)]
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

        /// <summary>
        /// Fills this instance from a JSON reply and returns true on success or false if anything
        /// throws. ReadObject always returns a new object rather than populating an existing one,
        /// so the values are read into temp and then assigned here member by member.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                // The serializer is built with settings from Tool, so whatever those settings
                // configure applies to every member read below.
                Tool serialization = new Tool();
                // Bound to DoCreditResponse, so JSON keys are matched against this class's
                // DataMember names, such as amountInformation or uid.
                System.Runtime.Serialization.Json.DataContractJsonSerializer dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DoCreditResponse), serialization.GetJsonSerializerSettings());
                // GetProperty receives the whole buffer and returns the bytes that are actually
                // deserialized; the MemoryStream only wraps those bytes for ReadObject.
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(POSLinkCommon.JsonResponseMainModule.GetProperty(buffer));
                // The as cast yields null rather than throwing when the result is not a
                // DoCreditResponse; the next line then throws NullReferenceException, which the
                // catch turns into false before any property has been copied.
                var temp = dataContractJsonSerializer.ReadObject(memoryStream) as DoCreditResponse;
                // ResponseCode and ResponseMessage are not declared in this class but are copied
                // from temp like the rest.
                ResponseCode = temp.ResponseCode;
                ResponseMessage = temp.ResponseMessage;
                HostInformation = temp.HostInformation;
                // Goes through both conversions: temp's stored string is parsed to the enum and
                // then turned back into a string for this instance, rather than the raw text being
                // copied.
                TransactionType = temp.TransactionType;
                AmountInformation = temp.AmountInformation;
                AccountInformation = temp.AccountInformation;
                TraceInformation = temp.TraceInformation;
                AvsInformation = temp.AvsInformation;
                CommercialInformation = temp.CommercialInformation;
                MotoECommerceInformation = temp.MotoECommerceInformation;
                Restaurant = temp.Restaurant;
                PaymentTransactionInformation = temp.PaymentTransactionInformation;
                CardInformation = temp.CardInformation;
                MultiMerchant = temp.MultiMerchant;
                PaymentEmvTag = temp.PaymentEmvTag;
                FleetCard = temp.FleetCard;
                SignatureInformation = temp.SignatureInformation;
                VasInformation = temp.VasInformation;
                TorInformation = temp.TorInformation;
                // Public string properties are copied as stored, so an empty string read from JSON
                // stays empty here rather than becoming null.
                PayloadData = temp.PayloadData;
                HostCredentialInformation = temp.HostCredentialInformation;
                // Nested objects and the tax array are copied by reference, so this instance
                // shares them with temp, which is dropped when the method returns.
                TaxDetails = temp.TaxDetails;
                CofInformation = temp.CofInformation;
                HostTraceInformation = temp.HostTraceInformation;
                EdcType = temp.EdcType;
                TransactionBehavior = temp.TransactionBehavior;
                FpsInformation = temp.FpsInformation;
                DynamicCurrencyConversion = temp.DynamicCurrencyConversion;
                Uid = temp.Uid;
                QuasiCashPurchaseInformation = temp.QuasiCashPurchaseInformation;
            }
            catch (Exception)
            {
                // Any exception is swallowed and reported as false; properties already copied
                // before the failure keep their new values, and untouched ones keep their old
                // ones.
                return false;
            }
            // Reached only when every copy above has finished.
            return true;
        }
    }
}
