using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// POSLink Semi integration response for credit totals
    /// </summary>

    /// <summary xml:lang="de">
    /// POSLink Semi integration response for credit totals
    /// </summary>
    [DataContract, ComVisible(true), Guid("25798B28-B201-4195-9C18-D186163CFFF3"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class CreditTotals
    {
        /// <summary>
        /// Each total is kept as one backing field shared by a public property for COM clients and
        /// an internal camel-case property that the JSON serializer reads and writes, so both
        /// always see the same value.
        /// </summary>
        private string _saleCount;
        private string _saleAmount;
        private string _forcedCount;
        private string _forcedAmount;

        /// <summary>
        /// Sale count
        /// </summary>
        /// <summary xml:lang="de">
        /// Sale count
        /// </summary>
        public string SaleCount
        {
            // This returns the raw stored value, so a caller can get an empty string here even
            // though the serialized member treats it as null.
            get { return _saleCount; }
            set { _saleCount = value; }
        }

        /// <summary>
        /// Sale count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string saleCount
        {
            get
            {
                // An empty string is returned as null so that EmitDefaultValue = false leaves the
                // member out of the JSON entirely, rather than writing an empty value.
                if (string.IsNullOrEmpty(_saleCount)) return null;
                return _saleCount;
            }
            // The serializer writes the received text here unchanged, so the public SaleCount
            // shows exactly what the terminal sent, including an empty string.
            set { _saleCount = value; }
        }

        /// <summary>
        /// Sale amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Sale amount
        /// </summary>
        public string SaleAmount
        {
            get { return _saleAmount; }
            set { _saleAmount = value; }
        }
        
        /// <summary>
        /// Sale amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string saleAmount
        {
            get
            {
                // Same rule as the count: an empty amount is turned into null so it is left out of
                // the output.
                if (string.IsNullOrEmpty(_saleAmount)) return null;
                return _saleAmount;
            }
            set { _saleAmount = value; }
        }

        /// <summary>
        /// Force count
        /// </summary>
        /// <summary xml:lang="de">
        /// Force count
        /// </summary>
        public string ForcedCount
        {
            get { return _forcedCount; }
            set { _forcedCount = value; }
        }
        
        /// <summary>
        /// Force count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string forcedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_forcedCount)) return null;
                return _forcedCount;
            }
            set { _forcedCount = value; }
        }

        /// <summary>
        /// Force amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Force amount
        /// </summary>
        public string ForcedAmount
        {
            get { return _forcedAmount; }
            set { _forcedAmount = value; }
        }
        
        /// <summary>
        /// Force amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string forcedAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_forcedAmount)) return null;
                return _forcedAmount;
            }
            set { _forcedAmount = value; }
        }
        /// <summary>
        /// The remaining pairs keep the same layout: a public property for COM, an internal
        /// DataMember property for JSON, and an empty-to-null getter on the serialized side.
        /// </summary>
        private string _returnCount;
        private string _returnAmount;

        /// <summary>
        /// Return count
        /// </summary>
        /// <summary xml:lang="de">
        /// Return count
        /// </summary>
        public string ReturnCount
        {
            get { return _returnCount; }
            set { _returnCount = value; }
        }

        /// <summary>
        /// Return count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string returnCount
        {
            get
            {
                if (string.IsNullOrEmpty(_returnCount)) return null;
                return _returnCount;
            }
            set { _returnCount = value; }
        }

        /// <summary>
        /// Return amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Return amount
        /// </summary>
        public string ReturnAmount
        {
            get { return _returnAmount; }
            set { _returnAmount = value; }
        }
        
        /// <summary>
        /// Return amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string returnAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_returnAmount)) return null;
                return _returnAmount;
            }
            set { _returnAmount = value; }
        }
        /// <summary>
        /// Authorization totals are numbered 7 and 8 and come after the return pair in the member
        /// order.
        /// </summary>
        private string _authorizationCount;
        private string _authorizationAmount;

        /// <summary>
        /// Authorization count
        /// </summary>
        /// <summary xml:lang="de">
        /// Authorization count
        /// </summary>
        public string AuthorizationCount
        {
            get { return _authorizationCount; }
            set { _authorizationCount = value; }
        }

        /// <summary>
        /// Authorization count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string authorizationCount
        {
            get
            {
                if (string.IsNullOrEmpty(_authorizationCount)) return null;
                return _authorizationCount;
            }
            set { _authorizationCount = value; }
        }

        /// <summary>
        /// Authorization amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Authorization amount
        /// </summary>
        public string AuthorizationAmount
        {
            get { return _authorizationAmount; }
            set { _authorizationAmount = value; }
        }
        
        /// <summary>
        /// Authorization amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string authorizationAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_authorizationAmount)) return null;
                return _authorizationAmount;
            }
            set { _authorizationAmount = value; }
        }
        /// <summary>
        /// Post-authorization totals follow at 9 and 10.
        /// </summary>
        private string _postAuthorizationCount;
        private string _postAuthorizationAmount;

        /// <summary>
        /// Post authorization count
        /// </summary>
        /// <summary xml:lang="de">
        /// Post authorization count
        /// </summary>
        public string PostAuthorizationCount
        {
            get { return _postAuthorizationCount; }
            set { _postAuthorizationCount = value; }
        }

        /// <summary>
        /// Post authorization count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string postAuthorizationCount
        {
            get
            {
                if (string.IsNullOrEmpty(_postAuthorizationCount)) return null;
                return _postAuthorizationCount;
            }
            set { _postAuthorizationCount = value; }
        }

        /// <summary>
        /// Post authorization amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Post authorization amount
        /// </summary>
        public string PostAuthorizationAmount
        {
            get { return _postAuthorizationAmount; }
            set { _postAuthorizationAmount = value; }
        }
        
        /// <summary>
        /// Post authorization amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string postAuthorizationAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_postAuthorizationAmount)) return null;
                return _postAuthorizationAmount;
            }
            set { _postAuthorizationAmount = value; }
        }
        /// <summary>
        /// Withdrawal totals are numbered 11 and 12.
        /// </summary>
        private string _withdrawalCount;
        private string _withdrawalAmount;

        /// <summary>
        /// Withdrawal count
        /// </summary>
        /// <summary xml:lang="de">
        /// Withdrawal count
        /// </summary>
        public string WithdrawalCount
        {
            get { return _withdrawalCount; }
            set { _withdrawalCount = value; }
        }

        /// <summary>
        /// Withdrawal count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string withdrawalCount
        {
            get
            {
                if (string.IsNullOrEmpty(_withdrawalCount)) return null;
                return _withdrawalCount;
            }
            set { _withdrawalCount = value; }
        }

        /// <summary>
        /// Withdrawal amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Withdrawal amount
        /// </summary>
        public string WithdrawalAmount
        {
            get { return _withdrawalAmount; }
            set { _withdrawalAmount = value; }
        }
        
        /// <summary>
        /// Withdrawal amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string withdrawalAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_withdrawalAmount)) return null;
                return _withdrawalAmount;
            }
            set { _withdrawalAmount = value; }
        }
        /// <summary>
        /// The void pairs are numbered 13 through 18 and sit between withdrawal and deposit.
        /// </summary>
        private string _voidCount;
        private string _voidAmount;

        /// <summary>
        /// Void count
        /// </summary>
        /// <summary xml:lang="de">
        /// Void count
        /// </summary>
        public string VoidCount
        {
            get { return _voidCount; }
            set { _voidCount = value; }
        }

        /// <summary>
        /// Void count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string voidCount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidCount)) return null;
                return _voidCount;
            }
            set { _voidCount = value; }
        }

        /// <summary>
        /// Void amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Void amount
        /// </summary>
        public string VoidAmount
        {
            get { return _voidAmount; }
            set { _voidAmount = value; }
        }
        
        /// <summary>
        /// Void amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string voidAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidAmount)) return null;
                return _voidAmount;
            }
            set { _voidAmount = value; }
        }
        private string _voidSaleCount;
        private string _voidSaleAmount;

        /// <summary>
        /// Void sale count
        /// </summary>
        /// <summary xml:lang="de">
        /// Void sale count
        /// </summary>
        public string VoidSaleCount
        {
            get { return _voidSaleCount; }
            set { _voidSaleCount = value; }
        }

        /// <summary>
        /// Void sale count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string voidSaleCount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidSaleCount)) return null;
                return _voidSaleCount;
            }
            set { _voidSaleCount = value; }
        }

        /// <summary>
        /// Void sale amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Void sale amount
        /// </summary>
        public string VoidSaleAmount
        {
            get { return _voidSaleAmount; }
            set { _voidSaleAmount = value; }
        }
        
        /// <summary>
        /// Void sale amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string voidSaleAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidSaleAmount)) return null;
                return _voidSaleAmount;
            }
            set { _voidSaleAmount = value; }
        }
        private string _voidAuthCount;
        private string _voidAuthAmount;

        /// <summary>
        /// Void auth count
        /// </summary>
        /// <summary xml:lang="de">
        /// Void auth count
        /// </summary>
        public string VoidAuthCount
        {
            get { return _voidAuthCount; }
            set { _voidAuthCount = value; }
        }

        /// <summary>
        /// Void auth count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string voidAuthCount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidAuthCount)) return null;
                return _voidAuthCount;
            }
            set { _voidAuthCount = value; }
        }

        /// <summary>
        /// Void auth amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Void auth amount
        /// </summary>
        public string VoidAuthAmount
        {
            get { return _voidAuthAmount; }
            set { _voidAuthAmount = value; }
        }
        
        /// <summary>
        /// Void auth amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string voidAuthAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidAuthAmount)) return null;
                return _voidAuthAmount;
            }
            set { _voidAuthAmount = value; }
        }
        /// <summary>
        /// Deposit and payment totals take 19 through 22.
        /// </summary>
        private string _depositCount;
        private string _depositAmount;

        /// <summary>
        /// Deposit count
        /// </summary>
        /// <summary xml:lang="de">
        /// Deposit count
        /// </summary>
        public string DepositCount
        {
            get { return _depositCount; }
            set { _depositCount = value; }
        }

        /// <summary>
        /// Deposit count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string depositCount
        {
            get
            {
                if (string.IsNullOrEmpty(_depositCount)) return null;
                return _depositCount;
            }
            set { _depositCount = value; }
        }

        /// <summary>
        /// Deposit amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Deposit amount
        /// </summary>
        public string DepositAmount
        {
            get { return _depositAmount; }
            set { _depositAmount = value; }
        }
        
        /// <summary>
        /// Deposit amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string depositAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_depositAmount)) return null;
                return _depositAmount;
            }
            set { _depositAmount = value; }
        }
        private string _paymentCount;
        private string _paymentAmount;

        /// <summary>
        /// Payment count
        /// </summary>
        /// <summary xml:lang="de">
        /// Payment count
        /// </summary>
        public string PaymentCount
        {
            get { return _paymentCount; }
            set { _paymentCount = value; }
        }

        /// <summary>
        /// Payment count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string paymentCount
        {
            get
            {
                if (string.IsNullOrEmpty(_paymentCount)) return null;
                return _paymentCount;
            }
            set { _paymentCount = value; }
        }

        /// <summary>
        /// Payment amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Payment amount
        /// </summary>
        public string PaymentAmount
        {
            get { return _paymentAmount; }
            set { _paymentAmount = value; }
        }
        
        /// <summary>
        /// Payment amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string paymentAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_paymentAmount)) return null;
                return _paymentAmount;
            }
            set { _paymentAmount = value; }
        }
        /// <summary>
        /// Void payment totals take 23 and 24.
        /// </summary>
        private string _voidPaymentCount;
        private string _voidPaymentAmount;

        /// <summary>
        /// Void payment count
        /// </summary>
        /// <summary xml:lang="de">
        /// Void payment count
        /// </summary>
        public string VoidPaymentCount
        {
            get { return _voidPaymentCount; }
            set { _voidPaymentCount = value; }
        }

        /// <summary>
        /// Void payment count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal string voidPaymentCount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidPaymentCount)) return null;
                return _voidPaymentCount;
            }
            set { _voidPaymentCount = value; }
        }

        /// <summary>
        /// Void payment amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Void payment amount
        /// </summary>
        public string VoidPaymentAmount
        {
            get { return _voidPaymentAmount; }
            set { _voidPaymentAmount = value; }
        }
        
        /// <summary>
        /// Void payment amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal string voidPaymentAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_voidPaymentAmount)) return null;
                return _voidPaymentAmount;
            }
            set { _voidPaymentAmount = value; }
        }
        /// <summary>
        /// The forced preauthorization pair is last at 25 and 26; a new member would need an Order
        /// above 26 to stay at the end.
        /// </summary>
        private string _forcedPreAuthorizationCount;
        private string _forcedPreAuthorizationAmount;

        /// <summary>
        /// Forced preauth count
        /// </summary>
        /// <summary xml:lang="de">
        /// Forced preauth count
        /// </summary>
        public string ForcedPreAuthorizationCount
        {
            get { return _forcedPreAuthorizationCount; }
            set { _forcedPreAuthorizationCount = value; }
        }

        /// <summary>
        /// Forced preauth count
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal string forcedPreAuthorizationCount
        {
            get
            {
                if (string.IsNullOrEmpty(_forcedPreAuthorizationCount)) return null;
                return _forcedPreAuthorizationCount;
            }
            set { _forcedPreAuthorizationCount = value; }
        }

        /// <summary>
        /// Forced preauth amount
        /// </summary>
        /// <summary xml:lang="de">
        /// Forced preauth amount
        /// </summary>
        public string ForcedPreAuthorizationAmount
        {
            get { return _forcedPreAuthorizationAmount; }
            set { _forcedPreAuthorizationAmount = value; }
        }
        
        /// <summary>
        /// Forced preauth amount
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 26)]
        internal string forcedPreAuthorizationAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_forcedPreAuthorizationAmount)) return null;
                return _forcedPreAuthorizationAmount;
            }
            set { _forcedPreAuthorizationAmount = value; }
        }

    }
}
