/*
 * Flags which card programs apply, commercial card, FSA, fleet card and eWIC, as booleans. Each
 * flag has a public property and an internal DataMember property with an explicit Name over one
 * private field. Only the internal ones are serialized, in Order 1 to 4.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F2EAFDD1-1FDB-40A3-9F2C-D7D299E3C8E6")]
    public class ProgramBitmap
    {
        private bool _commercialCard;

        public bool CommercialCard
        {
            get { return _commercialCard; }
            set { _commercialCard = value; }
        }

        /// <summary>
        /// With EmitDefaultValue = false a false flag is left out, so only true flags appear; when
        /// reading, an absent flag leaves the field at false.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "commercialCard", Order = 1)]
        internal bool commercialCard
        {
            get { return _commercialCard; }
            set { _commercialCard = value; }
        }

        private bool _fsa;

        public bool Fsa
        {
            get { return _fsa; }
            set { _fsa = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "fsa", Order = 2)]
        internal bool fsa
        {
            get { return _fsa; }
            set { _fsa = value; }
        }

        private bool _fleetCard;
        public bool FleetCard
        {
            get { return _fleetCard; }
            set { _fleetCard = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "fleetCard", Order = 3)]
        internal bool fleetCard
        {
            get { return _fleetCard; }
            set { _fleetCard = value; }
        }

        private bool _ewic;
        public bool Ewic
        {
            get { return _ewic; }
            set { _ewic = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "ewic", Order = 4)]
        internal bool ewic
        {
            get { return _ewic; }
            set { _ewic = value; }
        }
    }
}
