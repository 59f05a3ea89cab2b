/*
 * Decodes a host detail report reply: host information, entry type, current and original
 * transaction types, and nested amount, account, trace, cashier, commercial, TOR, AVS and
 * MOTO/e-commerce blocks. Nested blocks are plain object references. The three type values are
 * kept as strings and seen by callers as enums, converted through Common on each access.
 * UnPackJson deserializes a separate instance from the buffer and copies every member onto this
 * one through the public properties. It returns false on any exception.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using POSLinkCommon;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkSemiIntegration.Util;

namespace POSLinkSemiIntegration.Report
{
    [DataContract]
    [ComVisible(true), Guid("C689034C-541B-465E-A7F7-C0997A211846"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostDetailReportResponse : Response
    {
        /// <summary>
        /// _edcType, _transactionType and _originalTransactionType hold wire text. Their public
        /// properties convert it to enums on every read and back to text on every write.
        /// </summary>
        private HostInformationResponse _hostInformation;
        private string _edcType;
        private string _transactionType;
        private string _originalTransactionType;
        private AmountResponse _amountInformation;
        private AccountResponse _accountInformation;
        private TraceResponse _traceInformation;
        private CashierResponse _cashierInformation;
        private CommercialResponse _commercialInformation;
        private TorResponse _torInformation;
        private AvsResponse _avsInformation;
        private MotoECommerceResponse _motoECommerceInformation;
 
        public HostInformationResponse HostInformation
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
        /// Orders start at 3, after the base type's members. Nested objects are omitted only when
        /// null; an instance with every field empty is still emitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal HostInformationResponse hostInformation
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
        /// Each read calls Common.ParseStringToEdcType on the stored text, and each write stores
        /// Common.ParseEdcTypeToString of the value. What an absent or unrecognized string maps to
        /// is decided by that parser, not here.
        /// </summary>
        public EdcType EdcType
        {
            get
            {
                return Common.ParseStringToEdcType(_edcType);
            }
            set
            {
                _edcType = Common.ParseEdcTypeToString(value);
            }
        }

        /// <summary>
        /// JSON reads and writes go through this string member rather than the enum, so the text is
        /// stored exactly as received from the input.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string edcType
        {
            get
            {
                if (string.IsNullOrEmpty(_edcType))
                {
                    return null;
                }
                else
                {
                    return _edcType;
                }
            }
            set
            {
                _edcType = value;
            }
        }

        /// <summary>
        /// Same conversion pattern as EdcType, through the transaction-type pair of Common methods.
        /// </summary>
        public TransactionType TransactionType
        {
            get
            {
                return Common.ParseStringToTransactionType(_transactionType);
            }
            set
            {
                _transactionType = Common.ParseTransactionTypeToString(value);
            }
        }

        /// <summary>
        /// The raw transaction type text is stored under key "transactionType" at position 5 and
        /// omitted when empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string transactionType
        {
            get
            {
                if (string.IsNullOrEmpty(_transactionType))
                {
                    return null;
                }
                else
                {
                    return _transactionType;
                }
            }
            set
            {
                _transactionType = value;
            }
        }

        /// <summary>
        /// Uses the same two Common methods as TransactionType, so both fields convert text in the
        /// same way.
        /// </summary>
        public TransactionType OriginalTransactionType
        {
            get
            {
                return Common.ParseStringToTransactionType(_originalTransactionType);
            }
            set
            {
                _originalTransactionType = Common.ParseTransactionTypeToString(value);
            }
        }

        /// <summary>
        /// The original type's text is stored under key "originalTransactionType" at position 6.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string originalTransactionType
        {
            get
            {
                if (string.IsNullOrEmpty(_originalTransactionType))
                {
                    return null;
                }
                else
                {
                    return _originalTransactionType;
                }
            }
            set
            {
                _originalTransactionType = value;
            }
        }

        public AmountResponse AmountInformation
        {
            get
            {
                return _amountInformation;
            }
            set
            {
                _amountInformation = value;
            }
        }

        /// <summary>
        /// The amount block is serialized at position 7 and dropped when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal AmountResponse amountInformation
        {
            get
            {
                return _amountInformation;
            }
            set
            {
                _amountInformation = value;
            }
        }

        public AccountResponse AccountInformation
        {
            get
            {
                return _accountInformation;
            }
            set
            {
                _accountInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal AccountResponse accountInformation
        {
            get
            {
                return _accountInformation;
            }
            set
            {
                _accountInformation = value;
            }
        }

        public TraceResponse TraceInformation
        {
            get
            {
                return _traceInformation;
            }
            set
            {
                _traceInformation = value;
            }
        }

        /// <summary>
        /// The trace block is at position 9. When this member is read from JSON, the whole block is
        /// built by the serializer.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal TraceResponse traceInformation
        {
            get
            {
                return _traceInformation;
            }
            set
            {
                _traceInformation = value;
            }
        }

        public CashierResponse CashierInformation
        {
            get
            {
                return _cashierInformation;
            }
            set
            {
                _cashierInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal CashierResponse cashierInformation
        {
            get
            {
                return _cashierInformation;
            }
            set
            {
                _cashierInformation = value;
            }
        }

        public CommercialResponse CommercialInformation
        {
            get
            {
                return _commercialInformation;
            }
            set
            {
                _commercialInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal CommercialResponse commercialInformation
        {
            get
            {
                return _commercialInformation;
            }
            set
            {
                _commercialInformation = value;
            }
        }

        public TorResponse TorInformation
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

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal TorResponse torInformation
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

        public AvsResponse AvsInformation
        {
            get
            {
                return _avsInformation;
            }
            set
            {
                _avsInformation = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal AvsResponse avsInformation
        {
            get
            {
                return _avsInformation;
            }
            set
            {
                _avsInformation = value;
            }
        }

        public MotoECommerceResponse MotoECommerceInformation
        {
            get
            {
                return _motoECommerceInformation;
            }
            set
            {
                _motoECommerceInformation = value;
            }
        }

        /// <summary>
        /// Position 14 is the last key of this contract.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal MotoECommerceResponse motoECommerceInformation
        {
            get
            {
                return _motoECommerceInformation;
            }
            set
            {
                _motoECommerceInformation = value;
            }
        }

        /// <summary>
        /// A null result from ReadObject makes the first copy line throw, which gives false before
        /// anything is copied. Exceptions from the conversion setters can occur after earlier
        /// members were assigned; those members keep their new values even though the method
        /// returns false.
        /// </summary>
        internal Boolean UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(HostDetailReportResponse), tool.GetJsonSerializerSettings());
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                HostDetailReportResponse _Response = js.ReadObject(msObj) as HostDetailReportResponse;
                this.ResponseCode = _Response.ResponseCode;
                this.ResponseMessage = _Response.ResponseMessage;
                this.HostInformation = _Response.HostInformation;
                // Copying goes through both enum properties: _Response's getter parses the
                // received text, and this setter turns the enum back into text. So _edcType ends
                // up as ParseEdcTypeToString's output for the parsed value, which need not match
                // the original string.
                this.EdcType = _Response.EdcType;
                // Both transaction types take the same parse-and-reformat round trip as EdcType.
                this.TransactionType = _Response.TransactionType;
                this.OriginalTransactionType = _Response.OriginalTransactionType;
                // Nested blocks are handed over by reference from the temporary response and are
                // not duplicated.
                this.AmountInformation = _Response.AmountInformation;
                this.AccountInformation = _Response.AccountInformation;
                this.TraceInformation = _Response.TraceInformation;
                this.CashierInformation = _Response.CashierInformation;
                this.CommercialInformation = _Response.CommercialInformation;
                this.TorInformation = _Response.TorInformation;
                this.AvsInformation = _Response.AvsInformation;
                this.MotoECommerceInformation = _Response.MotoECommerceInformation;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
