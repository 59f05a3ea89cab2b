/*
 * Holds six fields (transaction date, time, pan, expiry date, transaction type and amount) for
 * data contract serialization. The class and each public property are marked Obsolete, so code
 * that uses them gets compiler warnings. The internal DataMember properties carry no Obsolete
 * attribute and behave as in the other request types: they share the private fields, map empty
 * strings to null, and let EmitDefaultValue false omit those members. TransactionType uses the
 * enum from POSLinkAdmin.Const and converts it through Common on each access.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Obsolete with no message or error flag produces warnings only, so code using this class
    /// still compiles. Serialization is unaffected.
    /// </summary>
    [DataContract]
    [Guid("89668E1F-2ECE-4E8B-8418-D6D63B5CEE40")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Obsolete]
    public class Original
    {
        /// <summary>
        /// Stored as text. Date and time are kept in separate members, and nothing combines or
        /// validates them.
        /// </summary>
        private string _transactionDate;
        [Obsolete]
        public string TransactionDate
        {
            get { return _transactionDate; }
            set { _transactionDate = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionDate
        {
            get
            {
                if (string.IsNullOrEmpty(this._transactionDate))
                {
                    return null;
                }
                return this._transactionDate;
            }
            set
            {
                this._transactionDate = value;
            }
        }

        /// <summary>
        /// _pan is written exactly as given, with no masking or formatting in this class.
        /// </summary>
        private string _pan;
        [Obsolete]
        public string Pan
        {
            get { return _pan; }
            set { _pan = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string pan
        {
            get
            {
                if (string.IsNullOrEmpty(this._pan))
                {
                    return null;
                }
                return this._pan;
            }
            set
            {
                this._pan = value;
            }
        }

        private string _expiryDate;
        [Obsolete]
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        /// <summary>
        /// Order 3. An empty expiry date is reported as null here and so omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string expiryDate
        {
            get
            {
                if (string.IsNullOrEmpty(this._expiryDate))
                {
                    return null;
                }
                return this._expiryDate;
            }
            set
            {
                this._expiryDate = value;
            }
        }

        private string _transactionTime;
        [Obsolete]
        public string TransactionTime
        {
            get { return _transactionTime; }
            set { _transactionTime = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string transactionTime
        {
            get
            {
                if (string.IsNullOrEmpty(this._transactionTime))
                {
                    return null;
                }
                return this._transactionTime;
            }
            set
            {
                this._transactionTime = value;
            }
        }

        /// <summary>
        /// String form of TransactionType. The public property converts through Common, and the
        /// internal one passes the raw text.
        /// </summary>
        private string _transactionType;
        [Obsolete]
        public TransactionType TransactionType
        {
            // Parsed from the stored string on each read, so a value set directly through
            // transactionType is interpreted here.
            get { return Common.ParseStringToTransactionType(_transactionType); }
            set { _transactionType = Common.ParseTransactionTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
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

        private string _amount;
        [Obsolete]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// Order 6, the last member. An amount of "" is omitted, while "0" is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string amount
        {
            get
            {
                if (string.IsNullOrEmpty(this._amount))
                {
                    return null;
                }
                return this._amount;
            }
            set
            {
                this._amount = value;
            }
        }
    }
}
