/*
 * Holds four host-side trace values as plain strings and exposes each one twice: a public property
 * that COM and .NET callers read and write unchanged, and an internal lower-case twin that the
 * data contract serializer uses. Both members of a pair share one private field, so a value set
 * through either one is seen by the other. On the serialized side an empty string is reported as
 * null, so that member is dropped from the output.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;
using POSLinkCommon;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// AutoDual with a fixed Guid gives COM clients a class interface built from the public members
    /// in declaration order, so reordering or inserting public properties changes that interface
    /// for early-bound callers.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("C1124341-20BF-460A-BDD2-F942D4EEFFC1"),
        ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostTraceResponse
    {
        private string _ecrTransactionId;
        public string EcrTransactionId
        {
            get { return _ecrTransactionId; }
            set
            {
                _ecrTransactionId = value;
            }
        }
        /// <summary>
        /// Serialized form of EcrTransactionId, and Order = 1 puts it first of the four.
        /// EmitDefaultValue is false and this getter turns "" into null, so both null and "" leave
        /// the member out, while the public property still returns "" unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string ecrTransactionId
        {
            get
            {
                if (string.IsNullOrEmpty(_ecrTransactionId))
                {
                    return null;
                }
                else
                {
                    return _ecrTransactionId;
                }
            }
            // Deserialization writes here and stores whatever string arrived, including an empty
            // one, in the same field the public property reads.
            set { _ecrTransactionId = value; }
        }
        private string _hostTimeStamp;
        public string HostTimeStamp
        {
            get { return _hostTimeStamp; }
            set
            {
                _hostTimeStamp = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string hostTimeStamp
        {
            get
            {
                if (string.IsNullOrEmpty(_hostTimeStamp))
                {
                    return null;
                }
                else
                {
                    return _hostTimeStamp;
                }
            }
            set { _hostTimeStamp = value; }
        }
        private string _hostReferenceNumber;
        public string HostReferenceNumber
        {
            get { return _hostReferenceNumber; }
            set
            {
                _hostReferenceNumber = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string hostReferenceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_hostReferenceNumber))
                {
                    return null;
                }
                else
                {
                    return _hostReferenceNumber;
                }
            }
            set { _hostReferenceNumber = value; }
        }
        private string _hostTraceNumber;
        public string HostTraceNumber
        {
            get { return _hostTraceNumber; }
            set
            {
                _hostTraceNumber = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string hostTraceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_hostTraceNumber))
                {
                    return null;
                }
                else
                {
                    return _hostTraceNumber;
                }
            }
            set { _hostTraceNumber = value; }
        }
    }
}
