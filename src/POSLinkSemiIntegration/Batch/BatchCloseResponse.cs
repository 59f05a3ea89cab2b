/*
 * Holds the result of a batch close and fills itself from a JSON response buffer. Every value
 * lives in one private field that two properties share: a public PascalCase property for callers
 * and COM clients, and an internal camelCase property marked as a data member, which the JSON
 * serializer reads and writes. UnPackJson deserializes the buffer into a temporary instance
 * through those internal properties, then copies each public property onto the current object.
 * Callers call UnPackJson on an instance and then read the public properties. String data members
 * turn empty text into null, so empty values are left out when the object is serialized.
 */
using POSLinkAdmin.Util;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace POSLinkSemiIntegration.Batch
{
    /// <summary>
    /// Under DataContract only members marked DataMember take part in JSON serialization. The
    /// public properties carry no attribute, so the serializer ignores them; they exist for code
    /// and COM access. AutoDual with the fixed Guid exposes the public members through a class
    /// interface whose identity stays the same across builds, and AutoDual layout follows member
    /// order, so changing the Guid or reordering public members can break COM clients bound to it.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("CFDB5A3B-33B2-458C-A46E-5F013A497DBC")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BatchCloseResponse : POSLinkAdmin.Response
    {

        /// <summary>
        /// Backing fields shared by each public/internal property pair, so a value set through
        /// either name is seen through the other. All of them are null until UnPackJson or a caller
        /// assigns them.
        /// </summary>
        private POSLinkSemiIntegration.Util.HostInformationResponse _hostInformation;
        private TotalCount _totalCount;
        private TotalAmount _totalAmount;
        private string _timeStamp;
        private string _tid;
        private string _mid;
        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        private string _failedTransactionNumber;
        private string _failedCount;
        private string _safFailedCount;
        private string _safFailedTotal;
        private POSLinkSemiIntegration.Util.TorResponse _torInformation;
        private string _hostSettledAmount;
        private string _hostSettledCount;
        private string _hostSettledReturnAmount;
        private string _hostSettledReturnCount;
        private POSLinkSemiIntegration.Util.TotalTax[] _totalTaxes;
        private TipAmount _tipAmount;
        private TipCount _tipCount;
        private POSLinkSemiIntegration.Util.MerchantTotal[] _merchantTotals;
        /// <summary>
        /// Public view of the host block; it returns the stored reference as is, including null
        /// when the response had no such member.
        /// </summary>
        public POSLinkSemiIntegration.Util.HostInformationResponse HostInformation
        {
            get
            {
                return _hostInformation;
            }
            set
            {
                _hostInformation = value;
            }
        }

        /// <summary>
        /// JSON binding for the same field. DataMember sets no Name, so the JSON key is the
        /// property name, hostInformation, and renaming this property changes which key is read.
        /// EmitDefaultValue = false drops the key on write when the value is null, and Order places
        /// it after lower-numbered members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal POSLinkSemiIntegration.Util.HostInformationResponse hostInformation
        {
            get
            {
                return _hostInformation;
            }
            set
            {
                _hostInformation = value;
            }
        }
        public TotalCount TotalCount
        {
            get
            {
                return _totalCount;
            }
            set
            {
                _totalCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal TotalCount totalCount
        {
            get
            {
                return _totalCount;
            }
            set
            {
                _totalCount = value;
            }
        }
        public TotalAmount TotalAmount
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                _totalAmount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal TotalAmount totalAmount
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                _totalAmount = value;
            }
        }
        public string TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }

        /// <summary>
        /// Unlike the public TimeStamp, this getter reports an empty string as null, so with
        /// EmitDefaultValue = false an empty time stamp is left out of written JSON rather than
        /// sent as "". Example: _timeStamp = "" gives null here and no timeStamp key, while
        /// _timeStamp = "X" is written unchanged. The setter stores what it is given, so a "" read
        /// from JSON still reaches TimeStamp as "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string timeStamp
        {
            get
            {
                if (string.IsNullOrEmpty(_timeStamp)) { return null; }
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }
        public string Tid
        {
            get
            {
                return _tid;
            }
            set
            {
                _tid = value;
            }
        }

        /// <summary>
        /// Same empty-to-null rule as timeStamp: a tid of "" is not written, and the public Tid
        /// keeps returning the raw stored value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string tid
        {
            get
            {
                if (string.IsNullOrEmpty(_tid)) { return null; }
                return _tid;
            }
            set
            {
                _tid = value;
            }
        }
        public string Mid
        {
            get
            {
                return _mid;
            }
            set
            {
                _mid = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string mid
        {
            get
            {
                if (string.IsNullOrEmpty(_mid)) { return null; }
                return _mid;
            }
            set
            {
                _mid = value;
            }
        }
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant
        {
            get
            {
                return _multiMerchant;
            }
            set
            {
                _multiMerchant = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal POSLinkAdmin.Util.MultiMerchant multiMerchant
        {
            get
            {
                return _multiMerchant;
            }
            set
            {
                _multiMerchant = value;
            }
        }
        public string FailedTransactionNumber
        {
            get
            {
                return _failedTransactionNumber;
            }
            set
            {
                _failedTransactionNumber = value;
            }
        }

        /// <summary>
        /// Stored and exchanged as text, not parsed. A missing or empty value leaves it null or "",
        /// and nothing here checks that it is numeric.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string failedTransactionNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_failedTransactionNumber)) { return null; }
                return _failedTransactionNumber;
            }
            set
            {
                _failedTransactionNumber = value;
            }
        }
        public string FailedCount
        {
            get
            {
                return _failedCount;
            }
            set
            {
                _failedCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string failedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_failedCount)) { return null; }
                return _failedCount;
            }
            set
            {
                _failedCount = value;
            }
        }
        public string SafFailedCount
        {
            get
            {
                return _safFailedCount;
            }
            set
            {
                _safFailedCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string safFailedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_safFailedCount)) { return null; }
                return _safFailedCount;
            }
            set
            {
                _safFailedCount = value;
            }
        }
        public string SafFailedTotal
        {
            get
            {
                return _safFailedTotal;
            }
            set
            {
                _safFailedTotal = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string safFailedTotal
        {
            get
            {
                if (string.IsNullOrEmpty(_safFailedTotal)) { return null; }
                return _safFailedTotal;
            }
            set
            {
                _safFailedTotal = value;
            }
        }
        /// <summary>
        /// Object-valued members such as this one have no empty-to-null mapping, so any non-null
        /// instance is written, even one whose own members are all empty.
        /// </summary>
        public POSLinkSemiIntegration.Util.TorResponse TorInformation
        {
            get
            {
                return _torInformation;
            }
            set
            {
                _torInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal POSLinkSemiIntegration.Util.TorResponse torInformation
        {
            get
            {
                return _torInformation;
            }
            set
            {
                _torInformation = value;
            }
        }
        public string HostSettledAmount
        {
            get
            {
                return _hostSettledAmount;
            }
            set
            {
                _hostSettledAmount = value;
            }
        }

        /// <summary>
        /// Amounts and counts in this class are strings, so no arithmetic or range check happens
        /// here. A value like "000" is kept and written as is, since only the empty string becomes
        /// null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string hostSettledAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledAmount)) { return null; }
                return _hostSettledAmount;
            }
            set
            {
                _hostSettledAmount = value;
            }
        }
        public string HostSettledCount
        {
            get
            {
                return _hostSettledCount;
            }
            set
            {
                _hostSettledCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string hostSettledCount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledCount)) { return null; }
                return _hostSettledCount;
            }
            set
            {
                _hostSettledCount = value;
            }
        }
        public string HostSettledReturnAmount
        {
            get
            {
                return _hostSettledReturnAmount;
            }
            set
            {
                _hostSettledReturnAmount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string hostSettledReturnAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledReturnAmount)) { return null; }
                return _hostSettledReturnAmount;
            }
            set
            {
                _hostSettledReturnAmount = value;
            }
        }
        public string HostSettledReturnCount
        {
            get
            {
                return _hostSettledReturnCount;
            }
            set
            {
                _hostSettledReturnCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string hostSettledReturnCount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledReturnCount)) { return null; }
                return _hostSettledReturnCount;
            }
            set
            {
                _hostSettledReturnCount = value;
            }
        }
        /// <summary>
        /// Arrays are handed out and taken in by reference, so element changes a caller makes are
        /// seen by this object. A null array is omitted on write, while an empty array is not a
        /// default value and is still written.
        /// </summary>
        public POSLinkSemiIntegration.Util.TotalTax[] TotalTaxes
        {
            get
            {
                return _totalTaxes;
            }
            set
            {
                _totalTaxes = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal POSLinkSemiIntegration.Util.TotalTax[] totalTaxes
        {
            get
            {
                return _totalTaxes;
            }
            set
            {
                _totalTaxes = value;
            }
        }
        public TipAmount TipAmount
        {
            get
            {
                return _tipAmount;
            }
            set
            {
                _tipAmount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal TipAmount tipAmount
        {
            get
            {
                return _tipAmount;
            }
            set
            {
                _tipAmount = value;
            }
        }
        public TipCount TipCount
        {
            get
            {
                return _tipCount;
            }
            set
            {
                _tipCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal TipCount tipCount
        {
            get
            {
                return _tipCount;
            }
            set
            {
                _tipCount = value;
            }
        }
        public POSLinkSemiIntegration.Util.MerchantTotal[] MerchantTotals
        {
            get
            {
                return _merchantTotals;
            }
            set
            {
                _merchantTotals = value;
            }
        }

        /// <summary>
        /// Order 22 is the highest in this class, so a member added after it needs a larger Order
        /// to keep the existing written member order.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal POSLinkSemiIntegration.Util.MerchantTotal[] merchantTotals
        {
            get
            {
                return _merchantTotals;
            }
            set
            {
                _merchantTotals = value;
            }
        }

        /// <summary>
        /// Returns true once every member has been copied from the parsed buffer, and false if any
        /// step throws. The object is not reset first, so after a failure the fields assigned
        /// before the exception hold new values and the rest keep their old ones. Callers should
        /// treat the whole object as unreliable after false.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                // A new serializer bound to this concrete type is built on each call with the
                // settings from Tool, so the JSON is read through this class's DataMember
                // properties.
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(BatchCloseResponse), tool.GetJsonSerializerSettings());
                // Only the byte array returned by GetProperty is parsed, not the raw buffer
                // itself.
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                // ReadObject creates a separate instance. If the result is not a
                // BatchCloseResponse, the as cast yields null, the first copy below throws
                // NullReferenceException, and the catch turns that into false.
                BatchCloseResponse jsonResp = js.ReadObject(msObj) as BatchCloseResponse;


                // Copies go through the public properties, so stored strings are transferred as
                // read, empty values included. Every field must appear in this list: a member
                // added to the class but not copied here is parsed into jsonResp and then lost.
                this.ResponseCode = jsonResp.ResponseCode;
                this.ResponseMessage = jsonResp.ResponseMessage;
                // Reference members are assigned, not cloned, so this object and the discarded
                // jsonResp share the same nested instances.
                this.HostInformation = jsonResp.HostInformation;
                this.TotalCount = jsonResp.TotalCount;
                this.TotalAmount = jsonResp.TotalAmount;
                this.TimeStamp = jsonResp.TimeStamp;
                this.Tid = jsonResp.Tid;
                this.Mid = jsonResp.Mid;
                this.MultiMerchant = jsonResp.MultiMerchant;
                this.FailedTransactionNumber = jsonResp.FailedTransactionNumber;
                this.FailedCount = jsonResp.FailedCount;
                this.SafFailedCount = jsonResp.SafFailedCount;
                this.SafFailedTotal = jsonResp.SafFailedTotal;
                this.TorInformation = jsonResp.TorInformation;
                this.HostSettledAmount = jsonResp.HostSettledAmount;
                this.HostSettledCount = jsonResp.HostSettledCount;
                this.HostSettledReturnAmount = jsonResp.HostSettledReturnAmount;
                this.HostSettledReturnCount = jsonResp.HostSettledReturnCount;
                this.TotalTaxes = jsonResp.TotalTaxes;
                this.TipAmount = jsonResp.TipAmount;
                this.TipCount = jsonResp.TipCount;
                this.MerchantTotals = jsonResp.MerchantTotals;

            }
            catch (Exception ex)
            {
                // The exception is discarded; callers learn only that parsing failed, not why.
                return false;
            }
            return true;
        }
    }

}
