/*
 * Describes one line item as a set of string fields plus an optional array of TaxDetail objects,
 * all serialized through a data contract. Each field has a public property and an internal
 * DataMember property over the same private field: the public side returns values untouched, and
 * the internal side is what the serializer sees. For string fields the internal getter reports an
 * empty string as null, which, with EmitDefaultValue false, leaves the member out; the tax array
 * is passed through without that mapping. Values such as ItemQuantity, ItemUnitPrice and
 * LineItemTotal are held as strings, and nothing here relates one to another.
 */
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// COM-visible under a fixed Guid with an AutoDual class interface built from the public
    /// properties. The internal members stay hidden from COM but are used by the serializer.
    /// </summary>
    [DataContract]
    [Guid("AB1F21B1-39AA-4258-9CE4-81DECD08EC52")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LineItemDetail
    {
        /// <summary>
        /// Stored as text, and nothing here checks it for uniqueness or order across items in an
        /// array.
        /// </summary>
        private string _itemSequenceNumber;
        public string ItemSequenceNumber
        {
            get { return _itemSequenceNumber; }
            set { _itemSequenceNumber = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string itemSequenceNumber
        {
            get
            {
                // Example: ItemSequenceNumber = "" leaves the public property returning "", but
                // this getter returns null, so itemSequenceNumber is not written at all.
                if (string.IsNullOrEmpty(this._itemSequenceNumber))
                {
                    return null;
                }
                return this._itemSequenceNumber;
            }
            set
            {
                this._itemSequenceNumber = value;
            }
        }

        private string _productCode;
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Order 2 follows itemSequenceNumber. Omitted members leave gaps but do not reorder the
        /// rest.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string productCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._productCode))
                {
                    return null;
                }
                return this._productCode;
            }
            set
            {
                this._productCode = value;
            }
        }

        private string _itemCommodityCode;
        public string ItemCommodityCode
        {
            get { return _itemCommodityCode; }
            set { _itemCommodityCode = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string itemCommodityCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemCommodityCode))
                {
                    return null;
                }
                return this._itemCommodityCode;
            }
            set
            {
                this._itemCommodityCode = value;
            }
        }

        private string _itemDescription;
        public string ItemDescription
        {
            get { return _itemDescription; }
            set { _itemDescription = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string itemDescription
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemDescription))
                {
                    return null;
                }
                return this._itemDescription;
            }
            set
            {
                this._itemDescription = value;
            }
        }

        /// <summary>
        /// Quantity is a string, so "0" is not empty and is serialized, while "" is omitted.
        /// </summary>
        private string _itemQuantity;
        public string ItemQuantity
        {
            get { return _itemQuantity; }
            set { _itemQuantity = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string itemQuantity
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemQuantity))
                {
                    return null;
                }
                return this._itemQuantity;
            }
            set
            {
                this._itemQuantity = value;
            }
        }

        private string _itemMeasurementUnit;
        public string ItemMeasurementUnit
        {
            get { return _itemMeasurementUnit; }
            set { _itemMeasurementUnit = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string itemMeasurementUnit
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemMeasurementUnit))
                {
                    return null;
                }
                return this._itemMeasurementUnit;
            }
            set
            {
                this._itemMeasurementUnit = value;
            }
        }

        /// <summary>
        /// Kept as text with no numeric parsing, so any decimal format the caller chooses is
        /// written unchanged.
        /// </summary>
        private string _itemUnitPrice;
        public string ItemUnitPrice
        {
            get { return _itemUnitPrice; }
            set { _itemUnitPrice = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string itemUnitPrice
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemUnitPrice))
                {
                    return null;
                }
                return this._itemUnitPrice;
            }
            set
            {
                this._itemUnitPrice = value;
            }
        }

        private string _itemDiscountAmount;
        public string ItemDiscountAmount
        {
            get { return _itemDiscountAmount; }
            set { _itemDiscountAmount = value; }
        }

        /// <summary>
        /// Discount amount and discount rate are separate members. Both may be set, and nothing
        /// here reconciles one with the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string itemDiscountAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemDiscountAmount))
                {
                    return null;
                }
                return this._itemDiscountAmount;
            }
            set
            {
                this._itemDiscountAmount = value;
            }
        }

        private string _itemDiscountRate;
        public string ItemDiscountRate
        {
            get { return _itemDiscountRate; }
            set { _itemDiscountRate = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string itemDiscountRate
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemDiscountRate))
                {
                    return null;
                }
                return this._itemDiscountRate;
            }
            set
            {
                this._itemDiscountRate = value;
            }
        }

        /// <summary>
        /// Stores the very array instance the caller passes. Later changes to that array's elements
        /// show up when the object is serialized.
        /// </summary>
        private TaxDetail[] _taxDetails;
        public TaxDetail[] TaxDetails
        {
            get { return _taxDetails; }
            set { _taxDetails = value; }
        }

        /// <summary>
        /// Unlike the string members, this getter has no empty check. A null array is omitted, but
        /// a zero-length array is not the default value and is written as an empty taxDetails
        /// member.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal TaxDetail[] taxDetails
        {
            get { return this._taxDetails; }
            set { this._taxDetails = value; }
        }

        private string _lineItemTotal;
        public string LineItemTotal
        {
            get { return _lineItemTotal; }
            set { _lineItemTotal = value; }
        }

        /// <summary>
        /// Order 11 makes the total the last member, after taxDetails. It is kept as given and not
        /// computed from the other values.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string lineItemTotal
        {
            get
            {
                if (string.IsNullOrEmpty(this._lineItemTotal))
                {
                    return null;
                }
                return this._lineItemTotal;
            }
            set
            {
                this._lineItemTotal = value;
            }
        }
    }
}
