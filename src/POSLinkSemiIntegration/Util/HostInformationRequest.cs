/*
 * Holds the host-information fields of a request as strings and exposes each one twice: once
 * through a public property for callers, including COM clients, and once through an internal
 * lower-case property that the data contract serializer reads and writes. Both properties of a
 * pair share one private field, so a value set through either is seen by the other. The internal
 * getters turn an empty string into null. With EmitDefaultValue set to false, that leaves the
 * member out of the serialized output, and Order fixes the sequence of the members that are
 * written. ReturnReason is the one enum-typed field: it is kept as a string and converted through
 * Common on each access.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// The Guid fixes the COM class identity. AutoDual builds the COM class interface from the
    /// public members, so changing those members changes that interface.
    /// </summary>
    [DataContract]
    [Guid("15F7753A-5697-4455-B84B-02356C34820E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostInformationRequest
    {
        /// <summary>
        /// Stores the string form of the return reason, not the enum value, and is the only storage
        /// behind both ReturnReason and returnReason.
        /// </summary>
        private string _returnReason;
        public HostGatewayReturnReason ReturnReason
        {
            // Each read converts the stored string back through Common, so a string set directly
            // through returnReason, for instance during deserialization, surfaces here as whatever
            // that conversion yields.
            get { return Common.ParseStringToHostGatewayReturnReason(_returnReason); }
            set { _returnReason = Common.ParseHostGatewayReturnReasonToString(value); }
        }

        /// <summary>
        /// Under DataContract only members marked DataMember are serialized, so this internal
        /// property, not the public ReturnReason, decides what is written. Order = 1 puts it first.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string returnReason
        {
            get
            {
                // Example: if _returnReason is "", this returns null, and because EmitDefaultValue
                // is false the returnReason member is left out rather than written as an empty
                // value.
                if (string.IsNullOrEmpty(this._returnReason))
                {
                    return null;
                }
                return this._returnReason;
            }
            set
            {
                // Stores the incoming text unchanged, with no conversion or check, so a
                // deserialized value is only interpreted when ReturnReason is read.
                this._returnReason = value;
            }
        }

        private string _customizeData1;
        public string CustomizeData1
        {
            get { return _customizeData1; }
            set { _customizeData1 = value; }
        }

        /// <summary>
        /// The public CustomizeData1 returns the field exactly as stored, including an empty
        /// string, while this getter reports null for empty so the member is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string customizeData1
        {
            get
            {
                if (string.IsNullOrEmpty(this._customizeData1))
                {
                    return null;
                }
                return this._customizeData1;
            }
            set
            {
                this._customizeData1 = value;
            }
        }

        private string _customizeData2;
        public string CustomizeData2
        {
            get { return _customizeData2; }
            set { _customizeData2 = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string customizeData2
        {
            get
            {
                if (string.IsNullOrEmpty(this._customizeData2))
                {
                    return null;
                }
                return this._customizeData2;
            }
            set
            {
                this._customizeData2 = value;
            }
        }

        private string _customizeData3;
        public string CustomizeData3
        {
            get { return _customizeData3; }
            set { _customizeData3 = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string customizeData3
        {
            get
            {
                if (string.IsNullOrEmpty(this._customizeData3))
                {
                    return null;
                }
                return this._customizeData3;
            }
            set
            {
                this._customizeData3 = value;
            }
        }

        private string _authorizationCode;
        public string AuthorizationCode
        {
            get { return _authorizationCode; }
            set { _authorizationCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string authorizationCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._authorizationCode))
                {
                    return null;
                }
                return this._authorizationCode;
            }
            set
            {
                this._authorizationCode = value;
            }
        }

        private string _posEchoData;
        public string PosEchoData
        {
            get { return _posEchoData; }
            set { _posEchoData = value; }
        }

        /// <summary>
        /// Order 6 places this after authorizationCode. An omitted member earlier in the order does
        /// not change where the remaining ones appear.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string posEchoData
        {
            get
            {
                if (string.IsNullOrEmpty(this._posEchoData))
                {
                    return null;
                }
                return this._posEchoData;
            }
            set
            {
                this._posEchoData = value;
            }
        }

        private string _statementDescriptor;
        public string StatementDescriptor
        {
            get { return _statementDescriptor; }
            set { _statementDescriptor = value; }
        }

        /// <summary>
        /// Order 7 makes this the last member. A whitespace-only value such as " " is not empty and
        /// is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string statementDescriptor
        {
            get
            {
                if (string.IsNullOrEmpty(this._statementDescriptor))
                {
                    return null;
                }
                return this._statementDescriptor;
            }
            set
            {
                this._statementDescriptor = value;
            }
        }
    }
}
