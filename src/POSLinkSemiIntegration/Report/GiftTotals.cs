/*
 * Holds gift card report totals as a count and an amount for each of 11 kinds of gift activity,
 * and exposes each value in two ways. Each value lives in one private field. A public PascalCase
 * property reads and writes that field unchanged for callers, including COM clients. An internal
 * camelCase twin marked as a data member is what DataContractJsonSerializer reads and writes. That
 * twin turns empty text into null, and EmitDefaultValue = false then drops the key, so empty
 * totals never appear in the JSON, and Order 1 to 22 fixes the key sequence.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using POSLinkCommon;
using POSLinkAdmin;
using POSLinkSemiIntegration.Util;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// DataContract means only members marked DataMember take part in JSON, so the serializer
    /// ignores the public properties and the internal ones carry the data. ComVisible, Guid and
    /// AutoDual expose the public members to COM under a fixed class identifier, and internal
    /// members are not part of that interface.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("8046BE3F-6FE5-4DA8-8E37-7B467C9A73A9"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GiftTotals
    {
        /// <summary>
        /// Every field is a string, counts included, so nothing here parses numbers or checks
        /// ranges. Text such as "12" is stored and returned exactly as given, and a field never set
        /// stays null.
        /// </summary>
        private string _saleCount;
        private string _saleAmount;
        private string _authorizationCount;
        private string _authorizationAmount;
        private string _postAuthorizationCount;
        private string _postAuthorizationAmount;
        private string _activateCount;
        private string _activateAmount;
        private string _issueCount;
        private string _issueAmount;
        private string _addCount;
        private string _addAmount;
        private string _returnCount;
        private string _returnAmount;
        private string _forcedCount;
        private string _forcedAmount;
        private string _cashoutCount;
        private string _cashoutAmount;
        private string _deactivateCount;
        private string _deactivateAmount;
        private string _adjustCount;
        private string _adjustAmount;

        /// <summary>
        /// Returns the field untouched, so an empty string set here reads back as empty even though
        /// the JSON view treats it as missing.
        /// </summary>
        public string SaleCount
        {
            get
            {
                return _saleCount;
            }
            set
            {
                _saleCount = value;
            }
        }

        /// <summary>
        /// The JSON key is "saleCount" because DataMember takes the member name when no Name is
        /// given. For example, SaleCount = "" makes this getter yield null and the key is left out;
        /// SaleCount = "3" emits "saleCount":"3" as the first key, since Order is 1.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string saleCount
        {
            get
            {
                if (string.IsNullOrEmpty(_saleCount))
                {
                    return null;
                }
                else
                {
                    return _saleCount;
                }
            }
            // Deserialization writes through this setter. A key absent from the input never calls
            // it, so the field keeps null and SaleCount reads null.
            set
            {
                _saleCount = value;
            }
        }

        public string SaleAmount
        {
            get
            {
                return _saleAmount;
            }
            set
            {
                _saleAmount = value;
            }
        }

        /// <summary>
        /// Key "saleAmount" at position 2. Pairing Order values puts each count directly before its
        /// amount in the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string saleAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_saleAmount))
                {
                    return null;
                }
                else
                {
                    return _saleAmount;
                }
            }
            set
            {
                _saleAmount = value;
            }
        }

        public string AuthorizationCount
        {
            get
            {
                return _authorizationCount;
            }
            set
            {
                _authorizationCount = value;
            }
        }

        /// <summary>
        /// Position 3 starts the authorization pair. If AuthorizationCount is "", that key is
        /// dropped from the JSON while the public property still returns "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string authorizationCount
        {
            get
            {
                if (string.IsNullOrEmpty(_authorizationCount))
                {
                    return null;
                }
                else
                {
                    return _authorizationCount;
                }
            }
            set
            {
                _authorizationCount = value;
            }
        }

        public string AuthorizationAmount
        {
            get
            {
                return _authorizationAmount;
            }
            set
            {
                _authorizationAmount = value;
            }
        }

        /// <summary>
        /// Position 4. A null field and an empty one serialize the same way, both omitted, so a
        /// reader of the JSON cannot tell them apart.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string authorizationAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_authorizationAmount))
                {
                    return null;
                }
                else
                {
                    return _authorizationAmount;
                }
            }
            set
            {
                _authorizationAmount = value;
            }
        }

        public string PostAuthorizationCount
        {
            get
            {
                return _postAuthorizationCount;
            }
            set
            {
                _postAuthorizationCount = value;
            }
        }

        /// <summary>
        /// Position 5. No explicit Name pins the key, so renaming this member changes the JSON key
        /// "postAuthorizationCount" as well.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string postAuthorizationCount
        {
            get
            {
                if (string.IsNullOrEmpty(_postAuthorizationCount))
                {
                    return null;
                }
                else
                {
                    return _postAuthorizationCount;
                }
            }
            set
            {
                _postAuthorizationCount = value;
            }
        }

        public string PostAuthorizationAmount
        {
            get
            {
                return _postAuthorizationAmount;
            }
            set
            {
                _postAuthorizationAmount = value;
            }
        }

        /// <summary>
        /// Position 6 closes the post-authorization pair. IsNullOrEmpty does not treat whitespace
        /// as empty, so a value of " " is emitted as is.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string postAuthorizationAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_postAuthorizationAmount))
                {
                    return null;
                }
                else
                {
                    return _postAuthorizationAmount;
                }
            }
            set
            {
                _postAuthorizationAmount = value;
            }
        }

        public string ActivateCount
        {
            get
            {
                return _activateCount;
            }
            set
            {
                _activateCount = value;
            }
        }

        /// <summary>
        /// Position 7 for activations. Members that share an Order number are sorted by name among
        /// themselves, so a new member should get a number of its own to land where intended.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string activateCount
        {
            get
            {
                if (string.IsNullOrEmpty(_activateCount))
                {
                    return null;
                }
                else
                {
                    return _activateCount;
                }
            }
            set
            {
                _activateCount = value;
            }
        }

        public string ActivateAmount
        {
            get
            {
                return _activateAmount;
            }
            set
            {
                _activateAmount = value;
            }
        }

        /// <summary>
        /// Position 8. This getter only filters out empty text; it never trims, rounds or formats
        /// the amount.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string activateAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_activateAmount))
                {
                    return null;
                }
                else
                {
                    return _activateAmount;
                }
            }
            set
            {
                _activateAmount = value;
            }
        }

        public string IssueCount
        {
            get
            {
                return _issueCount;
            }
            set
            {
                _issueCount = value;
            }
        }

        /// <summary>
        /// Position 9 for issues. On reading, an explicit "" in the input is stored as received, so
        /// IssueCount returns "" rather than null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string issueCount
        {
            get
            {
                if (string.IsNullOrEmpty(_issueCount))
                {
                    return null;
                }
                else
                {
                    return _issueCount;
                }
            }
            set
            {
                _issueCount = value;
            }
        }

        public string IssueAmount
        {
            get
            {
                return _issueAmount;
            }
            set
            {
                _issueAmount = value;
            }
        }

        /// <summary>
        /// Position 10. For example, IssueCount = "1" with IssueAmount = null produces
        /// "issueCount":"1" and no issueAmount key at all.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string issueAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_issueAmount))
                {
                    return null;
                }
                else
                {
                    return _issueAmount;
                }
            }
            set
            {
                _issueAmount = value;
            }
        }

        public string AddCount
        {
            get
            {
                return _addCount;
            }
            set
            {
                _addCount = value;
            }
        }

        /// <summary>
        /// Position 11 for the add pair. AddCount and this member share _addCount, so a write
        /// through either one is seen by both.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string addCount
        {
            get
            {
                if (string.IsNullOrEmpty(_addCount))
                {
                    return null;
                }
                else
                {
                    return _addCount;
                }
            }
            set
            {
                _addCount = value;
            }
        }

        public string AddAmount
        {
            get
            {
                return _addAmount;
            }
            set
            {
                _addAmount = value;
            }
        }

        /// <summary>
        /// Position 12. An explicit JSON null for this key arrives here as null and leaves
        /// AddAmount null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string addAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_addAmount))
                {
                    return null;
                }
                else
                {
                    return _addAmount;
                }
            }
            set
            {
                _addAmount = value;
            }
        }

        public string ReturnCount
        {
            get
            {
                return _returnCount;
            }
            set
            {
                _returnCount = value;
            }
        }

        /// <summary>
        /// Position 13 for returns. Output order follows the Order numbers, not where the member
        /// sits in the file.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string returnCount
        {
            get
            {
                if (string.IsNullOrEmpty(_returnCount))
                {
                    return null;
                }
                else
                {
                    return _returnCount;
                }
            }
            set
            {
                _returnCount = value;
            }
        }

        public string ReturnAmount
        {
            get
            {
                return _returnAmount;
            }
            set
            {
                _returnAmount = value;
            }
        }

        /// <summary>
        /// Position 14. Like every amount here, the text is passed through without any check that
        /// it is numeric.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string returnAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_returnAmount))
                {
                    return null;
                }
                else
                {
                    return _returnAmount;
                }
            }
            set
            {
                _returnAmount = value;
            }
        }

        public string ForcedCount
        {
            get
            {
                return _forcedCount;
            }
            set
            {
                _forcedCount = value;
            }
        }

        /// <summary>
        /// Position 15 for forced entries. The empty-to-null step happens only when reading this
        /// member, so the stored field can still hold "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string forcedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_forcedCount))
                {
                    return null;
                }
                else
                {
                    return _forcedCount;
                }
            }
            set
            {
                _forcedCount = value;
            }
        }

        public string ForcedAmount
        {
            get
            {
                return _forcedAmount;
            }
            set
            {
                _forcedAmount = value;
            }
        }

        /// <summary>
        /// Position 16. Setting ForcedAmount to "" and then serializing leaves out the forcedAmount
        /// key, while ForcedCount may still be emitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string forcedAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_forcedAmount))
                {
                    return null;
                }
                else
                {
                    return _forcedAmount;
                }
            }
            set
            {
                _forcedAmount = value;
            }
        }

        public string CashoutCount
        {
            get
            {
                return _cashoutCount;
            }
            set
            {
                _cashoutCount = value;
            }
        }

        /// <summary>
        /// Position 17 for cash-outs. JSON input with the key spelled differently, for example
        /// "CashoutCount", does not match this member and is not stored.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string cashoutCount
        {
            get
            {
                if (string.IsNullOrEmpty(_cashoutCount))
                {
                    return null;
                }
                else
                {
                    return _cashoutCount;
                }
            }
            set
            {
                _cashoutCount = value;
            }
        }

        public string CashoutAmount
        {
            get
            {
                return _cashoutAmount;
            }
            set
            {
                _cashoutAmount = value;
            }
        }

        /// <summary>
        /// Position 18. This count and amount are independent fields, and nothing requires one to
        /// be set when the other is.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string cashoutAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_cashoutAmount))
                {
                    return null;
                }
                else
                {
                    return _cashoutAmount;
                }
            }
            set
            {
                _cashoutAmount = value;
            }
        }

        public string DeactivateCount
        {
            get
            {
                return _deactivateCount;
            }
            set
            {
                _deactivateCount = value;
            }
        }

        /// <summary>
        /// Position 19 for deactivations. It follows the same null-or-empty rule, so a cleared
        /// value disappears from the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string deactivateCount
        {
            get
            {
                if (string.IsNullOrEmpty(_deactivateCount))
                {
                    return null;
                }
                else
                {
                    return _deactivateCount;
                }
            }
            set
            {
                _deactivateCount = value;
            }
        }

        public string DeactivateAmount
        {
            get
            {
                return _deactivateAmount;
            }
            set
            {
                _deactivateAmount = value;
            }
        }

        /// <summary>
        /// Position 20. A value set through DeactivateAmount is serialized under the lowercase key
        /// "deactivateAmount".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string deactivateAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_deactivateAmount))
                {
                    return null;
                }
                else
                {
                    return _deactivateAmount;
                }
            }
            set
            {
                _deactivateAmount = value;
            }
        }

        public string AdjustCount
        {
            get
            {
                return _adjustCount;
            }
            set
            {
                _adjustCount = value;
            }
        }

        /// <summary>
        /// Position 21 for adjustments. An absent key on input leaves _adjustCount null, and
        /// AdjustCount then returns null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string adjustCount
        {
            get
            {
                if (string.IsNullOrEmpty(_adjustCount))
                {
                    return null;
                }
                else
                {
                    return _adjustCount;
                }
            }
            set
            {
                _adjustCount = value;
            }
        }

        public string AdjustAmount
        {
            get
            {
                return _adjustAmount;
            }
            set
            {
                _adjustAmount = value;
            }
        }

        /// <summary>
        /// Position 22 is the last key. A total added after it would take 23 to keep every existing
        /// key in place.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string adjustAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_adjustAmount))
                {
                    return null;
                }
                else
                {
                    return _adjustAmount;
                }
            }
            set
            {
                _adjustAmount = value;
            }
        }
    }
}
