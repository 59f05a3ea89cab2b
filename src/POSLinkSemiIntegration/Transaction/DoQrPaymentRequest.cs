/*
 * Builds the DoQrPayment request body from optional sections and hands it to Tool.PackFrame. Each
 * section has a private field exposed two ways: through a public property for callers, and through
 * an internal DataMember property that serialization writes in Order 1 to 6, leaving null ones
 * out. The transaction type is stored as text and converted from and to the TransactionType enum
 * through Common. PackJson checks the internal members and passes either this object or null as
 * the payload.
 */
using POSLinkAdmin;
using POSLinkAdmin.Util;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Transaction
{
    /// <summary>
    /// The fixed Guid and the AutoDual interface make the public members part of the COM contract.
    /// Those public properties carry no DataMember, so they never reach the JSON themselves.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("AFE3C3BA-8498-4874-8F41-5E7871F5BD9A")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoQrPaymentRequest : Request
    {
        private string _transactionType;
        private AmountRequest _amountInformation;
        private TraceRequest _traceInformation;
        private CashierRequest _cashierInformation;
        private CommercialRequest _commercialInformation;
        private HostTraceRequest _hostTraceInformation;

        /// <summary>
        /// Transaction Type
        /// </summary>
        public POSLinkAdmin.Const.TransactionType TransactionType
        {
            get { return Common.ParseStringToTransactionType(_transactionType); }
            set
            {
                _transactionType = Common.ParseTransactionTypeToString(value);
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionType
        {
            get
            {
                // Empty text is returned as null, so it counts as unset both for EmitDefaultValue
                // = false and for the check in PackJson.
                if (string.IsNullOrEmpty(_transactionType))
                    return null;
                else
                    return _transactionType;
            }
            set { _transactionType = value; }
        }

        /// <summary>
        /// Amount Information
        /// </summary>
        public AmountRequest AmountInformation
        {
            get
            {
                return _amountInformation;
            }
            set { _amountInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal AmountRequest amountInformation
        {
            get
            {
                return _amountInformation;
            }
            set { _amountInformation = value; }
        }

        /// <summary>
        /// Trace Information
        /// </summary>
        public TraceRequest TraceInformation
        {
            get
            {
                return _traceInformation;
            }
            set { _traceInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal TraceRequest traceInformation
        {
            get
            {
                return _traceInformation;
            }
            set { _traceInformation = value; }
        }

        /// <summary>
        /// Cashier Information
        /// </summary>
        public CashierRequest CashierInformation
        {
            get
            {
                return _cashierInformation;
            }
            set { _cashierInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal CashierRequest cashierInformation
        {
            get
            {
                return _cashierInformation;
            }
            set { _cashierInformation = value; }
        }

        /// <summary>
        /// Commercial Information
        /// </summary>
        public CommercialRequest CommercialInformation
        {
            get
            {
                return _commercialInformation;
            }
            set { _commercialInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal CommercialRequest commercialInformation
        {
            get
            {
                return _commercialInformation;
            }
            set { _commercialInformation = value; }
        }

        /// <summary>
        /// HostTrace Information
        /// </summary>
        public HostTraceRequest HostTraceInformation
        {
            get
            {
                return _hostTraceInformation;
            }
            set { _hostTraceInformation = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal HostTraceRequest hostTraceInformation
        {
            get
            {
                return _hostTraceInformation;
            }
            set { _hostTraceInformation = value; }
        }

        /// <summary>
        /// Returns the bytes Tool.PackFrame produces for the command name "DoQrPayment". The two
        /// calls differ only in whether this object or null is passed as the payload.
        /// </summary>
        internal byte[] PackJson()
        {
            Tool tool = new Tool();

            // The check uses the internal members, so an empty transaction type counts as absent.
            // For example, with _transactionType set to "" and every section null, the fallback
            // call below is taken.
            if (this.transactionType != null ||
                this.amountInformation != null ||
                this.traceInformation != null ||
                this.cashierInformation != null ||
                this.commercialInformation != null ||
                this.hostTraceInformation != null)
            {
                return tool.PackFrame(this, "DoQrPayment");
            }
            // When nothing is set, null is passed instead of an object whose every member would be
            // omitted anyway.
            return tool.PackFrame(null, "DoQrPayment");
        }
    }
}
