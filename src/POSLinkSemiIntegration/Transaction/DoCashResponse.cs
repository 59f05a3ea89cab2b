/*
 * Models the reply to a cash transaction and fills itself from a raw JSON response buffer. Each
 * section of the reply lives in one private field reachable through two properties: a public one
 * for callers, including COM clients, and an internal one marked DataMember that
 * DataContractJsonSerializer reads in the given Order. UnPackJson gets the payload bytes from
 * JsonResponseMainModule.GetProperty and deserializes them into a separate DoCashResponse. It then
 * copies the response code, the message and each section onto this instance. The transaction type
 * is stored as text and converted to and from the TransactionType enum through Common on each
 * public access.
 */
using POSLinkAdmin;
using POSLinkAdmin.Util;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// Under DataContract only members marked DataMember take part in JSON serialization, so the
    /// serializer ignores the public properties below and reads only their internal twins. The
    /// fixed Guid gives the COM class a stable identity, and AutoDual generates a dual interface
    /// from the public members, so reordering or removing them changes that interface.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("2324060E-61B2-4C67-AEEE-BE95E3680337")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoCashResponse : Response
    {
        /// <summary>
        /// Each field backs both a public and an internal property, so a value set through either
        /// one is seen by the other and by UnPackJson.
        /// </summary>
        private HostInformationResponse _hostInformation;
        private string _transactionType;
        private AmountResponse _amountInformation;
        private TraceResponse _traceInformation;
        private Restaurant _restaurant;
        private PaymentTransactionInformation _paymentTransactionInformation;
        private MultiMerchant _multiMerchant;
        private SignatureResponse _signatureInformation;
        private TorResponse _torInformation;
        private HostCredentialResponse _hostCredentialInformation;
        private TaxDetail[] _taxDetails;
        private HostTraceResponse _hostTraceInformation;
        private TransactionBehaviorResponse _transactionBehavior;

        /// <summary>
        /// Response for payment host information.
        /// </summary>
        public HostInformationResponse HostInformation
        {
            get
            {
                return _hostInformation;
            }
            set { _hostInformation = value; }
        }

        /// <summary>
        /// EmitDefaultValue = false leaves a null section out of the JSON. Order sets this member's
        /// position relative to the others, and runs from 3 to 15 in this class.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal HostInformationResponse hostInformation
        {
            get
            {
                return _hostInformation;
            }
            set { _hostInformation = value; }
        }

        /// <summary>
        /// Transaction Type
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            // The enum itself is not stored. The getter parses the stored string on every read and
            // the setter stores Common's string form, so the JSON member deals only in text.
            get { return Common.ParseStringToTransactionType(_transactionType); }
            set
            {
                _transactionType = Common.ParseTransactionTypeToString(value);
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string transactionType
        {
            get
            {
                // An empty string is reported as null so that EmitDefaultValue = false drops it.
                // Without this step, a type set to "" would be written as an empty transactionType
                // value instead of being omitted.
                if (string.IsNullOrEmpty(_transactionType))
                    return null;
                else
                    return _transactionType;
            }
            set { _transactionType = value; }
        }

        /// <summary>
        /// Response for amount information.
        /// </summary>
        public AmountResponse AmountInformation
        {
            get
            {
                return _amountInformation;
            }
            set { _amountInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal AmountResponse amountInformation
        {
            get
            {
                return _amountInformation;
            }
            set { _amountInformation = value; }
        }

        /// <summary>
        /// Response for trace information.
        /// </summary>
        public TraceResponse TraceInformation
        {
            get
            {
                return _traceInformation;
            }
            set { _traceInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal TraceResponse traceInformation
        {
            get
            {
                return _traceInformation;
            }
            set { _traceInformation = value; }
        }

        /// <summary>
        /// Response for restaurant.
        /// </summary>
        public Restaurant Restaurant
        {
            get
            {
                return _restaurant;
            }
            set { _restaurant = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal Restaurant restaurant
        {
            get
            {
                return _restaurant;
            }
            set { _restaurant = value; }
        }

        /// <summary>
        /// Response for payment transaction information.
        /// </summary>
        [Obsolete]
        public PaymentTransactionInformation PaymentTransactionInformation
        {
            get
            {
                return _paymentTransactionInformation;
            }
            set { _paymentTransactionInformation = value; }
        }

        /// <summary>
        /// Although its public counterpart is marked Obsolete, this member is still serialized at
        /// Order 8 and UnPackJson still copies it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal PaymentTransactionInformation paymentTransactionInformation
        {
            get
            {
                return _paymentTransactionInformation;
            }
            set { _paymentTransactionInformation = value; }
        }

        /// <summary>
        /// Response for multi merchant.
        /// </summary>
        public MultiMerchant MultiMerchant
        {
            get
            {
                return _multiMerchant;
            }
            set { _multiMerchant = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal MultiMerchant multiMerchant
        {
            get
            {
                return _multiMerchant;
            }
            set { _multiMerchant = value; }
        }

        /// <summary>
        /// Response for signature information.
        /// </summary>
        public SignatureResponse SignatureInformation
        {
            get
            {
                return _signatureInformation;
            }
            set { _signatureInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal SignatureResponse signatureInformation
        {
            get
            {
                return _signatureInformation;
            }
            set { _signatureInformation = value; }
        }

        /// <summary>
        /// Response for tor infomration.
        /// </summary>
        public TorResponse TorInformation
        {
            get
            {
                return _torInformation;
            }
            set { _torInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal TorResponse torInformation
        {
            get
            {
                return _torInformation;
            }
            set { _torInformation = value; }
        }

        /// <summary>
        /// Response for payment host credential.
        /// </summary>
        public HostCredentialResponse HostCredentialInformation
        {
            get
            {
                return _hostCredentialInformation;
            }
            set { _hostCredentialInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal HostCredentialResponse hostCredentialInformation
        {
            get
            {
                return _hostCredentialInformation;
            }
            set { _hostCredentialInformation = value; }
        }

        /// <summary>
        /// Response for tax details.
        /// </summary>
        public TaxDetail[] TaxDetails
        {
            get
            {
                return _taxDetails;
            }
            set { _taxDetails = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal TaxDetail[] taxDetails
        {
            get
            {
                return _taxDetails;
            }
            set { _taxDetails = value; }
        }

        /// <summary>
        /// Host trace section of the reply, sharing its field with the internal member at Order 14.
        /// </summary>
        public HostTraceResponse HostTraceInformation
        {
            get
            {
                return _hostTraceInformation;
            }
            set { _hostTraceInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal HostTraceResponse hostTraceInformation
        {
            get
            {
                return _hostTraceInformation;
            }
            set { _hostTraceInformation = value; }
        }

        /// <summary>
        /// Response for information related to certain transaction behavior.
        /// </summary>
        public TransactionBehaviorResponse TransactionBehavior
        {
            get
            {
                return _transactionBehavior;
            }
            set { _transactionBehavior = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal TransactionBehaviorResponse transactionBehavior
        {
            get
            {
                return _transactionBehavior;
            }
            set { _transactionBehavior = value; }
        }

        /// <summary>
        /// Returns true once the payload has been deserialized and every section copied onto this
        /// instance. Returns false if any step throws, and the exception itself is discarded, so a
        /// false result carries no detail about what failed.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                // The serializer is built for DoCashResponse itself with settings from Tool, so
                // the JSON is matched against this class's internal DataMember properties.
                DataContractJsonSerializer jsonIn = new DataContractJsonSerializer(typeof(DoCashResponse), tool.GetJsonSerializerSettings());
                // The raw buffer is not deserialized directly; JsonResponseMainModule.GetProperty
                // yields the bytes that are read as the response object.
                MemoryStream stream = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                // ReadObject builds a new instance rather than filling this one, which is why the
                // values are copied across below. If the cast yields null, the first copy throws
                // NullReferenceException and the method returns false.
                DoCashResponse response = jsonIn.ReadObject(stream) as DoCashResponse;

                // The response code and message come from base class members and are copied the
                // same way as the sections declared here.
                this.ResponseCode = response.ResponseCode;
                this.ResponseMessage = response.ResponseMessage;
                this.HostInformation = response.HostInformation;
                // The type goes through the enum on both sides. The response's string is parsed,
                // then this setter turns it back into a string, so the stored text is Common's
                // form of the parsed value rather than the raw JSON text.
                this.TransactionType = response.TransactionType;
                this.AmountInformation = response.AmountInformation;
                this.TraceInformation = response.TraceInformation;
                this.Restaurant = response.Restaurant;
                this.PaymentTransactionInformation = response.PaymentTransactionInformation;
                this.MultiMerchant = response.MultiMerchant;
                this.SignatureInformation = response.SignatureInformation;
                this.TorInformation = response.TorInformation;
                this.HostCredentialInformation = response.HostCredentialInformation;
                this.TaxDetails = response.TaxDetails;
                this.HostTraceInformation = response.HostTraceInformation;
                this.TransactionBehavior = response.TransactionBehavior;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
