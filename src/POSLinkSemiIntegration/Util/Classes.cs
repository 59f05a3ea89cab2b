/*
 * Defines request payload classes for commercial, eWIC, extra charge, fleet card and host
 * credential data. Callers fill them through public properties, and DataContractSerializer writes
 * them through internal camelCase twins. Each class keeps one private string or array field per
 * item, and both the public property and its internal [DataMember] property read and write that
 * same field, so a change through either is seen by the other. The internal string getters turn an
 * empty string into null, and every data member sets EmitDefaultValue to false, so empty or unset
 * items are left out of the serialized output. Enum-typed public properties convert to and from
 * the stored string through Common helpers, and members are written in their Order numbers.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Groups twenty optional commercial-card items, Order 1 to 20. Two of them are arrays of
    /// TaxDetail and LineItemDetail objects that serialize as nested lists. The Guid fixes the COM
    /// class id, and AutoDual builds the COM interface from public members only, so COM clients see
    /// PoNumber and the other PascalCase properties but never the internal serialization twins.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("7E59C2A8-069D-486E-B8D9-22117322EF6E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CommercialRequest
    {
        #region Private

        /// <summary>
        /// Backing field shared by PoNumber and poNumber. It stays null until one of them sets it,
        /// and an empty string stored here is still reported as null by the serializer-facing
        /// getter.
        /// </summary>
        private string _poNumber;

        private string _customerCode;

        /// <summary>
        /// Holds the string produced by Common.ParseTaxExemptIndicatorToString, or whatever text
        /// reached the internal setter during deserialization. That setter stores incoming text
        /// without conversion or check.
        /// </summary>
        private string _taxExempt;

        private string _taxExemptId;

        private string _merchantTaxId;

        private string _destinationZipCode;

        private string _productDescription;

        private string _shipFromZipCode;

        private string _destinationCountryCode;

        /// <summary>
        /// The array is stored as given. Neither TaxDetails nor taxDetails copies it, so later
        /// changes to the caller's array elements show up in what is serialized.
        /// </summary>
        private TaxDetail[] _taxDetails;

        private string _summaryCommodityCode;

        private string _discountAmount;

        private string _freightAmount;

        private string _dutyAmount;

        private string _orderDate;

        /// <summary>
        /// Shared the same way as _taxDetails. Null leaves the member out, but an empty array is
        /// not the default value, so it is still written as an empty list.
        /// </summary>
        private LineItemDetail[] _lineItemDetails;

        private string _shippingCompany;

        private string _shippingTrackingNumber;

        private string _additionalFees;

        /// <summary>
        /// String form of the ForceCc enum, written only through Common.ParseForceCcToString on the
        /// public side or raw through the internal setter.
        /// </summary>
        private string _forceCc;

        #endregion

        #region Public

        /// <summary>
        /// Public, COM-visible side of the PO number. It returns the stored string exactly as set,
        /// including an empty string, unlike the internal poNumber getter.
        /// </summary>
        public string PoNumber
        {
            get
            {
                return this._poNumber;
            }
            set
            {
                this._poNumber = value;
            }
        }

        /// <summary>
        /// Serializer-facing twin of PoNumber. DataContractSerializer honours DataMember on
        /// non-public members, and with no Name given the element name is the property name, so
        /// this camelCase spelling appears on the wire and renaming it changes the output. Order =
        /// 1 puts it first in this class.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string poNumber
        {
            get
            {
                // Empty and null both become null here, and EmitDefaultValue = false then drops
                // the element. Clearing the field with an empty string gives the same output as
                // never setting it: PoNumber = "" yields no poNumber element, while PoNumber =
                // "A1" yields one containing A1.
                if (string.IsNullOrEmpty(this._poNumber))
                {
                    return null;
                }
                else
                {
                    return this._poNumber;
                }
            }

            // Deserialization writes the shared field directly through this setter, so the
            // incoming text becomes visible through PoNumber without any transformation.
            set
            {
                this._poNumber = value;
            }
        }

        public string CustomerCode
        {
            get
            {
                return this._customerCode;
            }
            set
            {
                this._customerCode = value;
            }
        }

        /// <summary>
        /// Order values run from 1 to 20 without gaps in this class. The serializer sorts by Order,
        /// so a new member needs a number that places it where it should appear, or the members
        /// after it must be renumbered.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string customerCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._customerCode))
                {
                    return null;
                }
                else
                {
                    return this._customerCode;
                }
            }

            set
            {
                this._customerCode = value;
            }
        }

        /// <summary>
        /// Typed view over the string field. Every read parses _taxExempt again through
        /// Common.ParseStringToTaxExemptIndicator, and every write replaces it with the string from
        /// Common.ParseTaxExemptIndicatorToString, so the enum itself is never stored.
        /// </summary>
        public TaxExemptIndicator TaxExempt
        {
            get
            {
                return Common.ParseStringToTaxExemptIndicator(this._taxExempt);
            }
            set
            {
                this._taxExempt = Common.ParseTaxExemptIndicatorToString(value);
            }
        }

        /// <summary>
        /// Hands the serializer the raw string rather than the enum. The value is interpreted only
        /// when the public TaxExempt getter is read.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string taxExempt
        {
            get
            {
                if (string.IsNullOrEmpty(this._taxExempt))
                {
                    return null;
                }
                else
                {
                    return this._taxExempt;
                }
            }

            set
            {
                this._taxExempt = value;
            }
        }

        public string TaxExemptId
        {
            get
            {
                return this._taxExemptId;
            }
            set
            {
                this._taxExemptId = value;
            }
        }

        /// <summary>
        /// Same empty-to-null rule as poNumber. TaxExemptId has its own field, and nothing in this
        /// class ties it to the TaxExempt value.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string taxExemptId
        {
            get
            {
                if (string.IsNullOrEmpty(this._taxExemptId))
                {
                    return null;
                }
                else
                {
                    return this._taxExemptId;
                }
            }

            set
            {
                this._taxExemptId = value;
            }
        }

        public string MerchantTaxId
        {
            get
            {
                return this._merchantTaxId;
            }
            set
            {
                this._merchantTaxId = value;
            }
        }

        /// <summary>
        /// The merchant tax id follows the customer items at Order 5 and is omitted when empty,
        /// like every string member here.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string merchantTaxId
        {
            get
            {
                if (string.IsNullOrEmpty(this._merchantTaxId))
                {
                    return null;
                }
                else
                {
                    return this._merchantTaxId;
                }
            }

            set
            {
                this._merchantTaxId = value;
            }
        }

        public string DestinationZipCode
        {
            get
            {
                return this._destinationZipCode;
            }
            set
            {
                this._destinationZipCode = value;
            }
        }

        /// <summary>
        /// The destination zip code is written at Order 6, ahead of productDescription at 7.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string destinationZipCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._destinationZipCode))
                {
                    return null;
                }
                else
                {
                    return this._destinationZipCode;
                }
            }

            set
            {
                this._destinationZipCode = value;
            }
        }

        public string ProductDescription
        {
            get
            {
                return this._productDescription;
            }
            set
            {
                this._productDescription = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string productDescription
        {
            get
            {
                if (string.IsNullOrEmpty(this._productDescription))
                {
                    return null;
                }
                else
                {
                    return this._productDescription;
                }
            }

            set
            {
                this._productDescription = value;
            }
        }

        public string ShipFromZipCode
        {
            get
            {
                return this._shipFromZipCode;
            }
            set
            {
                this._shipFromZipCode = value;
            }
        }

        /// <summary>
        /// Order 8 places the ship-from zip after productDescription (7) and before
        /// destinationCountryCode (9). The two zip codes are therefore not adjacent in the output,
        /// even though both are postal codes.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string shipFromZipCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._shipFromZipCode))
                {
                    return null;
                }
                else
                {
                    return this._shipFromZipCode;
                }
            }

            set
            {
                this._shipFromZipCode = value;
            }
        }

        public string DestinationCountryCode
        {
            get
            {
                return this._destinationCountryCode;
            }
            set
            {
                this._destinationCountryCode = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string destinationCountryCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._destinationCountryCode))
                {
                    return null;
                }
                else
                {
                    return this._destinationCountryCode;
                }
            }

            set
            {
                this._destinationCountryCode = value;
            }
        }

        /// <summary>
        /// Array properties have no empty-to-null step. TaxDetails and taxDetails hand back the
        /// same stored reference.
        /// </summary>
        public TaxDetail[] TaxDetails
        {
            get
            {
                return this._taxDetails;
            }
            set
            {
                this._taxDetails = value;
            }
        }

        /// <summary>
        /// Only a null array is omitted here. TaxDetail must itself be serializable by
        /// DataContractSerializer for this member to be written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal TaxDetail[] taxDetails
        {
            get
            {
                return this._taxDetails;
            }

            set
            {
                this._taxDetails = value;
            }
        }

        public string SummaryCommodityCode
        {
            get
            {
                return this._summaryCommodityCode;
            }
            set
            {
                this._summaryCommodityCode = value;
            }
        }

        /// <summary>
        /// Summary commodity code at Order 11, between the tax detail list (10) and the amount
        /// items (12 to 14).
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string summaryCommodityCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._summaryCommodityCode))
                {
                    return null;
                }
                else
                {
                    return this._summaryCommodityCode;
                }
            }

            set
            {
                this._summaryCommodityCode = value;
            }
        }

        /// <summary>
        /// Amounts are kept as text, not numbers. The stored string is sent unchanged, so its
        /// decimal places and format are whatever the caller supplied.
        /// </summary>
        public string DiscountAmount
        {
            get
            {
                return this._discountAmount;
            }
            set
            {
                this._discountAmount = value;
            }
        }

        /// <summary>
        /// "0" is a non-empty string, so a zero discount is still written, while an empty string
        /// drops the element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string discountAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._discountAmount))
                {
                    return null;
                }
                else
                {
                    return this._discountAmount;
                }
            }

            set
            {
                this._discountAmount = value;
            }
        }

        public string FreightAmount
        {
            get
            {
                return this._freightAmount;
            }
            set
            {
                this._freightAmount = value;
            }
        }

        /// <summary>
        /// Freight amount follows the same text-only handling as discountAmount, at Order 13.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string freightAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._freightAmount))
                {
                    return null;
                }
                else
                {
                    return this._freightAmount;
                }
            }

            set
            {
                this._freightAmount = value;
            }
        }

        public string DutyAmount
        {
            get
            {
                return this._dutyAmount;
            }
            set
            {
                this._dutyAmount = value;
            }
        }

        /// <summary>
        /// Duty amount, Order 14, closes the run of amount items.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string dutyAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._dutyAmount))
                {
                    return null;
                }
                else
                {
                    return this._dutyAmount;
                }
            }

            set
            {
                this._dutyAmount = value;
            }
        }

        /// <summary>
        /// A plain string: no date parsing or formatting happens here, so the caller's text is what
        /// gets serialized.
        /// </summary>
        public string OrderDate
        {
            get
            {
                return this._orderDate;
            }
            set
            {
                this._orderDate = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string orderDate
        {
            get
            {
                if (string.IsNullOrEmpty(this._orderDate))
                {
                    return null;
                }
                else
                {
                    return this._orderDate;
                }
            }

            set
            {
                this._orderDate = value;
            }
        }

        public LineItemDetail[] LineItemDetails
        {
            get
            {
                return this._lineItemDetails;
            }
            set
            {
                this._lineItemDetails = value;
            }
        }

        /// <summary>
        /// Line items are written at Order 16, after orderDate. As with taxDetails, LineItemDetail
        /// must be serializable for the list to be emitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal LineItemDetail[] lineItemDetails
        {
            get
            {
                return this._lineItemDetails;
            }

            set
            {
                this._lineItemDetails = value;
            }
        }

        public string ShippingCompany
        {
            get
            {
                return this._shippingCompany;
            }
            set
            {
                this._shippingCompany = value;
            }
        }

        /// <summary>
        /// The shipping company and tracking number sit at Orders 17 and 18 and are independent.
        /// Either one may be sent without the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string shippingCompany
        {
            get
            {
                if (string.IsNullOrEmpty(this._shippingCompany))
                {
                    return null;
                }
                else
                {
                    return this._shippingCompany;
                }
            }

            set
            {
                this._shippingCompany = value;
            }
        }

        public string ShippingTrackingNumber
        {
            get
            {
                return this._shippingTrackingNumber;
            }
            set
            {
                this._shippingTrackingNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string shippingTrackingNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._shippingTrackingNumber))
                {
                    return null;
                }
                else
                {
                    return this._shippingTrackingNumber;
                }
            }

            set
            {
                this._shippingTrackingNumber = value;
            }
        }

        /// <summary>
        /// Additional fees stay a string like the other amounts, so their format is left to the
        /// caller.
        /// </summary>
        public string AdditionalFees
        {
            get
            {
                return this._additionalFees;
            }
            set
            {
                this._additionalFees = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string additionalFees
        {
            get
            {
                if (string.IsNullOrEmpty(this._additionalFees))
                {
                    return null;
                }
                else
                {
                    return this._additionalFees;
                }
            }

            set
            {
                this._additionalFees = value;
            }
        }

        /// <summary>
        /// The property shares its name with the ForceCc enum type. C# still resolves ForceCc in
        /// the type position to the enum, and reads and writes go through the Common helpers in
        /// both directions.
        /// </summary>
        public ForceCc ForceCc
        {
            get
            {
                return Common.ParseStringToForceCc(this._forceCc);
            }
            set
            {
                this._forceCc = Common.ParseForceCcToString(value);
            }
        }

        /// <summary>
        /// Last member of this class at Order 20. Like taxExempt, it carries the raw string that
        /// the Common helpers produce or that deserialization supplied.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string forceCc
        {
            get
            {
                if (string.IsNullOrEmpty(this._forceCc))
                {
                    return null;
                }
                else
                {
                    return this._forceCc;
                }
            }

            set
            {
                this._forceCc = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// One entry in an eWIC item list, with four optional strings written in the order upcPluInd,
    /// upcPluData, upcPrice, upcQty. Instances are held in EwicInformationRequest.EwicData and
    /// serialized as elements of that array.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("74A4A96F-4A1A-4BB1-A221-7434E9EE9709")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class EwicData
    {
        #region Private

        /// <summary>
        /// Stored and sent as given. Nothing in this class checks or converts it against the other
        /// three items.
        /// </summary>
        private string _upcPluInd;

        private string _upcPluData;

        private string _upcPrice;

        private string _upcQty;

        #endregion

        #region Public

        public string UpcPluInd
        {
            get
            {
                return this._upcPluInd;
            }
            set
            {
                this._upcPluInd = value;
            }
        }

        /// <summary>
        /// Order restarts at 1 because each DataContract class sets its own member sequence.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string upcPluInd
        {
            get
            {
                if (string.IsNullOrEmpty(this._upcPluInd))
                {
                    return null;
                }
                else
                {
                    return this._upcPluInd;
                }
            }

            set
            {
                this._upcPluInd = value;
            }
        }

        public string UpcPluData
        {
            get
            {
                return this._upcPluData;
            }
            set
            {
                this._upcPluData = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string upcPluData
        {
            get
            {
                if (string.IsNullOrEmpty(this._upcPluData))
                {
                    return null;
                }
                else
                {
                    return this._upcPluData;
                }
            }

            set
            {
                this._upcPluData = value;
            }
        }

        public string UpcPrice
        {
            get
            {
                return this._upcPrice;
            }
            set
            {
                this._upcPrice = value;
            }
        }

        /// <summary>
        /// Price and quantity stay strings, so a quantity of "0" is non-empty and is written, while
        /// "" is dropped.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string upcPrice
        {
            get
            {
                if (string.IsNullOrEmpty(this._upcPrice))
                {
                    return null;
                }
                else
                {
                    return this._upcPrice;
                }
            }

            set
            {
                this._upcPrice = value;
            }
        }

        public string UpcQty
        {
            get
            {
                return this._upcQty;
            }
            set
            {
                this._upcQty = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string upcQty
        {
            get
            {
                if (string.IsNullOrEmpty(this._upcQty))
                {
                    return null;
                }
                else
                {
                    return this._upcQty;
                }
            }

            set
            {
                this._upcQty = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Wraps a list of EwicData entries and one discount amount, written in that order.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("03E1A3C5-BD1C-4D2F-9914-2A50F389B4AE")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class EwicInformationRequest
    {
        #region Private

        /// <summary>
        /// Shared by reference between EwicData and ewicData, so both properties always return the
        /// same array.
        /// </summary>
        private EwicData[] _ewicData;

        private string _ewicDiscountAmount;

        #endregion

        #region Public

        /// <summary>
        /// The public property uses the same name as the EwicData class, and its type resolves to
        /// that class.
        /// </summary>
        public EwicData[] EwicData
        {
            get
            {
                return this._ewicData;
            }
            set
            {
                this._ewicData = value;
            }
        }

        /// <summary>
        /// Null drops the whole list. An array whose entries have all four strings empty still
        /// writes one element per entry, because only the members inside each entry are omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal EwicData[] ewicData
        {
            get
            {
                return this._ewicData;
            }

            set
            {
                this._ewicData = value;
            }
        }

        public string EwicDiscountAmount
        {
            get
            {
                return this._ewicDiscountAmount;
            }
            set
            {
                this._ewicDiscountAmount = value;
            }
        }

        /// <summary>
        /// The discount amount is a string, omitted when empty, and is not computed from the
        /// entries above.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string ewicDiscountAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._ewicDiscountAmount))
                {
                    return null;
                }
                else
                {
                    return this._ewicDiscountAmount;
                }
            }

            set
            {
                this._ewicDiscountAmount = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// A single extra charge: an item type stored as a string and an amount kept as text.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("A92BD1BD-7E1D-4A24-B755-E4335DD2A5F4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExtraChargeItem
    {
        #region Private

        private string _itemType;

        private string _extraChargeAmount;

        #endregion

        #region Public

        /// <summary>
        /// Converts through Common.ParseStringToExtraChargeItemType on read and
        /// Common.ParseExtraChargeItemTypeToString on write, so only the string form lives in
        /// _itemType.
        /// </summary>
        public ExtraChargeItemType ItemType
        {
            get
            {
                return Common.ParseStringToExtraChargeItemType(this._itemType);
            }
            set
            {
                this._itemType = Common.ParseExtraChargeItemTypeToString(value);
            }
        }

        /// <summary>
        /// Gives the serializer the stored string. A value set through this setter is read back
        /// through ItemType only when the public getter parses it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string itemType
        {
            get
            {
                if (string.IsNullOrEmpty(this._itemType))
                {
                    return null;
                }
                else
                {
                    return this._itemType;
                }
            }

            set
            {
                this._itemType = value;
            }
        }

        public string ExtraChargeAmount
        {
            get
            {
                return this._extraChargeAmount;
            }
            set
            {
                this._extraChargeAmount = value;
            }
        }

        /// <summary>
        /// An amount of "0" is written, and an empty amount is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string extraChargeAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._extraChargeAmount))
                {
                    return null;
                }
                else
                {
                    return this._extraChargeAmount;
                }
            }

            set
            {
                this._extraChargeAmount = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries twenty-five optional fleet card items, Order 1 to 25. fleetProductData is an array
    /// of FleetData, and vehicleUsageCode is the one member whose public side is an enum.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("60D277EF-EFF6-4440-9A84-43A3D8DA45BA")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class FleetCardRequest
    {
        #region Private

        private string _odometer;

        private string _vehicleNumber;

        private string _jobNumber;

        private string _driverId;

        private string _employeeNumber;

        private string _licenseNumber;

        private string _jobId;

        private string _departmentNumber;

        private string _customerData;

        private string _userId;

        private string _vehicleId;

        private string _fleetPromptCode;

        /// <summary>
        /// Array shared by reference between FleetProductData and fleetProductData, like the other
        /// array fields in this document.
        /// </summary>
        private FleetData[] _fleetProductData;

        private string _vehicleUsageCode;

        private string _hubometer;

        private string _maintenanceId;

        private string _fleetPoNumber;

        private string _reeferHours;

        private string _restrictionCode;

        private string _trailerId;

        private string _tripNumber;

        private string _unitId;

        private string _additionalFleetData1;

        private string _additionalFleetData2;

        private string _passthruData;

        #endregion

        #region Public

        /// <summary>
        /// Readings are strings, so "0" is sent while an empty string is not.
        /// </summary>
        public string Odometer
        {
            get
            {
                return this._odometer;
            }
            set
            {
                this._odometer = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string odometer
        {
            get
            {
                if (string.IsNullOrEmpty(this._odometer))
                {
                    return null;
                }
                else
                {
                    return this._odometer;
                }
            }

            set
            {
                this._odometer = value;
            }
        }

        public string VehicleNumber
        {
            get
            {
                return this._vehicleNumber;
            }
            set
            {
                this._vehicleNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string vehicleNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._vehicleNumber))
                {
                    return null;
                }
                else
                {
                    return this._vehicleNumber;
                }
            }

            set
            {
                this._vehicleNumber = value;
            }
        }

        public string JobNumber
        {
            get
            {
                return this._jobNumber;
            }
            set
            {
                this._jobNumber = value;
            }
        }

        /// <summary>
        /// jobNumber (Order 3) and jobId (Order 7) are separate fields. Setting one leaves the
        /// other unset.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string jobNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._jobNumber))
                {
                    return null;
                }
                else
                {
                    return this._jobNumber;
                }
            }

            set
            {
                this._jobNumber = value;
            }
        }

        public string DriverId
        {
            get
            {
                return this._driverId;
            }
            set
            {
                this._driverId = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string driverId
        {
            get
            {
                if (string.IsNullOrEmpty(this._driverId))
                {
                    return null;
                }
                else
                {
                    return this._driverId;
                }
            }

            set
            {
                this._driverId = value;
            }
        }

        public string EmployeeNumber
        {
            get
            {
                return this._employeeNumber;
            }
            set
            {
                this._employeeNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string employeeNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._employeeNumber))
                {
                    return null;
                }
                else
                {
                    return this._employeeNumber;
                }
            }

            set
            {
                this._employeeNumber = value;
            }
        }

        public string LicenseNumber
        {
            get
            {
                return this._licenseNumber;
            }
            set
            {
                this._licenseNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string licenseNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._licenseNumber))
                {
                    return null;
                }
                else
                {
                    return this._licenseNumber;
                }
            }

            set
            {
                this._licenseNumber = value;
            }
        }

        public string JobId
        {
            get
            {
                return this._jobId;
            }
            set
            {
                this._jobId = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string jobId
        {
            get
            {
                if (string.IsNullOrEmpty(this._jobId))
                {
                    return null;
                }
                else
                {
                    return this._jobId;
                }
            }

            set
            {
                this._jobId = value;
            }
        }

        public string DepartmentNumber
        {
            get
            {
                return this._departmentNumber;
            }
            set
            {
                this._departmentNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string departmentNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._departmentNumber))
                {
                    return null;
                }
                else
                {
                    return this._departmentNumber;
                }
            }

            set
            {
                this._departmentNumber = value;
            }
        }

        public string CustomerData
        {
            get
            {
                return this._customerData;
            }
            set
            {
                this._customerData = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string customerData
        {
            get
            {
                if (string.IsNullOrEmpty(this._customerData))
                {
                    return null;
                }
                else
                {
                    return this._customerData;
                }
            }

            set
            {
                this._customerData = value;
            }
        }

        public string UserId
        {
            get
            {
                return this._userId;
            }
            set
            {
                this._userId = value;
            }
        }

        /// <summary>
        /// userId (Order 10) and vehicleId (Order 11) are written next to each other but stored
        /// independently.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string userId
        {
            get
            {
                if (string.IsNullOrEmpty(this._userId))
                {
                    return null;
                }
                else
                {
                    return this._userId;
                }
            }

            set
            {
                this._userId = value;
            }
        }

        public string VehicleId
        {
            get
            {
                return this._vehicleId;
            }
            set
            {
                this._vehicleId = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string vehicleId
        {
            get
            {
                if (string.IsNullOrEmpty(this._vehicleId))
                {
                    return null;
                }
                else
                {
                    return this._vehicleId;
                }
            }

            set
            {
                this._vehicleId = value;
            }
        }

        public string FleetPromptCode
        {
            get
            {
                return this._fleetPromptCode;
            }
            set
            {
                this._fleetPromptCode = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string fleetPromptCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._fleetPromptCode))
                {
                    return null;
                }
                else
                {
                    return this._fleetPromptCode;
                }
            }

            set
            {
                this._fleetPromptCode = value;
            }
        }

        public FleetData[] FleetProductData
        {
            get
            {
                return this._fleetProductData;
            }
            set
            {
                this._fleetProductData = value;
            }
        }

        /// <summary>
        /// Only null is omitted. An empty FleetData array is still written as an empty list at
        /// Order 13.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal FleetData[] fleetProductData
        {
            get
            {
                return this._fleetProductData;
            }

            set
            {
                this._fleetProductData = value;
            }
        }

        /// <summary>
        /// Every read goes through Common.ParseStringToVehicleUsageCode, and every write replaces
        /// the field with Common.ParseVehicleUsageCodeToString output.
        /// </summary>
        public VehicleUsageCode VehicleUsageCode
        {
            get
            {
                return Common.ParseStringToVehicleUsageCode(this._vehicleUsageCode);
            }
            set
            {
                this._vehicleUsageCode = Common.ParseVehicleUsageCodeToString(value);
            }
        }

        /// <summary>
        /// Exposes the raw usage-code string at Order 14. Deserialized text is stored without
        /// passing through the enum conversion.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string vehicleUsageCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._vehicleUsageCode))
                {
                    return null;
                }
                else
                {
                    return this._vehicleUsageCode;
                }
            }

            set
            {
                this._vehicleUsageCode = value;
            }
        }

        public string Hubometer
        {
            get
            {
                return this._hubometer;
            }
            set
            {
                this._hubometer = value;
            }
        }

        /// <summary>
        /// Hubometer is a string reading at Order 15, handled like odometer.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string hubometer
        {
            get
            {
                if (string.IsNullOrEmpty(this._hubometer))
                {
                    return null;
                }
                else
                {
                    return this._hubometer;
                }
            }

            set
            {
                this._hubometer = value;
            }
        }

        public string MaintenanceId
        {
            get
            {
                return this._maintenanceId;
            }
            set
            {
                this._maintenanceId = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string maintenanceId
        {
            get
            {
                if (string.IsNullOrEmpty(this._maintenanceId))
                {
                    return null;
                }
                else
                {
                    return this._maintenanceId;
                }
            }

            set
            {
                this._maintenanceId = value;
            }
        }

        public string FleetPoNumber
        {
            get
            {
                return this._fleetPoNumber;
            }
            set
            {
                this._fleetPoNumber = value;
            }
        }

        /// <summary>
        /// fleetPoNumber belongs to this class alone and is not linked to
        /// CommercialRequest.poNumber.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string fleetPoNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._fleetPoNumber))
                {
                    return null;
                }
                else
                {
                    return this._fleetPoNumber;
                }
            }

            set
            {
                this._fleetPoNumber = value;
            }
        }

        public string ReeferHours
        {
            get
            {
                return this._reeferHours;
            }
            set
            {
                this._reeferHours = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string reeferHours
        {
            get
            {
                if (string.IsNullOrEmpty(this._reeferHours))
                {
                    return null;
                }
                else
                {
                    return this._reeferHours;
                }
            }

            set
            {
                this._reeferHours = value;
            }
        }

        public string RestrictionCode
        {
            get
            {
                return this._restrictionCode;
            }
            set
            {
                this._restrictionCode = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string restrictionCode
        {
            get
            {
                if (string.IsNullOrEmpty(this._restrictionCode))
                {
                    return null;
                }
                else
                {
                    return this._restrictionCode;
                }
            }

            set
            {
                this._restrictionCode = value;
            }
        }

        public string TrailerId
        {
            get
            {
                return this._trailerId;
            }
            set
            {
                this._trailerId = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string trailerId
        {
            get
            {
                if (string.IsNullOrEmpty(this._trailerId))
                {
                    return null;
                }
                else
                {
                    return this._trailerId;
                }
            }

            set
            {
                this._trailerId = value;
            }
        }

        public string TripNumber
        {
            get
            {
                return this._tripNumber;
            }
            set
            {
                this._tripNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string tripNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this._tripNumber))
                {
                    return null;
                }
                else
                {
                    return this._tripNumber;
                }
            }

            set
            {
                this._tripNumber = value;
            }
        }

        public string UnitId
        {
            get
            {
                return this._unitId;
            }
            set
            {
                this._unitId = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string unitId
        {
            get
            {
                if (string.IsNullOrEmpty(this._unitId))
                {
                    return null;
                }
                else
                {
                    return this._unitId;
                }
            }

            set
            {
                this._unitId = value;
            }
        }

        public string AdditionalFleetData1
        {
            get
            {
                return this._additionalFleetData1;
            }
            set
            {
                this._additionalFleetData1 = value;
            }
        }

        /// <summary>
        /// The two numbered additional-data slots have separate fields and Orders 23 and 24, so
        /// setting one never affects the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal string additionalFleetData1
        {
            get
            {
                if (string.IsNullOrEmpty(this._additionalFleetData1))
                {
                    return null;
                }
                else
                {
                    return this._additionalFleetData1;
                }
            }

            set
            {
                this._additionalFleetData1 = value;
            }
        }

        public string AdditionalFleetData2
        {
            get
            {
                return this._additionalFleetData2;
            }
            set
            {
                this._additionalFleetData2 = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal string additionalFleetData2
        {
            get
            {
                if (string.IsNullOrEmpty(this._additionalFleetData2))
                {
                    return null;
                }
                else
                {
                    return this._additionalFleetData2;
                }
            }

            set
            {
                this._additionalFleetData2 = value;
            }
        }

        public string PassthruData
        {
            get
            {
                return this._passthruData;
            }
            set
            {
                this._passthruData = value;
            }
        }

        /// <summary>
        /// Last member of this class at Order 25. The string is passed through unchanged and
        /// omitted only when null or empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal string passthruData
        {
            get
            {
                if (string.IsNullOrEmpty(this._passthruData))
                {
                    return null;
                }
                else
                {
                    return this._passthruData;
                }
            }

            set
            {
                this._passthruData = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// A code and value pair with both parts optional. An entry with both empty is still written as
    /// an element with no children.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("6E0CC5D5-C22E-44D3-9570-573F659A1B94")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class FleetDataEntry
    {
        #region Private

        private string _code;

        private string _value;

        #endregion

        #region Public

        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string code
        {
            get
            {
                if (string.IsNullOrEmpty(this._code))
                {
                    return null;
                }
                else
                {
                    return this._code;
                }
            }

            set
            {
                this._code = value;
            }
        }

        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// This member is named value, like the setter's implicit parameter. Its data member name
        /// is therefore value, written at Order 2.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string value
        {
            get
            {
                if (string.IsNullOrEmpty(this._value))
                {
                    return null;
                }
                else
                {
                    return this._value;
                }
            }

            // Inside this setter, value is the contextual keyword for the incoming value, not a
            // reference to the property named value. The assignment therefore stores the new text
            // instead of calling the property again.
            set
            {
                this._value = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Five optional credential strings written in the order mid, serviceUser, servicePassword,
    /// userName, password. They are held as plain strings and written exactly as set, with only
    /// null or empty ones omitted.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("777AF4E9-5EB9-4B8D-9408-9C883006DA34")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostCredentialRequest
    {
        #region Private

        private string _mid;

        private string _serviceUser;

        private string _servicePassword;

        private string _userName;

        private string _password;

        #endregion

        #region Public

        public string Mid
        {
            get
            {
                return this._mid;
            }
            set
            {
                this._mid = value;
            }
        }

        /// <summary>
        /// Mid is the first member at Order 1 and follows the same empty-to-null rule as the rest.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string mid
        {
            get
            {
                if (string.IsNullOrEmpty(this._mid))
                {
                    return null;
                }
                else
                {
                    return this._mid;
                }
            }

            set
            {
                this._mid = value;
            }
        }

        public string ServiceUser
        {
            get
            {
                return this._serviceUser;
            }
            set
            {
                this._serviceUser = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string serviceUser
        {
            get
            {
                if (string.IsNullOrEmpty(this._serviceUser))
                {
                    return null;
                }
                else
                {
                    return this._serviceUser;
                }
            }

            set
            {
                this._serviceUser = value;
            }
        }

        public string ServicePassword
        {
            get
            {
                return this._servicePassword;
            }
            set
            {
                this._servicePassword = value;
            }
        }

        /// <summary>
        /// servicePassword (Order 3) and password (Order 5) are separate fields. Filling one does
        /// not fill the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string servicePassword
        {
            get
            {
                if (string.IsNullOrEmpty(this._servicePassword))
                {
                    return null;
                }
                else
                {
                    return this._servicePassword;
                }
            }

            set
            {
                this._servicePassword = value;
            }
        }

        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }

        /// <summary>
        /// userName pairs with password at Orders 4 and 5, and serviceUser pairs with
        /// servicePassword at 2 and 3. Each is omitted on its own when empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string userName
        {
            get
            {
                if (string.IsNullOrEmpty(this._userName))
                {
                    return null;
                }
                else
                {
                    return this._userName;
                }
            }

            set
            {
                this._userName = value;
            }
        }

        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string password
        {
            get
            {
                // An empty password becomes null here and is therefore left out of the output
                // entirely, not sent as an empty element.
                if (string.IsNullOrEmpty(this._password))
                {
                    return null;
                }
                else
                {
                    return this._password;
                }
            }

            set
            {
                this._password = value;
            }
        }

        #endregion
    }
}
