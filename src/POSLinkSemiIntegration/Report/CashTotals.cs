/*
 * Holds cash sale and return figures, a count and an amount for each, in the same dual-property
 * form as the card totals. Public properties give the raw text, and internal DataMember properties
 * give null for empty text, so the data-contract serializer leaves unset figures out.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// Its own Guid gives it a COM identity separate from the card total classes.
    /// </summary>
    [ComVisible(true)]
    [Guid("B33D03CC-7F2A-4410-A90E-82633C730FBD")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract]
    public class CashTotals
    {
        /// <summary>
        /// Counts and amounts are both strings here too. Orders 1 to 4 write sale count, sale
        /// amount, return count and return amount in that sequence.
        /// </summary>
        private string _saleCount;
        private string _saleAmount;
        private string _returnCount;
        private string _returnAmount;

        public string SaleCount
        {
            get { return _saleCount; }
            set { _saleCount = value; }
        }

        [DataMember(Order = 1, EmitDefaultValue = false)]
        internal string saleCount
        {
            get {
                if (string.IsNullOrEmpty(_saleCount)) {
                    return null;
                }
                return _saleCount;
            }
            set { _saleCount = value; }
        }

        public string SaleAmount
        {
            get { return _saleAmount; }
            set { _saleAmount = value; }
        }

        [DataMember(Order = 2, EmitDefaultValue = false)]
        internal string saleAmount
        {
            get {
                if (string.IsNullOrEmpty(_saleAmount)) {
                    return null;
                }
                return _saleAmount;
            }
            set { _saleAmount = value; }
        }

        public string ReturnCount
        {
            get { return _returnCount; }
            set { _returnCount = value; }
        }

        [DataMember(Order = 3, EmitDefaultValue = false)]
        internal string returnCount
        {
            get {
                if (string.IsNullOrEmpty(_returnCount)) {
                    return null;
                }
                return _returnCount;
            }
            set { _returnCount = value; }
        }

        public string ReturnAmount
        {
            get { return _returnAmount; }
            set { _returnAmount = value; }
        }

        [DataMember(Order = 4, EmitDefaultValue = false)]
        internal string returnAmount
        {
            // A return amount of "" is dropped while "0.00" is written, so an empty value and a
            // zero value differ in the output.
            get {
                if (string.IsNullOrEmpty(_returnAmount)) {
                    return null;
                }
                return _returnAmount;
            }
            set { _returnAmount = value; }
        }
    }
}
