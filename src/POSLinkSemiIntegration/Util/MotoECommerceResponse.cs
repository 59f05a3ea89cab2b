/*
 * Stores six transaction values in private string fields. Each is paired with a public property
 * for COM and .NET callers and an internal lower-case property for the data contract serializer.
 * Mode, TransactionType and SecureType are enum-typed on the public side: writes go through a
 * Common helper that turns the enum into a string code, and reads parse that stored code back on
 * every access, so the field holds the text that is serialized. The other three are strings passed
 * through unchanged. Empty strings reach the serializer as null and are therefore omitted.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// The response from POS to this EDC contains the transaction details. This class object will be used in the EDC DLL to process the corresponding transaction.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3DB38ADD-76D4-457F-8135-557A23F8DF87"),
        ClassInterface(ClassInterfaceType.AutoDual)]
    public class MotoECommerceResponse
    {
        /// <summary>
        /// Holds the string code of Mode, not the enum; the internal mode member reads and writes
        /// this raw code directly during serialization.
        /// </summary>
        private string _mode;
        public MotoECommerceMode Mode
        {
            // No enum is cached. Each read re-parses _mode through the Common helper, so a code
            // stored by deserialization is seen on the next read, and that helper decides what an
            // unset or unrecognised code yields.
            get { return Common.ParseStringToMotoECommerceMode(_mode); }
            set
            {
                _mode = Common.ParseMotoECommerceModeToString(value);
            }
        }
        /// <summary>
        /// Wire form of Mode at Order = 1. It exposes the stored code itself rather than the enum,
        /// so the serializer never calls the Common conversions; an empty code becomes null and,
        /// with EmitDefaultValue false, is left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string mode
        {
            get
            {
                if (string.IsNullOrEmpty(_mode))
                {
                    return null;
                }
                else
                {
                    return _mode;
                }
            }
            set { _mode = value; }
        }
        private string _transactionType;
        public MotoECommerceTransactionType TransactionType
        {
            get { return Common.ParseStringToMotoECommerceTransactionType(_transactionType); }
            set
            {
                _transactionType = Common.ParseMotoECommerceTransactionTypeToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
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
            set { _transactionType = value; }
        }
        private string _secureType;
        public MotoECommerceSecureType SecureType
        {
            get { return Common.ParseStringToMotoECommerceSecureType(_secureType); }
            set
            {
                _secureType = Common.ParseMotoECommerceSecureTypeToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string secureType
        {
            get
            {
                if (string.IsNullOrEmpty(_secureType))
                {
                    return null;
                }
                else
                {
                    return _secureType;
                }
            }
            set { _secureType = value; }
        }
        private string _orderNumber;
        public string OrderNumber
        {
            get { return _orderNumber; }
            set
            {
                _orderNumber = value;
            }
        }
        /// <summary>
        /// OrderNumber has no conversion, and the string set on the public property is the one
        /// serialized, except that "" is sent as null. For example, OrderNumber = "" yields no
        /// orderNumber member, while OrderNumber = "A1" yields "A1".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string orderNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_orderNumber))
                {
                    return null;
                }
                else
                {
                    return _orderNumber;
                }
            }
            set { _orderNumber = value; }
        }
        /// <summary>
        /// Installments and CurrentInstallment are kept as strings; nothing here parses them or
        /// checks that the current installment lies within the total.
        /// </summary>
        private string _installments;
        public string Installments
        {
            get { return _installments; }
            set
            {
                _installments = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string installments
        {
            get
            {
                if (string.IsNullOrEmpty(_installments))
                {
                    return null;
                }
                else
                {
                    return _installments;
                }
            }
            // Deserialization stores the incoming text unchanged. A member absent from the input
            // leaves the field null, so Installments then returns null rather than "".
            set { _installments = value; }
        }
        private string _currentInstallment;
        public string CurrentInstallment
        {
            get { return _currentInstallment; }
            set
            {
                _currentInstallment = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string currentInstallment
        {
            get
            {
                if (string.IsNullOrEmpty(_currentInstallment))
                {
                    return null;
                }
                else
                {
                    return _currentInstallment;
                }
            }
            set { _currentInstallment = value; }
        }
    }
}
