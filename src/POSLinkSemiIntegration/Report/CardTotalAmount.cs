/*
 * Holds twenty per-card-type totals as strings and exposes them both to COM clients and to the
 * data-contract serializer. Each value lives in one private field reached through two properties:
 * a public one that returns the field unchanged, and an internal DataMember one that reports an
 * empty field as null. Because EmitDefaultValue is false, that null makes the serializer leave the
 * member out. Only totals that hold text appear in the output, in the fixed sequence set by Order
 * 1 to 20. Nothing here parses, checks or relates the values.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// The fixed Guid keeps this COM class identity the same across builds. With AutoDual, the
    /// class interface is generated from the public members in declaration order, so adding,
    /// removing or reordering public properties changes the layout that early-bound COM clients
    /// were built against. Internal members are not exposed to COM.
    /// </summary>
    [ComVisible(true)]
    [Guid("91A20588-EFBD-42CC-B771-23AD43335714")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract]
    public class CardTotalAmount
    {
        /// <summary>
        /// These backing fields start as null and are the only storage. The public and internal
        /// property of a pair read and write the same field, so a value set through either one is
        /// visible through the other.
        /// </summary>
        private string _visaAmount;
        private string _masterCardAmount;
        private string _amexAmount;
        private string _dinersAmount;
        private string _discoverAmount;
        private string _jcbAmount;
        private string _enRouteAmount;
        private string _extendedAmount;
        private string _visaFleetAmount;
        private string _masterCardFleetAmount;
        private string _fleetOneAmount;
        private string _fleetwideAmount;
        private string _fuelmanAmount;
        private string _gascardAmount;
        private string _voyagerAmount;
        private string _wrightExpressAmount;
        private string _interacAmount;
        private string _cupAmount;
        private string _maestroAmount;
        private string _sinclairAmount;

        /// <summary>
        /// Returns the raw field, so callers see an empty string as empty and an unset total as
        /// null. Only the internal twin folds empty into null.
        /// </summary>
        public string VisaAmount
        {
            get { return _visaAmount; }
            set { _visaAmount = value; }
        }

        /// <summary>
        /// With no Name given, the member is written under the property's own camelCase name. Order
        /// 1 puts it first, because the serializer writes members by ascending Order; changing
        /// these numbers changes the element sequence that readers of the output see.
        /// </summary>
        [DataMember(Order = 1, EmitDefaultValue = false)]
        internal string visaAmount
        {
            get {
                // Empty string and null both become null here. For example, a stored value of ""
                // yields null, so no element is written. A value of "125.00" is returned and
                // written as is. The public getter still returns "" in the first case.
                if (string.IsNullOrEmpty(_visaAmount)) {
                    return null;
                }
                return _visaAmount;
            }
            // During deserialization the serializer stores the element text through this setter
            // unchanged, so the value is also visible through the public property. If the element
            // is absent, the field stays null, because no initializer or constructor assigns it.
            set { _visaAmount = value; }
        }

        public string MasterCardAmount
        {
            get { return _masterCardAmount; }
            set { _masterCardAmount = value; }
        }

        /// <summary>
        /// This pair follows the same pattern as the Order 1 pair: empty or null is omitted from
        /// the output, and anything else, including whitespace, is written as is.
        /// </summary>
        [DataMember(Order = 2, EmitDefaultValue = false)]
        internal string masterCardAmount
        {
            get {
                if (string.IsNullOrEmpty(_masterCardAmount)) {
                    return null;
                }
                return _masterCardAmount;
            }
            set { _masterCardAmount = value; }
        }

        public string AmexAmount
        {
            get { return _amexAmount; }
            set { _amexAmount = value; }
        }

        [DataMember(Order = 3, EmitDefaultValue = false)]
        internal string amexAmount
        {
            get {
                if (string.IsNullOrEmpty(_amexAmount)) {
                    return null;
                }
                return _amexAmount;
            }
            set { _amexAmount = value; }
        }

        public string DinersAmount
        {
            get { return _dinersAmount; }
            set { _dinersAmount = value; }
        }

        [DataMember(Order = 4, EmitDefaultValue = false)]
        internal string dinersAmount
        {
            get {
                if (string.IsNullOrEmpty(_dinersAmount)) {
                    return null;
                }
                return _dinersAmount;
            }
            set { _dinersAmount = value; }
        }

        public string DiscoverAmount
        {
            get { return _discoverAmount; }
            set { _discoverAmount = value; }
        }

        [DataMember(Order = 5, EmitDefaultValue = false)]
        internal string discoverAmount
        {
            get {
                if (string.IsNullOrEmpty(_discoverAmount)) {
                    return null;
                }
                return _discoverAmount;
            }
            set { _discoverAmount = value; }
        }

        public string JcbAmount
        {
            get { return _jcbAmount; }
            set { _jcbAmount = value; }
        }

        [DataMember(Order = 6, EmitDefaultValue = false)]
        internal string jcbAmount
        {
            get {
                if (string.IsNullOrEmpty(_jcbAmount)) {
                    return null;
                }
                return _jcbAmount;
            }
            set { _jcbAmount = value; }
        }

        public string EnRouteAmount
        {
            get { return _enRouteAmount; }
            set { _enRouteAmount = value; }
        }


        /// <summary>
        /// The Order values here run from 1 to 20 without gaps. A new member can take any Order,
        /// and where it lands in the output follows from its number relative to these.
        /// </summary>
        [DataMember(Order = 7, EmitDefaultValue = false)]
        internal string enRouteAmount
        {
            get {
                if (string.IsNullOrEmpty(_enRouteAmount)) {
                    return null;
                }
                return _enRouteAmount;
            }
            set { _enRouteAmount = value; }
        }

        public string ExtendedAmount
        {
            get { return _extendedAmount; }
            set { _extendedAmount = value; }
        }
        /// <summary>
        /// Only emptiness is tested. A value of "0" is not empty, so a zero total is still written,
        /// while an empty one is dropped.
        /// </summary>
        [DataMember(Order = 8, EmitDefaultValue = false)]
        internal string extendedAmount
        {
            get {
                if (string.IsNullOrEmpty(_extendedAmount)) {
                    return null;
                }
                return _extendedAmount;
            }
            set { _extendedAmount = value; }
        }


        public string VisaFleetAmount
        {
            get { return _visaFleetAmount; }
            set { _visaFleetAmount = value; }
        }
        [DataMember(Order = 9, EmitDefaultValue = false)]
        internal string visaFleetAmount
        {
            get {
                if (string.IsNullOrEmpty(_visaFleetAmount)) {
                    return null;
                }
                return _visaFleetAmount;
            }
            set { _visaFleetAmount = value; }
        }


        public string MasterCardFleetAmount
        {
            get { return _masterCardFleetAmount; }
            set { _masterCardFleetAmount = value; }
        }
        /// <summary>
        /// The setter does no trimming or null conversion. An empty string set here stays empty in
        /// the field until the internal getter turns it into null on the way out.
        /// </summary>
        [DataMember(Order = 10, EmitDefaultValue = false)]
        internal string masterCardFleetAmount
        {
            get {
                if (string.IsNullOrEmpty(_masterCardFleetAmount)) {
                    return null;
                }
                return _masterCardFleetAmount;
            }
            set { _masterCardFleetAmount = value; }
        }

        public string FleetOneAmount
        {
            get { return _fleetOneAmount; }
            set { _fleetOneAmount = value; }
        }
        [DataMember(Order = 11, EmitDefaultValue = false)]
        internal string fleetOneAmount
        {
            get {
                if (string.IsNullOrEmpty(_fleetOneAmount)) {
                    return null;
                }
                return _fleetOneAmount;
            }
            set { _fleetOneAmount = value; }
        }


        public string FleetwideAmount
        {
            get { return _fleetwideAmount; }
            set { _fleetwideAmount = value; }
        }

        [DataMember(Order = 12, EmitDefaultValue = false)]
        internal string fleetwideAmount
        {
            get {
                if (string.IsNullOrEmpty(_fleetwideAmount)) {
                    return null;
                }
                return _fleetwideAmount;
            }
            set { _fleetwideAmount = value; }
        }

        /// <summary>
        /// Nothing ties this amount to the matching count in CardTotalCount; keeping the two
        /// classes' pairs aligned is up to the code that fills them.
        /// </summary>
        public string FuelmanAmount
        {
            get { return _fuelmanAmount; }
            set { _fuelmanAmount = value; }
        }
        [DataMember(Order = 13, EmitDefaultValue = false)]
        internal string fuelmanAmount
        {
            get {
                if (string.IsNullOrEmpty(_fuelmanAmount)) {
                    return null;
                }
                return _fuelmanAmount;
            }
            set { _fuelmanAmount = value; }
        }

        public string GascardAmount
        {
            get { return _gascardAmount; }
            set { _gascardAmount = value; }
        }

        [DataMember(Order = 14, EmitDefaultValue = false)]
        internal string gascardAmount
        {
            get {
                if (string.IsNullOrEmpty(_gascardAmount)) {
                    return null;
                }
                return _gascardAmount;
            }
            set { _gascardAmount = value; }
        }

        public string VoyagerAmount
        {
            get { return _voyagerAmount; }
            set { _voyagerAmount = value; }
        }
        [DataMember(Order = 15, EmitDefaultValue = false)]
        internal string voyagerAmount
        {
            get {
                if (string.IsNullOrEmpty(_voyagerAmount)) {
                    return null;
                }
                return _voyagerAmount;
            }
            set { _voyagerAmount = value; }
        }


        public string WrightExpressAmount
        {
            get { return _wrightExpressAmount; }
            set { _wrightExpressAmount = value; }
        }
        /// <summary>
        /// Because both properties share storage, writing null through the public setter and
        /// writing "" through the internal one give the same serialized result: the member is
        /// omitted.
        /// </summary>
        [DataMember(Order = 16, EmitDefaultValue = false)]
        internal string wrightExpressAmount
        {
            get {
                if (string.IsNullOrEmpty(_wrightExpressAmount)) {
                    return null;
                }
                return _wrightExpressAmount;
            }
            set { _wrightExpressAmount = value; }
        }

        public string InteracAmount
        {
            get { return _interacAmount; }
            set { _interacAmount = value; }
        }

        [DataMember(Order = 17, EmitDefaultValue = false)]
        internal string interacAmount
        {
            get {
                if (string.IsNullOrEmpty(_interacAmount)) {
                    return null;
                }
                return _interacAmount;
            }
            set { _interacAmount = value; }
        }

        public string CupAmount
        {
            get { return _cupAmount; }
            set { _cupAmount = value; }
        }
        [DataMember(Order = 18, EmitDefaultValue = false)]
        internal string cupAmount
        {
            get {
                if (string.IsNullOrEmpty(_cupAmount)) {
                    return null;
                }
                return _cupAmount;
            }
            set { _cupAmount = value; }
        }

        public string MaestroAmount
        {
            get { return _maestroAmount; }
            set { _maestroAmount = value; }
        }
        [DataMember(Order = 19, EmitDefaultValue = false)]
        internal string maestroAmount
        {
            get {
                if (string.IsNullOrEmpty(_maestroAmount)) {
                    return null;
                }
                return _maestroAmount;
            }
            set { _maestroAmount = value; }
        }

        public string SinclairAmount
        {
            get { return _sinclairAmount; }
            set { _sinclairAmount = value; }
        }
        /// <summary>
        /// Order 20 is the last member, so this element, when present, closes the serialized
        /// object.
        /// </summary>
        [DataMember(Order = 20, EmitDefaultValue = false)]
        internal string sinclairAmount
        {
            get {
                if (string.IsNullOrEmpty(_sinclairAmount)) {
                    return null;
                }
                return _sinclairAmount;
            }
            set { _sinclairAmount = value; }
        }

    }
}
