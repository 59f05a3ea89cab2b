using POSLinkCommon;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// POSLink Semi integration response for debit totals
    /// </summary>

    /// <summary xml:lang="de">
    /// POSLink Semi integration response for debit totals
    /// </summary>
    [DataContract, ComVisible(true), Guid("876297F5-161B-41EA-8DF4-0FD2224ED278"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class DebitTotals
    {
        /// <summary>
        /// Debit totals use the same layout as credit totals but have only sale, return,
        /// authorization and post-authorization pairs, numbered 1 through 8.
        /// </summary>
        private string _saleCount;
        private string _saleAmount;

        /// <summary>
        /// Sale count
        /// </summary>
        /// <summary xml:lang="de">
        /// Sale count
        /// </summary>
        public string SaleCount
        {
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
                // An empty string becomes null so that EmitDefaultValue = false drops the member
                // from the JSON.
                if (string.IsNullOrEmpty(_saleCount)) return null;
                return _saleCount;
            }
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
                if (string.IsNullOrEmpty(_saleAmount)) return null;
                return _saleAmount;
            }
            set { _saleAmount = value; }
        }
        /// <summary>
        /// Return totals are numbered 3 and 4 here, not 5 and 6 as in the credit class, because
        /// each class numbers its own members.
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
        [DataMember(EmitDefaultValue = false, Order = 3)]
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
        [DataMember(EmitDefaultValue = false, Order = 4)]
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
        /// Authorization totals are numbered 5 and 6.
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
        [DataMember(EmitDefaultValue = false, Order = 5)]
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
        [DataMember(EmitDefaultValue = false, Order = 6)]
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
        /// Post-authorization totals close the member order at 7 and 8.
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
        [DataMember(EmitDefaultValue = false, Order = 7)]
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
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string postAuthorizationAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_postAuthorizationAmount)) return null;
                return _postAuthorizationAmount;
            }
            set { _postAuthorizationAmount = value; }
        }

    }
}
