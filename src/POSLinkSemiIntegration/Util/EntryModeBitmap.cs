/*
 * Records which card entry modes apply, as five boolean flags serialized through a data contract.
 * Each flag has a public property and an internal lowercase one with DataMember, both over one
 * private field. Name pins the serialized member names, so renaming the internal properties does
 * not change the output. Because EmitDefaultValue is off and false is the bool default, only flags
 * set to true are written, and a flag missing from incoming data stays false.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("629EF1F7-8BDA-4258-8310-85C3EF31179A")]
    public class EntryModeBitmap
    {
        private bool _manual;
        public bool Manual
        {
            get { return _manual; }
            set { _manual = value; }
        }

        /// <summary>
        /// Order 1 through 5 fixes the member sequence: manual, swipe, chip, contactless, scan.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "manual", Order = 1)]
        internal bool manual
        {
            get { return _manual; }
            set { _manual = value; }
        }

        private bool _swipe;
        public bool Swipe
        {
            get { return _swipe; }
            set { _swipe = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "swipe", Order = 2)]
        internal bool swipe
        {
            get { return _swipe; }
            set { _swipe = value; }
        }
        private bool _chip;
        public bool Chip
        {
            get { return _chip; }
            set { _chip = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "chip", Order = 3)]
        internal bool chip
        {
            get { return _chip; }
            set { _chip = value; }
        }
        private bool _contactless;
        public bool Contactless
        {
            get { return _contactless; }
            set { _contactless = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "contactless", Order = 4)]
        internal bool contactless
        {
            get { return _contactless; }
            set { _contactless = value; }
        }
        private bool _scan;
        public bool Scan
        {
            get { return _scan; }
            set { _scan = value; }
        }

        [DataMember(EmitDefaultValue = false, Name = "scan", Order = 5)]
        internal bool scan
        {
            get { return _scan; }
            set { _scan = value; }
        }
    }
}
