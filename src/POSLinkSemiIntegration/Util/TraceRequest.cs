/*
 * Groups the reference numbers, invoice number, timestamps and global id of a trace request as
 * plain strings, each reachable through a public property and through an internal property that
 * data contract serialization writes as an element of the same lowercase name. No value is
 * converted or checked; the only difference between the two sides of a pair is that the internal
 * getter returns null for an empty string. That null, combined with EmitDefaultValue = false,
 * drops unset fields from the output, and Orders 1 to 8 fix the element sequence.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Only the eight internal properties carry DataMember, so they alone are serialized; the
    /// public ones are what COM clients and other callers see.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("D79B972A-443C-4840-A9C7-4E815A30F7FE")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TraceRequest
    {
        /// <summary>
        /// EcrReferenceNumber and ecrReferenceNumber both read and write this field, so a value
        /// deserialized into ecrReferenceNumber is immediately visible through EcrReferenceNumber.
        /// </summary>
        private string _ecrReferenceNumber;

        public string EcrReferenceNumber
        {
            set { _ecrReferenceNumber = value; }
            get { return _ecrReferenceNumber; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string ecrReferenceNumber
        {
            // Example: EcrReferenceNumber = "" gives null here and no element; EcrReferenceNumber
            // = "17" serializes as the first element with value "17".
            get { return string.IsNullOrEmpty(_ecrReferenceNumber) ? null : _ecrReferenceNumber; }
   
            set { _ecrReferenceNumber = value; }
        }

        private string _invoiceNumber;

        public string InvoiceNumber
        {
            set { _invoiceNumber = value; }
            get { return _invoiceNumber; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string invoiceNumber
        {
            get { return string.IsNullOrEmpty(_invoiceNumber) ? null : _invoiceNumber; }
   
            set { _invoiceNumber = value; }
        }

        private string _originalReferenceNumber;

        public string OriginalReferenceNumber
        {
            set { _originalReferenceNumber = value; }
            get { return _originalReferenceNumber; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string originalReferenceNumber
        {
            get { return string.IsNullOrEmpty(_originalReferenceNumber) ? null : _originalReferenceNumber; }
   
            set { _originalReferenceNumber = value; }
        }

        private string _timeStamp;

        /// <summary>
        /// TimeStamp, OriginalTransactionDate and OriginalTransactionTime are free-form strings; no
        /// date or time parsing happens, so the format is whatever the caller supplies.
        /// </summary>
        public string TimeStamp
        {
            set { _timeStamp = value; }
            get { return _timeStamp; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string timeStamp
        {
            get { return string.IsNullOrEmpty(_timeStamp) ? null : _timeStamp; }
   
            set { _timeStamp = value; }
        }

        private string _originalEcrReferenceNumber;

        public string OriginalEcrReferenceNumber
        {
            set { _originalEcrReferenceNumber = value; }
            get { return _originalEcrReferenceNumber; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string originalEcrReferenceNumber
        {
            get { return string.IsNullOrEmpty(_originalEcrReferenceNumber) ? null : _originalEcrReferenceNumber; }
   
            set { _originalEcrReferenceNumber = value; }
        }

        private string _originalTransactionDate;

        public string OriginalTransactionDate
        {
            set { _originalTransactionDate = value; }
            get { return _originalTransactionDate; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string originalTransactionDate
        {
            get { return string.IsNullOrEmpty(_originalTransactionDate) ? null : _originalTransactionDate; }
   
            set { _originalTransactionDate = value; }
        }

        private string _originalTransactionTime;

        public string OriginalTransactionTime
        {
            set { _originalTransactionTime = value; }
            get { return _originalTransactionTime; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string originalTransactionTime
        {
            get { return string.IsNullOrEmpty(_originalTransactionTime) ? null : _originalTransactionTime; }
   
            set { _originalTransactionTime = value; }
        }

        private string _globalUid;

        public string GlobalUid
        {
            set { _globalUid = value; }
            get { return _globalUid; }
        }

        /// <summary>
        /// Highest Order in the class, so globalUid is written last when present.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string globalUid
        {
            get { return string.IsNullOrEmpty(_globalUid) ? null : _globalUid; }
   
            set { _globalUid = value; }
        }
    }
}
