/*
 * Describes one eWIC item line as strings: a UPC or PLU group type with its data, price, quantity,
 * an action code, and the original price and quantity. Each value has a public property for
 * callers and COM, and an internal lowercase property that alone carries DataMember and so alone
 * is serialized, in Order 1 through 7. Both views share one private field. The internal getters
 * convert an empty string to null, so with EmitDefaultValue off empty values are dropped from the
 * output.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7475D2BC-96ED-49CD-B021-B150BC4A9FAC")]
    public class EwicDetail
    {
        private string _upcPluInd;
        /// <summary>
        /// The group type is stored as the string that Common produces for the enum, and reads
        /// parse that string back each time, so the enum and the serialized upcPluInd always come
        /// from the same field.
        /// </summary>
        public EwicGroupType UpcPluInd
        {
            get { return Common.ParseStringToEwicGroupType(_upcPluInd); }
            set { _upcPluInd = Common.ParseEwicGroupTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string upcPluInd
        {
            get
            {
                if (string.IsNullOrEmpty(_upcPluInd))
                    return null;

                return _upcPluInd;
            }
            // Deserialized input lands here directly as a string; it is not checked against the
            // enum until UpcPluInd is read.
            set { _upcPluInd = value; }
        }

        private string _upcPluData;
        public string UpcPluData
        {
            get { return _upcPluData; }
            set { _upcPluData = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string upcPluData
        {
            get
            {
                if (string.IsNullOrEmpty(_upcPluData))
                    return null;

                return _upcPluData;
            }
            set { _upcPluData = value; }
        }

        private string _upcPrice;
        public string UpcPrice
        {
            get { return _upcPrice; }
            set { _upcPrice = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string upcPrice
        {
            get
            {
                // An empty price is treated as absent: the getter returns null and the member is
                // not emitted.
                if (string.IsNullOrEmpty(_upcPrice))
                    return null;

                return _upcPrice;
            }
            set { _upcPrice = value; }
        }

        private string _upcQty;
        public string UpcQty
        {
            get { return _upcQty; }
            set { _upcQty = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string upcQty
        {
            get
            {
                if (string.IsNullOrEmpty(_upcQty))
                    return null;

                return _upcQty;
            }
            set { _upcQty = value; }
        }

        private string _actionCode;
        public string ActionCode
        {
            get { return _actionCode; }
            set { _actionCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string actionCode
        {
            get
            {
                if (string.IsNullOrEmpty(_actionCode))
                    return null;

                return _actionCode;
            }
            set { _actionCode = value; }
        }

        /// <summary>
        /// OriginalPrice and OriginalQty have their own fields, separate from UpcPrice and UpcQty,
        /// so setting one pair does not change the other.
        /// </summary>
        private string _originalPrice;
        public string OriginalPrice
        {
            get { return _originalPrice; }
            set { _originalPrice = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string originalPrice
        {
            get
            {
                if (string.IsNullOrEmpty(_originalPrice))
                    return null;

                return _originalPrice;
            }
            set { _originalPrice = value; }
        }

        private string _originalQty;
        public string OriginalQty
        {
            get { return _originalQty; }
            set { _originalQty = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string originalQty
        {
            get
            {
                if (string.IsNullOrEmpty(_originalQty))
                    return null;

                return _originalQty;
            }
            set { _originalQty = value; }
        }
    }
}
