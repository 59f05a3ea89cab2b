/*
 * Carries six string fields of a host trace request for data contract serialization. Each value
 * lives in one private field reached through two properties: a public one that returns exactly
 * what was stored, and an internal DataMember one that the serializer uses. The internal getter
 * maps empty to null, so with EmitDefaultValue false an unset or empty field is left out, and
 * Order values 1 to 6 fix the sequence of the members that remain.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Exposed to COM under a fixed Guid. Only the public properties are reachable from COM, since
    /// the serialized members are internal.
    /// </summary>
    [DataContract]
    [Guid("41F56351-64AD-4966-AFA7-854217AB8DB6")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostTraceRequest
    {
        /// <summary>
        /// Shared by EcrTransactionId and ecrTransactionId. Neither path converts or validates the
        /// text.
        /// </summary>
        private string _ecrTransactionId;
        public string EcrTransactionId
        {
            get { return _ecrTransactionId; }
            set { _ecrTransactionId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string ecrTransactionId
        {
            get
            {
                // IsNullOrEmpty rather than a null check treats an empty string as unset too. For
                // example, EcrTransactionId = "" serializes with no ecrTransactionId member at
                // all.
                if (string.IsNullOrEmpty(this._ecrTransactionId))
                {
                    return null;
                }
                return this._ecrTransactionId;
            }
            set
            {
                this._ecrTransactionId = value;
            }
        }

        private string _originalTraceNumber;
        public string OriginalTraceNumber
        {
            get { return _originalTraceNumber; }
            set { _originalTraceNumber = value; }
        }

        /// <summary>
        /// Order 2 places this after ecrTransactionId. If ecrTransactionId is omitted, this simply
        /// becomes the first member written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string originalTraceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._originalTraceNumber))
                {
                    return null;
                }
                return this._originalTraceNumber;
            }
            set
            {
                this._originalTraceNumber = value;
            }
        }

        /// <summary>
        /// Plain text shared by GatewayId and gatewayId, written exactly as set unless it is null
        /// or empty.
        /// </summary>
        private string _gatewayId;
        public string GatewayId
        {
            get { return _gatewayId; }
            set { _gatewayId = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string gatewayId
        {
            get
            {
                if (string.IsNullOrEmpty(this._gatewayId))
                {
                    return null;
                }
                return this._gatewayId;
            }
            set
            {
                this._gatewayId = value;
            }
        }

        private string _hostReferenceNumber;
        public string HostReferenceNumber
        {
            get { return _hostReferenceNumber; }
            set { _hostReferenceNumber = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string hostReferenceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._hostReferenceNumber))
                {
                    return null;
                }
                return this._hostReferenceNumber;
            }
            set
            {
                this._hostReferenceNumber = value;
            }
        }

        /// <summary>
        /// The date is kept as an opaque string. No format is parsed or checked here, so whatever
        /// text the caller sets is written as is.
        /// </summary>
        private string _originalSettlementDate;
        public string OriginalSettlementDate
        {
            get { return _originalSettlementDate; }
            set { _originalSettlementDate = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string originalSettlementDate
        {
            get
            {
                if (string.IsNullOrEmpty(this._originalSettlementDate))
                {
                    return null;
                }
                return this._originalSettlementDate;
            }
            set
            {
                this._originalSettlementDate = value;
            }
        }

        private string _originalBatchNumber;
        public string OriginalBatchNumber
        {
            get { return _originalBatchNumber; }
            set { _originalBatchNumber = value; }
        }

        /// <summary>
        /// Last member, Order 6, and the same empty-to-null rule applies: "" is dropped, while any
        /// other text is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string originalBatchNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._originalBatchNumber))
                {
                    return null;
                }
                return this._originalBatchNumber;
            }
            set
            {
                this._originalBatchNumber = value;
            }
        }
    }
}
