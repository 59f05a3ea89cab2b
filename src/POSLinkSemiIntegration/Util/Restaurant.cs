/*
 * Carries a table number, guest number and ticket number as plain strings in a data contract that
 * COM clients can also reach. Each value lives in one private field with two properties: a public
 * one for callers and an internal DataMember one for the serializer, whose getter reports an empty
 * string as null so the element is dropped from output.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("26F683AD-30AA-4BA7-89ED-33913EDFCEC6")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Restaurant
    {
        /// <summary>
        /// No value is checked or trimmed; whatever is set comes back unchanged from TableNumber.
        /// </summary>
        private string _tableNumber;
        public string TableNumber
        {
            get { return _tableNumber; }
            set { _tableNumber = value; }
        }
        /// <summary>
        /// Orders 1 to 3 in this class fix the serialized element order; renumbering changes the
        /// layout the serializer writes and expects.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string tableNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_tableNumber)) ? null : _tableNumber;
            }
            set
            {
                _tableNumber = value;
            }
        }

        private string _guestNumber;
        public string GuestNumber
        {
            get { return _guestNumber; }
            set { _guestNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string guestNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_guestNumber)) ? null : _guestNumber;
            }
            set
            {
                _guestNumber = value;
            }
        }

        private string _ticketNumber;
        public string TicketNumber
        {
            get { return _ticketNumber; }
            set { _ticketNumber = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string ticketNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_ticketNumber)) ? null : _ticketNumber;
            }
            set
            {
                _ticketNumber = value;
            }
        }
    }
}
