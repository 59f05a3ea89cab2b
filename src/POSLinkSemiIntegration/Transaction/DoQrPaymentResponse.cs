/*
 * Holds the outcome of a QR payment and can fill itself from a JSON reply. Each public property is
 * paired with an internal lower-case property marked DataMember. DataContractJsonSerializer reads
 * and writes the JSON through those internal properties, while callers use the public ones. The
 * transaction type is kept as a string and converted to and from the enum whenever TransactionType
 * is read or set. UnPackJson deserializes a fresh instance from a buffer, copies its values onto
 * this object, and reports success as a bool instead of throwing.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;

namespace POSLinkSemiIntegration.Transaction
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("36B4F8D2-8B61-4EDB-B8D0-74ECAF9D9E36")]
    public class DoQrPaymentResponse : POSLinkAdmin.Response
    {
        /// <summary>
        /// TransactionType (the enum view) and transactionType (the serialized view) both use this
        /// one string, so setting either one changes what the other returns.
        /// </summary>
        private string _transactionType;
        public HostInformationResponse HostInformation { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a null HostInformation is left out of written JSON. When
        /// reading, a missing member leaves the property at null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        // ReSharper disable once InconsistentNaming
        internal HostInformationResponse hostInformation
        {
            get { return this.HostInformation; }
            set { this.HostInformation = value; }
        }
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            // The stored string is parsed again on every read. Common.ParseStringToTransactionType
            // decides what an empty or unknown value turns into.
            get { return POSLinkCommon.Common.ParseStringToTransactionType(this._transactionType); }
            // The enum is turned into its string form here, so the serialized transactionType
            // property sees the same value.
            set { this._transactionType = POSLinkCommon.Common.ParseTransactionTypeToString(value); }
        }
        /// <summary>
        /// Order values 3 to 16 fix the sequence in which the serializer handles this class's
        /// members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        // ReSharper disable once InconsistentNaming
        internal string transactionType
        {
            get
            {
                // An empty string is reported as null, so EmitDefaultValue false drops it from
                // output instead of writing an empty value.
                if (string.IsNullOrEmpty(this._transactionType))
                {
                    return null;
                }
                return this._transactionType;
            }
            set { this._transactionType = value; }
        }
        public AmountResponse AmountInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        // ReSharper disable once InconsistentNaming
        internal AmountResponse amountInformation
        {
            get { return this.AmountInformation; }
            set { this.AmountInformation = value; }
        }
        public TraceResponse TraceInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        // ReSharper disable once InconsistentNaming
        internal TraceResponse traceInformation
        {
            get { return this.TraceInformation; }
            set { this.TraceInformation = value; }
        }
        public CommercialResponse CommercialInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        // ReSharper disable once InconsistentNaming
        internal CommercialResponse commercialInformation
        {
            get { return this.CommercialInformation; }
            set { this.CommercialInformation = value; }
        }
        public Restaurant Restaurant { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        // ReSharper disable once InconsistentNaming
        internal Restaurant restaurant
        {
            get { return this.Restaurant; }
            set { this.Restaurant = value; }
        }

        /// <summary>
        /// Although marked obsolete, this property is still serialized at Order 9 and copied in
        /// UnPackJson. Removing it would stop that member from being read.
        /// </summary>
        [Obsolete]
        public PaymentTransactionInformation PaymentTransactionInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        // ReSharper disable once InconsistentNaming
        internal PaymentTransactionInformation paymentTransactionInformation
        {
            get { return this.PaymentTransactionInformation; }
            set { this.PaymentTransactionInformation = value; }
        }

        public MultiMerchant MultiMerchant { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        // ReSharper disable once InconsistentNaming
        internal MultiMerchant multiMerchant
        {
            get { return this.MultiMerchant; }
            set { this.MultiMerchant = value; }
        }
        public SignatureResponse SignatureInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        // ReSharper disable once InconsistentNaming
        internal SignatureResponse signatureInformation
        {
            get { return this.SignatureInformation; }
            set { this.SignatureInformation = value; }
        }
        public TorResponse TorInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        // ReSharper disable once InconsistentNaming
        internal TorResponse torInformation
        {
            get { return this.TorInformation; }
            set { this.TorInformation = value; }
        }
        public HostCredentialResponse HostCredentialInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        // ReSharper disable once InconsistentNaming
        internal HostCredentialResponse hostCredentialInformation
        {
            get { return this.HostCredentialInformation; }
            set { this.HostCredentialInformation = value; }
        }
        public TaxDetail[] TaxDetails { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        // ReSharper disable once InconsistentNaming
        internal TaxDetail[] taxDetails
        {
            get { return this.TaxDetails; }
            set { this.TaxDetails = value; }
        }
        public HostTraceResponse HostTraceInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        // ReSharper disable once InconsistentNaming
        internal HostTraceResponse hostTraceInformation
        {
            get { return this.HostTraceInformation; }
            set { this.HostTraceInformation = value; }
        }
        public TransactionBehaviorResponse TransactionBehavior { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        // ReSharper disable once InconsistentNaming
        internal TransactionBehaviorResponse transactionBehavior
        {
            get { return this.TransactionBehavior; }
            set { this.TransactionBehavior = value; }
        }
        internal System.Boolean UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                // The serializer targets this same class and uses the JSON settings that Tool
                // supplies.
                var pm = new DataContractJsonSerializer(typeof(DoQrPaymentResponse), tool.GetJsonSerializerSettings());
                // The raw buffer goes through JsonResponseMainModule.GetProperty first, and only
                // the bytes it returns are deserialized.
                MemoryStream memory = new MemoryStream(POSLinkCommon.JsonResponseMainModule.GetProperty(buffer));
                // The as cast gives null if ReadObject returns something else. The first copy
                // below would then throw, and the catch turns that into false.
                var m = pm.ReadObject(memory) as DoQrPaymentResponse;

                // A deserializer cannot populate this instance directly, so each value is copied
                // across by hand. A property added to the class must also be added to this list,
                // or it stays unset after unpacking.
                this.ResponseCode = m.ResponseCode;
                this.ResponseMessage = m.ResponseMessage;
                this.HostInformation = m.HostInformation;
                // This copy goes through the enum, string to enum to string. The stored text ends
                // up as whatever ParseTransactionTypeToString produces for the parsed value, not
                // the raw text that was received.
                this.TransactionType = m.TransactionType;
                this.AmountInformation = m.AmountInformation;
                this.TraceInformation = m.TraceInformation;
                this.CommercialInformation = m.CommercialInformation;
                this.Restaurant = m.Restaurant;
                this.PaymentTransactionInformation = m.PaymentTransactionInformation;
                this.MultiMerchant = m.MultiMerchant;
                this.SignatureInformation = m.SignatureInformation;
                this.TorInformation = m.TorInformation;
                this.HostCredentialInformation = m.HostCredentialInformation;
                this.TaxDetails = m.TaxDetails;
                this.HostTraceInformation = m.HostTraceInformation;
                this.TransactionBehavior = m.TransactionBehavior;
            }
            catch (System.Exception)
            {
                // Any exception gives false, including malformed JSON and a null result.
                // Properties already copied before the failure keep their new values.
                return false;
            }
            return true;
        }
    }
}
