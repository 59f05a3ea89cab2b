/*
 * Holds one room rate entry, made up of stay duration, rate amount and rate tax, as strings that
 * serialize inside Lodging.roomRates. Each value is one private field behind a public property and
 * an internal DataMember property. The internal property maps empty to null so the member is
 * omitted, and Order fixes the sequence 1 to 3.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [Guid("85E1DD90-B166-4449-A3EF-3AA12D1D0C03")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class RoomRate
    {
        /// <summary>
        /// Kept as text, so a duration such as "3" is not parsed into a number or checked against
        /// the amount.
        /// </summary>
        private string _stayDuration;
        public string StayDuration
        {
            get { return _stayDuration; }
            set { _stayDuration = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string stayDuration
        {
            get
            {
                if (string.IsNullOrEmpty(this._stayDuration))
                {
                    return null;
                }
                return this._stayDuration;
            }
            set
            {
                this._stayDuration = value;
            }
        }

        private string _roomRateAmount;
        public string RoomRateAmount
        {
            get { return _roomRateAmount; }
            set { _roomRateAmount = value; }
        }

        /// <summary>
        /// Order 2 follows stayDuration. An empty amount is dropped, while "0" is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string roomRateAmount
        {
            get
            {
                if (string.IsNullOrEmpty(this._roomRateAmount))
                {
                    return null;
                }
                return this._roomRateAmount;
            }
            set
            {
                this._roomRateAmount = value;
            }
        }

        /// <summary>
        /// The tax is separate from the amount. Nothing here adds the two or checks one against the
        /// other.
        /// </summary>
        private string _roomRateTax;
        public string RoomRateTax
        {
            get { return _roomRateTax; }
            set { _roomRateTax = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string roomRateTax
        {
            get
            {
                if (string.IsNullOrEmpty(this._roomRateTax))
                {
                    return null;
                }
                return this._roomRateTax;
            }
            set
            {
                this._roomRateTax = value;
            }
        }
    }
}
