/*
 * Models a lodging block for serialization. Lodging holds stay fields, arrays of RoomRate and
 * LodgingItem, and several enum-typed fields; LodgingItem holds one item with a type, an amount
 * and a code. Every scalar value is stored in a private string field. The enum-typed public
 * properties (ChargeType, NoShowFlag, SpecialProgramCode and ItemType) convert through Common on
 * each get and set, while the internal DataMember properties read and write that string directly.
 * String members map empty to null so EmitDefaultValue false omits them, whereas the two arrays
 * are passed through as references and nested inside Lodging under roomRates and lodgingItems.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// COM-visible under a fixed Guid. Its public members, including the enum-typed ones, make up
    /// the AutoDual class interface.
    /// </summary>
    [DataContract]
    [Guid("C407A7E6-7D97-4DE2-BED3-89211547DFEC")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Lodging
    {
        /// <summary>
        /// Shared by RoomNumber and roomNumber. Because it is kept as text, leading zeros in a
        /// value such as "0105" survive serialization.
        /// </summary>
        private string _roomNumber;
        public string RoomNumber
        {
            get { return _roomNumber; }
            set { _roomNumber = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string roomNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._roomNumber))
                {
                    return null;
                }
                return this._roomNumber;
            }
            set
            {
                this._roomNumber = value;
            }
        }

        private string _folioNumber;
        public string FolioNumber
        {
            get { return _folioNumber; }
            set { _folioNumber = value; }
        }

        /// <summary>
        /// Order 2 follows roomNumber. Like every string member here, an empty folio number is
        /// omitted rather than written as empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string folioNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._folioNumber))
                {
                    return null;
                }
                return this._folioNumber;
            }
            set
            {
                this._folioNumber = value;
            }
        }

        /// <summary>
        /// Holds the caller's array reference. Nothing checks that it is non-empty or that its
        /// elements are non-null.
        /// </summary>
        private RoomRate[] _roomRates;
        public RoomRate[] RoomRates
        {
            get { return _roomRates; }
            set { _roomRates = value; }
        }

        /// <summary>
        /// No empty-to-null mapping for arrays: null is omitted, but a zero-length array is written
        /// as an empty roomRates member.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal RoomRate[] roomRates
        {
            get { return _roomRates; }
            set { _roomRates = value; }
        }

        /// <summary>
        /// Holds the string form of the charge type. It is written either by the ChargeType setter
        /// through Common or directly through chargeType during deserialization.
        /// </summary>
        private string _chargeType;
        public PrimaryChargeType ChargeType
        {
            // Converted on every read rather than cached, so the result tracks the current string
            // even after chargeType is set directly.
            get { return Common.ParseStringToPrimaryChargeType(_chargeType); }
            set { _chargeType = Common.ParsePrimaryChargeTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string chargeType
        {
            get
            {
                if (string.IsNullOrEmpty(this._chargeType))
                {
                    return null;
                }
                return this._chargeType;
            }
            set
            {
                this._chargeType = value;
            }
        }

        /// <summary>
        /// An unset flag stays null and is omitted. A value assigned through NoShowFlag is first
        /// turned into a string by Common and is then written unless that string is empty.
        /// </summary>
        private string _noShowFlag;
        public LodgingNoShowFlag NoShowFlag
        {
            get { return Common.ParseStringToLodgingNoShowFlag(_noShowFlag); }
            set { _noShowFlag = Common.ParseLodgingNoShowFlagToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string noShowFlag
        {
            get
            {
                if (string.IsNullOrEmpty(this._noShowFlag))
                {
                    return null;
                }
                return this._noShowFlag;
            }
            set
            {
                this._noShowFlag = value;
            }
        }

        /// <summary>
        /// Check-in and check-out are plain strings. Nothing here parses their format or compares
        /// the two.
        /// </summary>
        private string _checkInDate;
        public string CheckInDate
        {
            get { return _checkInDate; }
            set { _checkInDate = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string checkInDate
        {
            get
            {
                if (string.IsNullOrEmpty(this._checkInDate))
                {
                    return null;
                }
                return this._checkInDate;
            }
            set
            {
                this._checkInDate = value;
            }
        }

        private string _checkOutDate;
        public string CheckOutDate
        {
            get { return _checkOutDate; }
            set { _checkOutDate = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string checkOutDate
        {
            get
            {
                if (string.IsNullOrEmpty(this._checkOutDate))
                {
                    return null;
                }
                return this._checkOutDate;
            }
            set
            {
                this._checkOutDate = value;
            }
        }

        /// <summary>
        /// String form of SpecialProgramCode. The public property converts through Common, while
        /// specialProgramCode exposes the raw text.
        /// </summary>
        private string _specialProgramCode;
        public LodgingSpecialProgramCode SpecialProgramCode
        {
            get { return Common.ParseStringToLodgingSpecialProgramCode(_specialProgramCode); }
            set { _specialProgramCode = Common.ParseLodgingSpecialProgramCodeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string specialProgramCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._specialProgramCode))
                {
                    return null;
                }
                return this._specialProgramCode;
            }
            set
            {
                this._specialProgramCode = value;
            }
        }

        /// <summary>
        /// The amount is text, so its format, such as the decimal separator or sign, is whatever
        /// the caller sets.
        /// </summary>
        private string _departureAdjustedAmount;
        public string DepartureAdjustedAmount
        {
            get { return _departureAdjustedAmount; }
            set { _departureAdjustedAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string departureAdjustedAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._departureAdjustedAmount))
                {
                    return null;
                }
                return this._departureAdjustedAmount;
            }
            set
            {
                this._departureAdjustedAmount = value;
            }
        }

        private LodgingItem[] _lodgingItems;
        public LodgingItem[] LodgingItems
        {
            get { return _lodgingItems; }
            set { _lodgingItems = value; }
        }

        /// <summary>
        /// Order 10, the last member. As with roomRates, a null array is omitted and an empty array
        /// is emitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal LodgingItem[] lodgingItems
        {
            get { return _lodgingItems; }
            set { _lodgingItems = value; }
        }
    }

    /// <summary>
    /// Serialized as an element of Lodging.lodgingItems, with one string field per value and
    /// internal members that map empty to null.
    /// </summary>
    [DataContract]
    [Guid("105A8922-6A7B-4A10-A7B2-6F508DA17288")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LodgingItem
    {
        /// <summary>
        /// String form of the item type, set through Common from ItemType or raw during
        /// deserialization through itemType.
        /// </summary>
        private string _itemType;
        public AdditionalChargeItemType ItemType
        {
            get { return Common.ParseStringToAdditionalChargeItemType(_itemType); }
            set { _itemType = Common.ParseAdditionalChargeItemTypeToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string itemType
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemType))
                {
                    return null;
                }
                return this._itemType;
            }
            set
            {
                this._itemType = value;
            }
        }

        private string _itemAmount;
        public string ItemAmount
        {
            get { return _itemAmount; }
            set { _itemAmount = value; }
        }

        /// <summary>
        /// Order 2 follows itemType. An amount of "" is omitted, while "0.00" is written as is.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string itemAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemAmount))
                {
                    return null;
                }
                return this._itemAmount;
            }
            set
            {
                this._itemAmount = value;
            }
        }

        private string _itemCode;
        public string ItemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }

        /// <summary>
        /// Order 3, the last member of an item. The code is kept exactly as set.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string itemCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemCode))
                {
                    return null;
                }
                return this._itemCode;
            }
            set
            {
                this._itemCode = value;
            }
        }        
    }
}
