/*
 * Builds the GetCardInformation request from a transaction type, an amount section and a
 * card-unique-identifier option, then passes it to Tool.PackFrame. Both enum-valued options are
 * held as strings, converted through Common, and exposed to the serializer through internal
 * DataMember properties that turn empty strings into null. PackJson passes this object only when
 * at least one of the three is set.
 */
using POSLinkAdmin;
using POSLinkAdmin.Util;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Transaction
{
    [DataContract]
    [ComVisible(true)]
    [Guid("49D34CA5-BE7F-4F47-9B3A-1FFE76184DEF")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetCardInformationRequest : Request
    {
        private string _transactionType;
        private AmountRequest _amountInformation;
        private string _enableCardUniqueIdentifier;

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
        /// Set enableCardUniqueIdentifier 
        /// </summary>
        public EnableCardUniqueIdentifier EnableCardUniqueIdentifier
        {
            // Like the transaction type, this enum is stored as Common's string form and parsed
            // again on each read.
            get { return Common.ParseStringToEnableCardUniqueIdentifier(_enableCardUniqueIdentifier); }
            set
            {
                _enableCardUniqueIdentifier = Common.ParseEnableCardUniqueIdentifierToString(value);
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string enableCardUniqueIdentifier
        {
            get
            {
                // Returning null for empty text keeps the member out of the JSON and out of
                // PackJson's check.
                if (string.IsNullOrEmpty(_enableCardUniqueIdentifier))
                    return null;
                else
                    return _enableCardUniqueIdentifier;
            }
            set { _enableCardUniqueIdentifier = value; }
        }

        internal byte[] PackJson()
        {
            Tool tool = new Tool();

            // The request is passed with its data if any one of the three members is non-null
            // after the empty-to-null rule. For example, setting only the amount section is
            // enough.
            if (this.transactionType != null ||
                this.amountInformation != null ||
                this.enableCardUniqueIdentifier != null)
            {
                return tool.PackFrame(this, "GetCardInformation");
            }
            // When no member is set, null is framed instead of an object that would serialize with
            // no members.
            return tool.PackFrame(null, "GetCardInformation");
        }
    }
}
