/*
 * Holds the request fields for a mode, transaction type, secure type, order number and installment
 * counts, ready for data contract serialization. Mode, TransactionType and SecureType are
 * enum-typed in public but stored as strings, with Common converting on each get and set; the
 * other three are plain strings. The internal DataMember properties expose the stored strings, map
 * empty to null so EmitDefaultValue false omits them, and fix the member order from 1 to 6.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// COM-visible under a fixed Guid. COM clients see the enum-typed public properties, while the
    /// serializer sees only the internal string members.
    /// </summary>
    [DataContract]
    [Guid("4AAFD6EA-F6F7-41C7-A241-3DD9DFA7AD1F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MotoECommerceRequest
    {
        /// <summary>
        /// Holds text, not the enum value. MotoECommerceMode is rebuilt from it by Common each time
        /// Mode is read.
        /// </summary>
        private string _mode;
        public MotoECommerceMode Mode
        {
            get { return Common.ParseStringToMotoECommerceMode(_mode); }
            // Assigning Mode replaces the stored text with Common's string for the value. Whether
            // that string is empty, and so omitted, depends on the conversion.
            set { _mode = Common.ParseMotoECommerceModeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string mode
        {
            get
            {
                if (string.IsNullOrEmpty(this._mode))
                {
                    return null;
                }
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        /// <summary>
        /// Same arrangement as _mode: the string is the single source for both TransactionType and
        /// transactionType.
        /// </summary>
        private string _transactionType;
        public MotoECommerceTransactionType TransactionType
        {
            get { return Common.ParseStringToMotoECommerceTransactionType(_transactionType); }
            set { _transactionType = Common.ParseMotoECommerceTransactionTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string transactionType
        {
            get
            {
                if (string.IsNullOrEmpty(this._transactionType))
                {
                    return null;
                }
                return this._transactionType;
            }
            set
            {
                this._transactionType = value;
            }
        }

        private string _secureType;
        public MotoECommerceSecureType SecureType
        {
            get { return Common.ParseStringToMotoECommerceSecureType(_secureType); }
            set { _secureType = Common.ParseMotoECommerceSecureTypeToString(value); }
        }

        /// <summary>
        /// Order 3 follows transactionType. A secureType that is null or empty is left out of the
        /// output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string secureType
        {
            get
            {
                if (string.IsNullOrEmpty(this._secureType))
                {
                    return null;
                }
                return this._secureType;
            }
            set
            {
                this._secureType = value;
            }
        }

        private string _orderNumber;
        public string OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string orderNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._orderNumber))
                {
                    return null;
                }
                return this._orderNumber;
            }
            set
            {
                this._orderNumber = value;
            }
        }

        /// <summary>
        /// Installments and CurrentInstallment are independent strings with no relation enforced
        /// between them. For example, CurrentInstallment "2" with Installments "3" is written
        /// exactly as set.
        /// </summary>
        private string _installments;
        public string Installments
        {
            get { return _installments; }
            set { _installments = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string installments
        {
            get
            {
                if (string.IsNullOrEmpty(this._installments))
                {
                    return null;
                }
                return this._installments;
            }
            set
            {
                this._installments = value;
            }
        }

        private string _currentInstallment;
        public string CurrentInstallment
        {
            get { return _currentInstallment; }
            set { _currentInstallment = value; }
        }

        /// <summary>
        /// Order 6, the last member, with the same empty-to-null rule as the other string members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string currentInstallment
        {
            get
            {
                if (string.IsNullOrEmpty(this._currentInstallment))
                {
                    return null;
                }
                return this._currentInstallment;
            }
            set
            {
                this._currentInstallment = value;
            }
        }
    }
}
