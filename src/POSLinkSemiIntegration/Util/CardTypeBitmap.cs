/*
 * Carries twenty-two boolean flags in a shape a DataContract serializer can read and write. Each
 * flag has one private field reached by two properties: a public one for callers and an internal
 * lowercase one marked DataMember, which is the only one serialized. Every DataMember sets
 * EmitDefaultValue to false, so only true flags appear in the output, in Order 1 through 22. Flags
 * missing from incoming data stay false, because nothing gives the fields another value.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1C5E2516-6CEA-44CE-B25D-C5A4A792C5D9")]
    public class CardTypeBitmap
    {
        /// <summary>
        /// One field backs both Visa and visa; no constructor or initializer sets it, so a new
        /// instance starts with this flag, like every other, false.
        /// </summary>
        private bool _visa;
        public bool Visa
        {
            get
            {
                return _visa;
            }
            set
            {
                _visa = value;
            }
        }
        /// <summary>
        /// Order 1: with Visa true the output starts with visa; with Visa false the member is
        /// omitted rather than written as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal bool visa
        {
            get
            {
                return _visa;
            }
            set
            {
                _visa = value;
            }
        }
        private bool _masterCard;
        public bool MasterCard
        {
            get
            {
                return _masterCard;
            }
            set
            {
                _masterCard = value;
            }
        }
        /// <summary>
        /// Order 2. With Visa and MasterCard both true, the output has exactly two members, visa
        /// then masterCard, and nothing for the other twenty flags.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal bool masterCard
        {
            get
            {
                return _masterCard;
            }
            set
            {
                _masterCard = value;
            }
        }
        private bool _amex;
        public bool Amex
        {
            get
            {
                return _amex;
            }
            set
            {
                _amex = value;
            }
        }
        /// <summary>
        /// Order 3: reading data that lacks amex leaves _amex false, the same value a false Amex
        /// would give on output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal bool amex
        {
            get
            {
                return _amex;
            }
            set
            {
                _amex = value;
            }
        }
        private bool _discover;
        public bool Discover
        {
            get
            {
                return _discover;
            }
            set
            {
                _discover = value;
            }
        }
        /// <summary>
        /// Order 4. Setting Discover and then reading discover gives the same value, because both
        /// properties wrap _discover without conversion.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal bool discover
        {
            get
            {
                return _discover;
            }
            set
            {
                _discover = value;
            }
        }
        private bool _dinerClub;
        public bool DinerClub
        {
            get
            {
                return _dinerClub;
            }
            set
            {
                _dinerClub = value;
            }
        }
        /// <summary>
        /// Order 5: unlike the string members in BatchHistory, these bool getters need no null
        /// mapping, because false is already the default that EmitDefaultValue drops.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal bool dinerClub
        {
            get
            {
                return _dinerClub;
            }
            set
            {
                _dinerClub = value;
            }
        }
        private bool _enRoute;
        public bool EnRoute
        {
            get
            {
                return _enRoute;
            }
            set
            {
                _enRoute = value;
            }
        }
        /// <summary>
        /// Order 6. Order only fixes where enRoute appears among the written members; it holds no
        /// slot when the flag is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal bool enRoute
        {
            get
            {
                return _enRoute;
            }
            set
            {
                _enRoute = value;
            }
        }
        private bool _jcb;
        public bool Jcb
        {
            get
            {
                return _jcb;
            }
            set
            {
                _jcb = value;
            }
        }
        /// <summary>
        /// Order 7: if Jcb alone is true, jcb is the only member written, even though six members
        /// come before it in order.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal bool jcb
        {
            get
            {
                return _jcb;
            }
            set
            {
                _jcb = value;
            }
        }
        private bool _revolutionCard;
        public bool RevolutionCard
        {
            get
            {
                return _revolutionCard;
            }
            set
            {
                _revolutionCard = value;
            }
        }
        /// <summary>
        /// Order 8: assigning either RevolutionCard or revolutionCard changes the one field, so the
        /// two never disagree.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal bool revolutionCard
        {
            get
            {
                return _revolutionCard;
            }
            set
            {
                _revolutionCard = value;
            }
        }
        private bool _visaFleet;
        public bool VisaFleet
        {
            get
            {
                return _visaFleet;
            }
            set
            {
                _visaFleet = value;
            }
        }
        /// <summary>
        /// Order 9. The flags are independent: setting VisaFleet true neither sets nor clears Visa.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal bool visaFleet
        {
            get
            {
                return _visaFleet;
            }
            set
            {
                _visaFleet = value;
            }
        }
        private bool _masterCardFleet;
        public bool MasterCardFleet
        {
            get
            {
                return _masterCardFleet;
            }
            set
            {
                _masterCardFleet = value;
            }
        }
        /// <summary>
        /// Order 10: like every member here it is internal, so code in other assemblies sets this
        /// flag through MasterCardFleet.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal bool masterCardFleet
        {
            get
            {
                return _masterCardFleet;
            }
            set
            {
                _masterCardFleet = value;
            }
        }
        private bool _fleetOne;
        public bool FleetOne
        {
            get
            {
                return _fleetOne;
            }
            set
            {
                _fleetOne = value;
            }
        }
        /// <summary>
        /// Order 11: written only when FleetOne is true.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal bool fleetOne
        {
            get
            {
                return _fleetOne;
            }
            set
            {
                _fleetOne = value;
            }
        }
        private bool _fleetwide;
        public bool Fleetwide
        {
            get
            {
                return _fleetwide;
            }
            set
            {
                _fleetwide = value;
            }
        }
        /// <summary>
        /// Order 12. The setters do no checks and raise no notification; the last assignment wins.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal bool fleetwide
        {
            get
            {
                return _fleetwide;
            }
            set
            {
                _fleetwide = value;
            }
        }
        private bool _fuelman;
        public bool Fuelman
        {
            get
            {
                return _fuelman;
            }
            set
            {
                _fuelman = value;
            }
        }
        /// <summary>
        /// Order 13: after data with fuelman true is read, Fuelman also reports true through the
        /// shared field.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal bool fuelman
        {
            get
            {
                return _fuelman;
            }
            set
            {
                _fuelman = value;
            }
        }
        private bool _gascard;
        public bool Gascard
        {
            get
            {
                return _gascard;
            }
            set
            {
                _gascard = value;
            }
        }
        /// <summary>
        /// Order 14. With gascard and voyager both true, gascard comes before voyager in the output
        /// because of their Order values.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal bool gascard
        {
            get
            {
                return _gascard;
            }
            set
            {
                _gascard = value;
            }
        }
        private bool _voyager;
        public bool Voyager
        {
            get
            {
                return _voyager;
            }
            set
            {
                _voyager = value;
            }
        }
        /// <summary>
        /// Order 15: DataMember sets no Name, so the member name written to the data is the
        /// lowercase voyager, not Voyager.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal bool voyager
        {
            get
            {
                return _voyager;
            }
            set
            {
                _voyager = value;
            }
        }
        private bool _wrightExpress;
        public bool WrightExpress
        {
            get
            {
                return _wrightExpress;
            }
            set
            {
                _wrightExpress = value;
            }
        }
        /// <summary>
        /// Order 16: omitted when WrightExpress is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal bool wrightExpress
        {
            get
            {
                return _wrightExpress;
            }
            set
            {
                _wrightExpress = value;
            }
        }
        private bool _interac;
        public bool Interac
        {
            get
            {
                return _interac;
            }
            set
            {
                _interac = value;
            }
        }
        /// <summary>
        /// Order 17. Reading data where interac is written as false gives the same result as data
        /// where it is missing.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal bool interac
        {
            get
            {
                return _interac;
            }
            set
            {
                _interac = value;
            }
        }
        private bool _cup;
        public bool Cup
        {
            get
            {
                return _cup;
            }
            set
            {
                _cup = value;
            }
        }
        /// <summary>
        /// Order 18: Cup and cup differ only in case and visibility, and both use _cup.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal bool cup
        {
            get
            {
                return _cup;
            }
            set
            {
                _cup = value;
            }
        }
        private bool _maestro;
        public bool Maestro
        {
            get
            {
                return _maestro;
            }
            set
            {
                _maestro = value;
            }
        }
        /// <summary>
        /// Order 19: written only when Maestro is true.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal bool maestro
        {
            get
            {
                return _maestro;
            }
            set
            {
                _maestro = value;
            }
        }
        private bool _sinclair;
        public bool Sinclair
        {
            get
            {
                return _sinclair;
            }
            set
            {
                _sinclair = value;
            }
        }
        /// <summary>
        /// Order 20. Order values in this class run from 1 to 22 with no gap and no repeat.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal bool sinclair
        {
            get
            {
                return _sinclair;
            }
            set
            {
                _sinclair = value;
            }
        }
        private bool _giftOrLoyalty;
        public bool GiftOrLoyalty
        {
            get
            {
                return _giftOrLoyalty;
            }
            set
            {
                _giftOrLoyalty = value;
            }
        }
        /// <summary>
        /// Order 21: written only when GiftOrLoyalty is true.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal bool giftOrLoyalty
        {
            get
            {
                return _giftOrLoyalty;
            }
            set
            {
                _giftOrLoyalty = value;
            }
        }
        private bool _other;
        public bool Other
        {
            get
            {
                return _other;
            }
            set
            {
                _other = value;
            }
        }
        /// <summary>
        /// Order 22, the highest, so when Other is true it is always the last member written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal bool other
        {
            get
            {
                return _other;
            }
            set
            {
                _other = value;
            }
        }
    }
}
