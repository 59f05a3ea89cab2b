using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("A0807119-320C-4CB2-BFCB-CEA5413DB457")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class FleetCardResponse
    {
        private string _odometer = null;
        public string Odometer { get { return this._odometer; } set { this._odometer = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string odometer { get { return string.IsNullOrEmpty(this._odometer) ? null : this._odometer; } set { this._odometer = value; } }
        private string _vehicleNumber = null;
        public string VehicleNumber { get { return this._vehicleNumber; } set { this._vehicleNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string vehicleNumber { get { return string.IsNullOrEmpty(this._vehicleNumber) ? null : this._vehicleNumber; } set { this._vehicleNumber = value; } }
        private string _jobNumber = null;
        public string JobNumber { get { return this._jobNumber; } set { this._jobNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string jobNumber { get { return string.IsNullOrEmpty(this._jobNumber) ? null : this._jobNumber; } set { this._jobNumber = value; } }
        private string _driverId = null;
        public string DriverId { get { return this._driverId; } set { this._driverId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string driverId { get { return string.IsNullOrEmpty(this._driverId) ? null : this._driverId; } set { this._driverId = value; } }
        private string _employeeNumber = null;
        public string EmployeeNumber { get { return this._employeeNumber; } set { this._employeeNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string employeeNumber { get { return string.IsNullOrEmpty(this._employeeNumber) ? null : this._employeeNumber; } set { this._employeeNumber = value; } }
        private string _licenseNumber = null;
        public string LicenseNumber { get { return this._licenseNumber; } set { this._licenseNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string licenseNumber { get { return string.IsNullOrEmpty(this._licenseNumber) ? null : this._licenseNumber; } set { this._licenseNumber = value; } }
        private string _jobId = null;
        public string JobId { get { return this._jobId; } set { this._jobId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string jobId { get { return string.IsNullOrEmpty(this._jobId) ? null : this._jobId; } set { this._jobId = value; } }
        private string _departmentNumber = null;
        public string DepartmentNumber { get { return this._departmentNumber; } set { this._departmentNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string departmentNumber { get { return string.IsNullOrEmpty(this._departmentNumber) ? null : this._departmentNumber; } set { this._departmentNumber = value; } }
        private string _customerData = null;
        public string CustomerData { get { return this._customerData; } set { this._customerData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string customerData { get { return string.IsNullOrEmpty(this._customerData) ? null : this._customerData; } set { this._customerData = value; } }
        private string _userId = null;
        public string UserId { get { return this._userId; } set { this._userId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string userId { get { return string.IsNullOrEmpty(this._userId) ? null : this._userId; } set { this._userId = value; } }
        private string _vehicleId = null;
        public string VehicleId { get { return this._vehicleId; } set { this._vehicleId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string vehicleId { get { return string.IsNullOrEmpty(this._vehicleId) ? null : this._vehicleId; } set { this._vehicleId = value; } }
        private string _purchaseRestrictions = null;
        public string PurchaseRestrictions { get { return this._purchaseRestrictions; } set { this._purchaseRestrictions = value; } }
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string purchaseRestrictions { get { return string.IsNullOrEmpty(this._purchaseRestrictions) ? null : this._purchaseRestrictions; } set { this._purchaseRestrictions = value; } }
        private FleetData[] _restrictedProductData = null;
        public FleetData[] RestrictedProductData { get { return this._restrictedProductData; } set { this._restrictedProductData = value; } }
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal FleetData[] restrictedProductData { get { return this._restrictedProductData; } set { this._restrictedProductData = value; } }
        private string _hubometer = null;
        public string Hubometer { get { return this._hubometer; } set { this._hubometer = value; } }
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string hubometer { get { return string.IsNullOrEmpty(this._hubometer) ? null : this._hubometer; } set { this._hubometer = value; } }
        private string _maintenanceId = null;
        public string MaintenanceId { get { return this._maintenanceId; } set { this._maintenanceId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string maintenanceId { get { return string.IsNullOrEmpty(this._maintenanceId) ? null : this._maintenanceId; } set { this._maintenanceId = value; } }
        private string _fleetPoNumber = null;
        public string FleetPoNumber { get { return this._fleetPoNumber; } set { this._fleetPoNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string fleetPoNumber { get { return string.IsNullOrEmpty(this._fleetPoNumber) ? null : this._fleetPoNumber; } set { this._fleetPoNumber = value; } }
        private string _reeferHours = null;
        public string ReeferHours { get { return this._reeferHours; } set { this._reeferHours = value; } }
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string reeferHours { get { return string.IsNullOrEmpty(this._reeferHours) ? null : this._reeferHours; } set { this._reeferHours = value; } }
        private string _trailerId = null;
        public string TrailerId { get { return this._trailerId; } set { this._trailerId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string trailerId { get { return string.IsNullOrEmpty(this._trailerId) ? null : this._trailerId; } set { this._trailerId = value; } }
        private string _tripNumber = null;
        public string TripNumber { get { return this._tripNumber; } set { this._tripNumber = value; } }
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string tripNumber { get { return string.IsNullOrEmpty(this._tripNumber) ? null : this._tripNumber; } set { this._tripNumber = value; } }
        private string _unitId = null;
        public string UnitId { get { return this._unitId; } set { this._unitId = value; } }
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string unitId { get { return string.IsNullOrEmpty(this._unitId) ? null : this._unitId; } set { this._unitId = value; } }
        private string _additionalFleetData1 = null;
        public string AdditionalFleetData1 { get { return this._additionalFleetData1; } set { this._additionalFleetData1 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string additionalFleetData1 { get { return string.IsNullOrEmpty(this._additionalFleetData1) ? null : this._additionalFleetData1; } set { this._additionalFleetData1 = value; } }
        private string _additionalFleetData2 = null;
        public string AdditionalFleetData2 { get { return this._additionalFleetData2; } set { this._additionalFleetData2 = value; } }
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string additionalFleetData2 { get { return string.IsNullOrEmpty(this._additionalFleetData2) ? null : this._additionalFleetData2; } set { this._additionalFleetData2 = value; } }
    }
}
