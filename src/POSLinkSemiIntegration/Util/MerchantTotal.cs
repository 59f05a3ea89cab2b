/*
 * Holds settlement totals for one merchant and terminal identifier pair. It combines identifier
 * strings, nested total, tip and tax objects from the Batch namespace, and host settlement figures
 * with the host's response code and message. Every value has a public property and an internal
 * lowercase DataMember property over one private field. Only the internal ones are serialized, in
 * Order 1 to 13. String getters turn empty into null so EmitDefaultValue = false omits them, while
 * the object and array members have no such mapping and are omitted only when null.
 */
using POSLinkSemiIntegration.Batch;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("173A9508-4D16-4CA6-9075-3A2619AF5091")]
    public class MerchantTotal
    {
        private string _mid;
        public string Mid
        {
            get { return _mid; }
            set { _mid = value; }
        }

        /// <summary>
        /// An empty mid becomes null and is omitted, but the shared field is not changed, so Mid
        /// still returns "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string mid
        {
            get
            {
                if (string.IsNullOrEmpty(_mid))
                    return null;

                return _mid;
            }
            set { _mid = value; }
        }
        private string _tid;
        public string Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string tid
        {
            get
            {
                if (string.IsNullOrEmpty(_tid))
                    return null;

                return _tid;
            }
            set { _tid = value; }
        }
        /// <summary>
        /// The nested objects are stored by reference: TotalAmount and totalAmount return the same
        /// instance, so changes made through either after assignment show up in the serialized
        /// output.
        /// </summary>
        private TotalAmount _totalAmount;
        public TotalAmount TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        /// <summary>
        /// Object members have no empty-to-null mapping, so a non-null TotalAmount is written as a
        /// member even when its own members are all omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal TotalAmount totalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }
        private TotalCount _totalCount;
        public TotalCount TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal TotalCount totalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }
        private TipAmount _tipAmount;
        public TipAmount TipAmount
        {
            get { return _tipAmount; }
            set { _tipAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal TipAmount tipAmount
        {
            get { return _tipAmount; }
            set { _tipAmount = value; }
        }
        private TipCount _tipCount;
        public TipCount TipCount
        {
            get { return _tipCount; }
            set { _tipCount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal TipCount tipCount
        {
            get { return _tipCount; }
            set { _tipCount = value; }
        }
        /// <summary>
        /// The array reference itself is kept, not a copy. An empty array is not null, so it is
        /// still serialized as an empty collection, while null leaves totalTaxes out.
        /// </summary>
        private TotalTax[] _totalTaxes;
        public TotalTax[] TotalTaxes
        {
            get { return _totalTaxes; }
            set { _totalTaxes = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal TotalTax[] totalTaxes
        {
            get { return _totalTaxes; }
            set { _totalTaxes = value; }
        }

        /// <summary>
        /// Host settled figures are strings as received or assigned; no arithmetic here relates
        /// them to TotalAmount or TotalCount.
        /// </summary>
        private string _hostSettledAmount;
        public string HostSettledAmount
        {
            get { return _hostSettledAmount; }
            set { _hostSettledAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string hostSettledAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledAmount))
                    return null;

                return _hostSettledAmount;
            }
            set { _hostSettledAmount = value; }
        }

        private string _hostSettledCount;
        public string HostSettledCount
        {
            get { return _hostSettledCount; }
            set { _hostSettledCount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string hostSettledCount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledCount))
                    return null;

                return _hostSettledCount;
            }
            set { _hostSettledCount = value; }
        }

        private string _hostSettledReturnAmount;
        public string HostSettledReturnAmount
        {
            get { return _hostSettledReturnAmount; }
            set { _hostSettledReturnAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string hostSettledReturnAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledReturnAmount))
                    return null;

                return _hostSettledReturnAmount;
            }
            set { _hostSettledReturnAmount = value; }
        }

        private string _hostSettledReturnCount;
        public string HostSettledReturnCount
        {
            get { return _hostSettledReturnCount; }
            set { _hostSettledReturnCount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string hostSettledReturnCount
        {
            get
            {
                if (string.IsNullOrEmpty(_hostSettledReturnCount))
                    return null;

                return _hostSettledReturnCount;
            }
            set { _hostSettledReturnCount = value; }
        }

        /// <summary>
        /// Code and message are independent fields, so one can be present in the output while the
        /// other is omitted.
        /// </summary>
        private string _hostResponseCode;
        public string HostResponseCode
        {
            get { return _hostResponseCode; }
            set { _hostResponseCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string hostResponseCode
        {
            get
            {
                if (string.IsNullOrEmpty(_hostResponseCode))
                    return null;

                return _hostResponseCode;
            }
            set { _hostResponseCode = value; }
        }

        private string _hostResponseMessage;
        public string HostResponseMessage
        {
            get { return _hostResponseMessage; }
            set { _hostResponseMessage = value; }
        }

        /// <summary>
        /// Order numbers run without gaps from 1 to 13, so a member placed after this one would
        /// take 14.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string hostResponseMessage
        {
            get
            {
                if (string.IsNullOrEmpty(_hostResponseMessage))
                    return null;

                return _hostResponseMessage;
            }
            set { _hostResponseMessage = value; }
        }
    }
}
