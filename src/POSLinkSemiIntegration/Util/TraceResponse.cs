/*
 * Holds trace data for a transaction as a data contract exposed to COM: reference numbers, a
 * timestamp, an invoice number, and the Sn, SettlementDate and GlobalUid values. Every value is a
 * plain string stored in a private field and reached through a public property and an internal
 * DataMember property numbered 1 to 7. Nothing is converted or validated; the internal getters
 * return null for an empty string so the serializer omits it. ReportTransactionInformation carries
 * Sn, SettlementDate and GlobalUid as well, at different Order numbers.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("C9E0C917-5A56-4C5E-A9DE-6D0FC4FF1074")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TraceResponse
    {
        /// <summary>
        /// ReferenceNumber and EcrReferenceNumber use separate fields, so setting one does not
        /// touch the other.
        /// </summary>
        private string _referenceNumber;
        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }
        /// <summary>
        /// Orders 1 to 7 in this class set the element sequence the serializer writes and expects.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string referenceNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_referenceNumber)) ? null : _referenceNumber;
            }
            set
            {
                _referenceNumber = value;
            }
        }

        private string _ecrReferenceNumber;
        public string EcrReferenceNumber
        {
            get { return _ecrReferenceNumber; }
            set { _ecrReferenceNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string ecrReferenceNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_ecrReferenceNumber)) ? null : _ecrReferenceNumber;
            }
            set
            {
                _ecrReferenceNumber = value;
            }
        }

        /// <summary>
        /// Kept as a string; no date or time parsing happens here.
        /// </summary>
        private string _timeStamp;
        public string TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string timeStamp
        {
            get
            {
                return (string.IsNullOrEmpty(_timeStamp)) ? null : _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }

        private string _invoiceNumber;
        public string InvoiceNumber
        {
            get { return _invoiceNumber; }
            set { _invoiceNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string invoiceNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_invoiceNumber)) ? null : _invoiceNumber;
            }
            set
            {
                _invoiceNumber = value;
            }
        }

        /// <summary>
        /// These values are independent of the same-named members on ReportTransactionInformation;
        /// nothing in these classes copies values between the two.
        /// </summary>
        private string _sn;
        public string Sn
        {
            get { return _sn; }
            set { _sn = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string sn
        {
            get
            {
                return (string.IsNullOrEmpty(_sn)) ? null : _sn;
            }
            set
            {
                _sn = value;
            }
        }

        private string _settlementDate;
        public string SettlementDate
        {
            get { return _settlementDate; }
            set { _settlementDate = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string settlementDate
        {
            get
            {
                return (string.IsNullOrEmpty(_settlementDate)) ? null : _settlementDate;
            }
            set
            {
                _settlementDate = value;
            }
        }

        private string _globalUid;
        public string GlobalUid
        {
            get { return _globalUid; }
            set { _globalUid = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string globalUid
        {
            get
            {
                return (string.IsNullOrEmpty(_globalUid)) ? null : _globalUid;
            }
            set
            {
                // Stores the value as received, including an empty string, which the getter then
                // reports as null.
                _globalUid = value;
            }
        }
    }
}
