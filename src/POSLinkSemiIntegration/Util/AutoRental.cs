/*
 * Carries the vehicle-rental details of a payment request: agreement and rate figures, driver
 * data, pickup and return places and times, and extra charges. As in the other request classes,
 * each private field is reached two ways. A public property serves callers, and an internal
 * DataMember property serves the data-contract serializer, with Order 1 to 24 fixing the element
 * sequence. The internal string getters map empty strings to null so EmitDefaultValue = false
 * omits those elements. Amounts, distances and dates are all held as strings, so no number or date
 * format is checked or applied here. RentalProgramType and VehicleClassId convert through Common
 * helpers.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;
using POSLinkCommon;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Auto Rental
    /// </summary>
    [Guid("4765FB65-52A4-4780-8911-1C2BC8BB8B9C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [System.Runtime.Serialization.DataContract]
    public class AutoRental
    {
        #region Private Members
        /// <summary>
        /// Each field backs a public property and its internal serialized twin. A field stays null
        /// until set, and an unset field produces no element.
        /// </summary>
        private String _agreementNumber;
        /// <summary>
        /// Stored as text rather than a number, so a value such as "49.99" is serialized exactly as
        /// the caller wrote it.
        /// </summary>
        private String _dailyRate;
        private String _rentalDuration;
        private String _insuranceAmount;
        private String _milesAllocated;
        private String _mileRate;
        private String _name;
        private String _driverLicenseNumber;
        private String _rentalProgramType;
        private String _pickupLocationName;
        private String _pickupCity;
        private String _pickupState;
        private String _pickupCountryCode;
        /// <summary>
        /// The date-time is kept as caller-supplied text, and nothing here parses it or applies a
        /// time zone.
        /// </summary>
        private String _pickupDatetime;
        private String _returnLocation;
        private String _returnCity;
        private String _returnState;
        private String _returnCountryCode;
        private String _returnDatetime;
        private String _totalMiles;
        private String _customerTaxId;
        private String _vehicleClassId;
        /// <summary>
        /// This is the only member that is not a string. The array reference is stored and returned
        /// as given, so changing its elements after assignment changes what gets serialized.
        /// </summary>
        private ExtraChargeItem[] _extraChargeItems;
        private String _extraChargesAmount;
        #endregion

        #region Public Members
        /// <summary>
        /// A plain pass-through: an empty string set here reads back as empty. Only the internal
        /// twin turns it into null.
        /// </summary>
        public string AgreementNumber
        {
            get { return _agreementNumber; }
            set { _agreementNumber = value; }
        }
        /// <summary>
        /// Order = 1 places agreementNumber first in the output. Every member below takes the next
        /// Order number in declaration order, up to 24.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 1)]
        internal string agreementNumber
        {
            get
            {
                // For example, AgreementNumber = "" leads this getter to return null, and the
                // serializer then writes no agreementNumber element. A value of "A1" is written as
                // is.
                if (String.IsNullOrEmpty(_agreementNumber)) { return null; }
                return _agreementNumber;
            }
            // Deserialization fills the field through this setter, so AgreementNumber reads back
            // whatever the serialized data held.
            set { _agreementNumber = value; }
        }
        /// <summary>
        /// No rate arithmetic happens here: DailyRate, RentalDuration and InsuranceAmount are
        /// separate strings that are never combined.
        /// </summary>
        public string DailyRate
        {
            get { return _dailyRate; }
            set { _dailyRate = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 2)]
        internal string dailyRate
        {
            get
            {
                if (String.IsNullOrEmpty(_dailyRate)) { return null; }
                return _dailyRate;
            }
            set { _dailyRate = value; }
        }
        public string RentalDuration
        {
            get { return _rentalDuration; }
            set { _rentalDuration = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 3)]
        internal string rentalDuration
        {
            get
            {
                if (String.IsNullOrEmpty(_rentalDuration)) { return null; }
                return _rentalDuration;
            }
            set { _rentalDuration = value; }
        }
        public string InsuranceAmount
        {
            get { return _insuranceAmount; }
            set { _insuranceAmount = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 4)]
        internal string insuranceAmount
        {
            get
            {
                if (String.IsNullOrEmpty(_insuranceAmount)) { return null; }
                return _insuranceAmount;
            }
            set { _insuranceAmount = value; }
        }
        public string MilesAllocated
        {
            get { return _milesAllocated; }
            set { _milesAllocated = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 5)]
        internal string milesAllocated
        {
            get
            {
                if (String.IsNullOrEmpty(_milesAllocated)) { return null; }
                return _milesAllocated;
            }
            set { _milesAllocated = value; }
        }
        public string MileRate
        {
            get { return _mileRate; }
            set { _mileRate = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 6)]
        internal string mileRate
        {
            get
            {
                if (String.IsNullOrEmpty(_mileRate)) { return null; }
                return _mileRate;
            }
            set { _mileRate = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Serialized as the element name at Order 7. A null or empty value leaves the element out.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 7)]
        internal string name
        {
            get
            {
                if (String.IsNullOrEmpty(_name)) { return null; }
                return _name;
            }
            set { _name = value; }
        }
        public string DriverLicenseNumber
        {
            get { return _driverLicenseNumber; }
            set { _driverLicenseNumber = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 8)]
        internal string driverLicenseNumber
        {
            get
            {
                if (String.IsNullOrEmpty(_driverLicenseNumber)) { return null; }
                return _driverLicenseNumber;
            }
            set { _driverLicenseNumber = value; }
        }
        /// <summary>
        /// The field holds the string made by Common.ParseRentalProgramTypeToString, and each read
        /// converts it back through Common.ParseStringToRentalProgramType.
        /// </summary>
        public RentalProgramType RentalProgramType
        {
            get { return Common.ParseStringToRentalProgramType(_rentalProgramType); }
            set { _rentalProgramType = Common.ParseRentalProgramTypeToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 9)]
        internal string rentalProgramType
        {
            get
            {
                if (String.IsNullOrEmpty(_rentalProgramType)) { return null; }
                return _rentalProgramType;
            }
            // A string set here is stored without going through the enum conversion.
            // RentalProgramType later parses exactly this text.
            set { _rentalProgramType = value; }
        }
        public string PickupLocationName
        {
            get { return _pickupLocationName; }
            set { _pickupLocationName = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 10)]
        internal string pickupLocationName
        {
            get
            {
                if (String.IsNullOrEmpty(_pickupLocationName)) { return null; }
                return _pickupLocationName;
            }
            set { _pickupLocationName = value; }
        }
        public string PickupCity
        {
            get { return _pickupCity; }
            set { _pickupCity = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 11)]
        internal string pickupCity
        {
            get
            {
                if (String.IsNullOrEmpty(_pickupCity)) { return null; }
                return _pickupCity;
            }
            set { _pickupCity = value; }
        }
        public string PickupState
        {
            get { return _pickupState; }
            set { _pickupState = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 12)]
        internal string pickupState
        {
            get
            {
                if (String.IsNullOrEmpty(_pickupState)) { return null; }
                return _pickupState;
            }
            set { _pickupState = value; }
        }
        public string PickupCountryCode
        {
            get { return _pickupCountryCode; }
            set { _pickupCountryCode = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 13)]
        internal string pickupCountryCode
        {
            get
            {
                if (String.IsNullOrEmpty(_pickupCountryCode)) { return null; }
                return _pickupCountryCode;
            }
            set { _pickupCountryCode = value; }
        }
        /// <summary>
        /// Pickup and return each have their own location, city, state, country code and date-time
        /// fields. None of them is validated against the others.
        /// </summary>
        public string PickupDatetime
        {
            get { return _pickupDatetime; }
            set { _pickupDatetime = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 14)]
        internal string pickupDatetime
        {
            get
            {
                if (String.IsNullOrEmpty(_pickupDatetime)) { return null; }
                return _pickupDatetime;
            }
            set { _pickupDatetime = value; }
        }
        public string ReturnLocation
        {
            get { return _returnLocation; }
            set { _returnLocation = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 15)]
        internal string returnLocation
        {
            get
            {
                if (String.IsNullOrEmpty(_returnLocation)) { return null; }
                return _returnLocation;
            }
            set { _returnLocation = value; }
        }
        public string ReturnCity
        {
            get { return _returnCity; }
            set { _returnCity = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 16)]
        internal string returnCity
        {
            get
            {
                if (String.IsNullOrEmpty(_returnCity)) { return null; }
                return _returnCity;
            }
            set { _returnCity = value; }
        }
        public string ReturnState
        {
            get { return _returnState; }
            set { _returnState = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 17)]
        internal string returnState
        {
            get
            {
                if (String.IsNullOrEmpty(_returnState)) { return null; }
                return _returnState;
            }
            set { _returnState = value; }
        }
        public string ReturnCountryCode
        {
            get { return _returnCountryCode; }
            set { _returnCountryCode = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 18)]
        internal string returnCountryCode
        {
            get
            {
                if (String.IsNullOrEmpty(_returnCountryCode)) { return null; }
                return _returnCountryCode;
            }
            set { _returnCountryCode = value; }
        }
        /// <summary>
        /// Nothing ties this value to PickupDatetime, so a return earlier than the pickup passes
        /// through unchanged.
        /// </summary>
        public string ReturnDatetime
        {
            get { return _returnDatetime; }
            set { _returnDatetime = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 19)]
        internal string returnDatetime
        {
            get
            {
                if (String.IsNullOrEmpty(_returnDatetime)) { return null; }
                return _returnDatetime;
            }
            set { _returnDatetime = value; }
        }
        /// <summary>
        /// Held separately from MilesAllocated and MileRate. Nothing here computes total miles or
        /// compares it with the allocation.
        /// </summary>
        public string TotalMiles
        {
            get { return _totalMiles; }
            set { _totalMiles = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 20)]
        internal string totalMiles
        {
            get
            {
                if (String.IsNullOrEmpty(_totalMiles)) { return null; }
                return _totalMiles;
            }
            set { _totalMiles = value; }
        }
        public string CustomerTaxId
        {
            get { return _customerTaxId; }
            set { _customerTaxId = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 21)]
        internal string customerTaxId
        {
            get
            {
                if (String.IsNullOrEmpty(_customerTaxId)) { return null; }
                return _customerTaxId;
            }
            set { _customerTaxId = value; }
        }
        /// <summary>
        /// VehicleClassId uses the same string-backed enum pattern as RentalProgramType, with its
        /// conversions in Common.
        /// </summary>
        public VehicleClassId VehicleClassId
        {
            get { return Common.ParseStringToVehicleClassId(_vehicleClassId); }
            set { _vehicleClassId = Common.ParseVehicleClassIdToString(value); }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 22)]
        internal string vehicleClassId
        {
            get
            {
                if (String.IsNullOrEmpty(_vehicleClassId)) { return null; }
                return _vehicleClassId;
            }
            set { _vehicleClassId = value; }
        }
        /// <summary>
        /// Hands back the same array instance that was assigned, not a copy.
        /// </summary>
        public ExtraChargeItem[] ExtraChargeItems
        {
            get { return _extraChargeItems; }
            set { _extraChargeItems = value; }
        }
        /// <summary>
        /// Unlike the string twins, this one does no empty-to-null mapping. A null array is
        /// omitted, but an empty array is not the default value and is still written as an empty
        /// element.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 23)]
        internal ExtraChargeItem[] extraChargeItems
        {
            get { return _extraChargeItems; }
            set { _extraChargeItems = value; }
        }
        /// <summary>
        /// Not derived from ExtraChargeItems. The caller sets this total separately, and no sum is
        /// checked against the items.
        /// </summary>
        public string ExtraChargesAmount
        {
            get { return _extraChargesAmount; }
            set { _extraChargesAmount = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 24)]
        internal string extraChargesAmount
        {
            get
            {
                // This is the last member, at Order 24. An empty total is dropped just like any
                // other blank string.
                if (String.IsNullOrEmpty(_extraChargesAmount)) { return null; }
                return _extraChargesAmount;
            }
            set { _extraChargesAmount = value; }
        }
        #endregion
    }
}
