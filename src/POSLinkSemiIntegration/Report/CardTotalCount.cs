/*
 * Holds twenty per-card-type transaction counts as strings, using the same card types and the same
 * Order sequence as CardTotalAmount. As a result, an amount and its count sit at matching
 * positions in their serialized objects. Every count is stored once and read through two
 * properties: a public one that returns it unchanged and an internal DataMember one that returns
 * null for empty text. Because EmitDefaultValue is false, the serializer omits those nulls, so an
 * empty or unset count never appears in the output.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// This Guid differs from the amount class's, giving this type its own COM identity. AutoDual
    /// exposes only the public PascalCase properties to COM clients; the internal camelCase ones
    /// exist for the data-contract serializer.
    /// </summary>
    [ComVisible(true)]
    [Guid("20D725AF-99B6-45BE-9766-F430D593A145")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [DataContract]
    public class CardTotalCount
    {
        /// <summary>
        /// Counts are kept as text, not integers. A count of "12" goes out as stored, no range or
        /// sign is enforced, and any arithmetic on them needs parsing by the caller.
        /// </summary>
        private string _visaCount;
        private string _masterCardCount;
        private string _amexCount;
        private string _dinersCount;
        private string _discoverCount;
        private string _jcbCount;
        private string _enRouteCount;
        private string _extendedCount;
        private string _visaFleetCount;
        private string _masterCardFleetCount;
        private string _fleetOneCount;
        private string _fleetwideCount;
        private string _fuelmanCount;
        private string _gascardCount;
        private string _voyagerCount;
        private string _wrightExpressCount;
        private string _interacCount;
        private string _cupCount;
        private string _maestroCount;
        /// <summary>
        /// No constructor or initializer sets these fields. A new instance, or one deserialized
        /// from an object with no elements, therefore serializes with no count members at all.
        /// </summary>
        private string _sinclairCount;

        /// <summary>
        /// COM and .NET callers read and write the count here. Null means it was never set, and an
        /// empty string is returned as is.
        /// </summary>
        public string VisaCount
        {
            get { return _visaCount; }
            set { _visaCount = value; }
        }

        /// <summary>
        /// The serialized element takes this property's camelCase name, not the public PascalCase
        /// one. Renaming the internal property therefore changes the output, while renaming the
        /// public one does not.
        /// </summary>
        [DataMember(Order = 1, EmitDefaultValue = false)]
        internal string visaCount
        {
            get {
                // With the field at null or "", this returns null and the member is skipped. With
                // "3", it returns "3", and the element carries 3 as text.
                if (string.IsNullOrEmpty(_visaCount)) {
                    return null;
                }
                return _visaCount;
            }
            // Any text the serializer reads for this element is stored unchanged, including
            // whitespace. That whitespace is not empty, so a later write emits it again.
            set { _visaCount = value; }
        }

        public string MasterCardCount
        {
            get { return _masterCardCount; }
            set { _masterCardCount = value; }
        }

        /// <summary>
        /// Order 2 places this right after the first count. Keeping the same Order numbers as the
        /// amount class keeps both outputs in step.
        /// </summary>
        [DataMember(Order = 2, EmitDefaultValue = false)]
        internal string masterCardCount
        {
            get {
                if (string.IsNullOrEmpty(_masterCardCount)) {
                    return null;
                }
                return _masterCardCount;
            }
            set { _masterCardCount = value; }
        }

        public string AmexCount
        {
            get { return _amexCount; }
            set { _amexCount = value; }
        }

        [DataMember(Order = 3, EmitDefaultValue = false)]
        internal string amexCount
        {
            get {
                if (string.IsNullOrEmpty(_amexCount)) {
                    return null;
                }
                return _amexCount;
            }
            set { _amexCount = value; }
        }

        public string DinersCount
        {
            get { return _dinersCount; }
            set { _dinersCount = value; }
        }

        [DataMember(Order = 4, EmitDefaultValue = false)]
        internal string dinersCount
        {
            get {
                if (string.IsNullOrEmpty(_dinersCount)) {
                    return null;
                }
                return _dinersCount;
            }
            set { _dinersCount = value; }
        }

        public string DiscoverCount
        {
            get { return _discoverCount; }
            set { _discoverCount = value; }
        }

        [DataMember(Order = 5, EmitDefaultValue = false)]
        internal string discoverCount
        {
            get {
                if (string.IsNullOrEmpty(_discoverCount)) {
                    return null;
                }
                return _discoverCount;
            }
            set { _discoverCount = value; }
        }

        public string JcbCount
        {
            get { return _jcbCount; }
            set { _jcbCount = value; }
        }

        [DataMember(Order = 6, EmitDefaultValue = false)]
        internal string jcbCount
        {
            get {
                if (string.IsNullOrEmpty(_jcbCount)) {
                    return null;
                }
                return _jcbCount;
            }
            set { _jcbCount = value; }
        }

        public string EnRouteCount
        {
            get { return _enRouteCount; }
            set { _enRouteCount = value; }
        }


        [DataMember(Order = 7, EmitDefaultValue = false)]
        internal string enRouteCount
        {
            get {
                if (string.IsNullOrEmpty(_enRouteCount)) {
                    return null;
                }
                return _enRouteCount;
            }
            set { _enRouteCount = value; }
        }

        public string ExtendedCount
        {
            get { return _extendedCount; }
            set { _extendedCount = value; }
        }
        [DataMember(Order = 8, EmitDefaultValue = false)]
        internal string extendedCount
        {
            get {
                if (string.IsNullOrEmpty(_extendedCount)) {
                    return null;
                }
                return _extendedCount;
            }
            set { _extendedCount = value; }
        }


        public string VisaFleetCount
        {
            get { return _visaFleetCount; }
            set { _visaFleetCount = value; }
        }
        [DataMember(Order = 9, EmitDefaultValue = false)]
        internal string visaFleetCount
        {
            get {
                if (string.IsNullOrEmpty(_visaFleetCount)) {
                    return null;
                }
                return _visaFleetCount;
            }
            set { _visaFleetCount = value; }
        }


        public string MasterCardFleetCount
        {
            get { return _masterCardFleetCount; }
            set { _masterCardFleetCount = value; }
        }
        /// <summary>
        /// The internal getter never alters a non-empty value; it only swaps empty for null.
        /// Formatting such as leading zeros therefore passes through to the output.
        /// </summary>
        [DataMember(Order = 10, EmitDefaultValue = false)]
        internal string masterCardFleetCount
        {
            get {
                if (string.IsNullOrEmpty(_masterCardFleetCount)) {
                    return null;
                }
                return _masterCardFleetCount;
            }
            set { _masterCardFleetCount = value; }
        }

        public string FleetOneCount
        {
            get { return _fleetOneCount; }
            set { _fleetOneCount = value; }
        }
        [DataMember(Order = 11, EmitDefaultValue = false)]
        internal string fleetOneCount
        {
            get {
                if (string.IsNullOrEmpty(_fleetOneCount)) {
                    return null;
                }
                return _fleetOneCount;
            }
            // An empty count does not survive a serializer round trip as empty. It is omitted on
            // write, so after reading back, the field is null and the public getter returns null
            // rather than "".
            set { _fleetOneCount = value; }
        }


        public string FleetwideCount
        {
            get { return _fleetwideCount; }
            set { _fleetwideCount = value; }
        }

        [DataMember(Order = 12, EmitDefaultValue = false)]
        internal string fleetwideCount
        {
            get {
                if (string.IsNullOrEmpty(_fleetwideCount)) {
                    return null;
                }
                return _fleetwideCount;
            }
            set { _fleetwideCount = value; }
        }

        public string FuelmanCount
        {
            get { return _fuelmanCount; }
            set { _fuelmanCount = value; }
        }
        /// <summary>
        /// Setting the public property to an empty string clears this count from the serialized
        /// output without any other flag.
        /// </summary>
        [DataMember(Order = 13, EmitDefaultValue = false)]
        internal string fuelmanCount
        {
            get {
                if (string.IsNullOrEmpty(_fuelmanCount)) {
                    return null;
                }
                return _fuelmanCount;
            }
            set { _fuelmanCount = value; }
        }

        public string GascardCount
        {
            get { return _gascardCount; }
            set { _gascardCount = value; }
        }

        [DataMember(Order = 14, EmitDefaultValue = false)]
        internal string gascardCount
        {
            get {
                if (string.IsNullOrEmpty(_gascardCount)) {
                    return null;
                }
                return _gascardCount;
            }
            set { _gascardCount = value; }
        }

        public string VoyagerCount
        {
            get { return _voyagerCount; }
            set { _voyagerCount = value; }
        }
        [DataMember(Order = 15, EmitDefaultValue = false)]
        internal string voyagerCount
        {
            get {
                if (string.IsNullOrEmpty(_voyagerCount)) {
                    return null;
                }
                return _voyagerCount;
            }
            set { _voyagerCount = value; }
        }


        public string WrightExpressCount
        {
            get { return _wrightExpressCount; }
            set { _wrightExpressCount = value; }
        }
        /// <summary>
        /// No check links this count to its amount. A count can be written while the matching
        /// amount is empty and therefore omitted, or the reverse.
        /// </summary>
        [DataMember(Order = 16, EmitDefaultValue = false)]
        internal string wrightExpressCount
        {
            get {
                if (string.IsNullOrEmpty(_wrightExpressCount)) {
                    return null;
                }
                return _wrightExpressCount;
            }
            set { _wrightExpressCount = value; }
        }

        public string InteracCount
        {
            get { return _interacCount; }
            set { _interacCount = value; }
        }

        [DataMember(Order = 17, EmitDefaultValue = false)]
        internal string interacCount
        {
            get {
                if (string.IsNullOrEmpty(_interacCount)) {
                    return null;
                }
                return _interacCount;
            }
            set { _interacCount = value; }
        }

        public string CupCount
        {
            get { return _cupCount; }
            set { _cupCount = value; }
        }
        [DataMember(Order = 18, EmitDefaultValue = false)]
        internal string cupCount
        {
            get {
                if (string.IsNullOrEmpty(_cupCount)) {
                    return null;
                }
                return _cupCount;
            }
            set { _cupCount = value; }
        }

        public string MaestroCount
        {
            get { return _maestroCount; }
            set { _maestroCount = value; }
        }
        [DataMember(Order = 19, EmitDefaultValue = false)]
        internal string maestroCount
        {
            get {
                if (string.IsNullOrEmpty(_maestroCount)) {
                    return null;
                }
                return _maestroCount;
            }
            set { _maestroCount = value; }
        }

        public string SinclairCount
        {
            get { return _sinclairCount; }
            set { _sinclairCount = value; }
        }
        /// <summary>
        /// This is the last member, at Order 20. A count added after it would take Order 21 to land
        /// at the end of the output.
        /// </summary>
        [DataMember(Order = 20, EmitDefaultValue = false)]
        internal string sinclairCount
        {
            get {
                if (string.IsNullOrEmpty(_sinclairCount)) {
                    return null;
                }
                return _sinclairCount;
            }
            // Like the other internal setters, this is how deserialized text reaches the shared
            // field, which makes it readable through the public property of this pair.
            set { _sinclairCount = value; }
        }
    }
}
