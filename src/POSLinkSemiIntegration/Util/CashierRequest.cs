/*
 * Holds the clerk, shift and station identifiers of a request. Each is a private string exposed
 * through a public pass-through property and through an internal DataMember twin. That twin turns
 * empty strings into null, so EmitDefaultValue = false leaves blank identifiers out of the
 * serialized output.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkCommon;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// Cashier Request
    /// </summary>
    [Guid("CE578612-E96D-4F72-B5A1-6D1FA9728928")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [System.Runtime.Serialization.DataContract]
    public class CashierRequest
    {
        #region Private Members
        /// <summary>
        /// Each field is null until set, so an identifier the caller never provides produces no
        /// element.
        /// </summary>
        private String _clerkId;
        private String _shiftId;
        private String _stationId;
        #endregion

        #region Public Members
        public string ClerkId
        {
            get { return _clerkId; }
            set { _clerkId = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 1)]
        internal string clerkId
        {
            get
            {
                // A value of "" becomes null and is omitted, while " " is not empty and is written
                // unchanged.
                if (String.IsNullOrEmpty(_clerkId)) { return null; }
                return _clerkId;
            }
            set { _clerkId = value; }
        }
        public string ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 2)]
        internal string shiftId
        {
            get
            {
                if (String.IsNullOrEmpty(_shiftId)) { return null; }
                return _shiftId;
            }
            set { _shiftId = value; }
        }
        public string StationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }
        /// <summary>
        /// Order 3 places stationId after clerkId and shiftId in the output, whichever of them are
        /// present.
        /// </summary>
        [System.Runtime.Serialization.DataMember(EmitDefaultValue = false, Order = 3)]
        internal string stationId
        {
            get
            {
                if (String.IsNullOrEmpty(_stationId)) { return null; }
                return _stationId;
            }
            set { _stationId = value; }
        }
        #endregion
    }
}
