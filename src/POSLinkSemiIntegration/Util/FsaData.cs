/*
 * Holds FSA amounts split by category, plus a force-FSA setting; the categories are healthcare,
 * prescription, vision, dental, clinical, copay, transit and over the counter. Each amount is a
 * string in a private field that a public property and an internal DataMember property both read
 * and write. Only the internal ones are serialized, in Order 1 to 9, and their getters turn empty
 * strings into null so EmitDefaultValue = false leaves them out. IsAmountEmpty lets other code in
 * the assembly ask whether any amount was supplied. The force-FSA value is kept as a string and
 * converted to and from its enum by Common.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3331747A-9A02-41FD-AE5A-8F3347FDC27C")]
    public class FsaData
    {
        /// <summary>
        /// Returns true only when all eight amount fields are null or empty; the force-FSA field is
        /// not consulted. Example: with only CopayAmount = "5.00", the copay check clears isEmpty
        /// and the method returns false; with ForceFsa set but every amount empty, it returns true.
        /// </summary>
        internal bool IsAmountEmpty()
        {
            // Starts as empty and any non-empty field flips it; the checks do not stop early, and
            // a new amount field is counted only once a matching check is added here.
            bool isEmpty = true;

            // Tests the raw fields rather than the internal getters, with the same
            // empty-means-absent rule, so a value of "" counts as no amount.
            if (!string.IsNullOrEmpty(_healthCareAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_rxAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_visionAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_dentalAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_clinicalAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_copayAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_transitAmount))
                isEmpty = false;

            if (!string.IsNullOrEmpty(_overTheCounterAmount))
                isEmpty = false;

            return isEmpty;
        }

        private string _healthCareAmount;

        public string HealthCareAmount
        {
            get { return _healthCareAmount; }
            set { _healthCareAmount = value; }
        }

        /// <summary>
        /// Order 1 to 8 follows the same category order as the checks in IsAmountEmpty. Because the
        /// getters return null for empty, an all-empty object serializes with no amount members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string healthCareAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_healthCareAmount))
                    return null;

                return _healthCareAmount;
            }
            set { _healthCareAmount = value; }
        }

        private string _rxAmount;

        public string RxAmount
        {
            get { return _rxAmount; }
            set { _rxAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string rxAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_rxAmount))
                    return null;

                return _rxAmount;
            }
            set { _rxAmount = value; }
        }

        private string _visionAmount;

        public string VisionAmount
        {
            get { return _visionAmount; }
            set { _visionAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string visionAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_visionAmount))
                    return null;

                return _visionAmount;
            }
            set { _visionAmount = value; }
        }

        private string _dentalAmount;

        public string DentalAmount
        {
            get { return _dentalAmount; }
            set { _dentalAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string dentalAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_dentalAmount))
                    return null;

                return _dentalAmount;
            }
            set { _dentalAmount = value; }
        }

        private string _clinicalAmount;

        public string ClinicalAmount
        {
            get { return _clinicalAmount; }
            set { _clinicalAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string clinicalAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_clinicalAmount))
                    return null;

                return _clinicalAmount;
            }
            set { _clinicalAmount = value; }
        }

        private string _copayAmount;

        public string CopayAmount
        {
            get { return _copayAmount; }
            set { _copayAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string copayAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_copayAmount))
                    return null;

                return _copayAmount;
            }
            set { _copayAmount = value; }
        }

        private string _transitAmount;

        public string TransitAmount
        {
            get { return _transitAmount; }
            set { _transitAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string transitAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_transitAmount))
                    return null;

                return _transitAmount;
            }
            set { _transitAmount = value; }
        }

        private string _overTheCounterAmount;

        public string OverTheCounterAmount
        {
            get { return _overTheCounterAmount; }
            set { _overTheCounterAmount = value; }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string overTheCounterAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_overTheCounterAmount))
                    return null;

                return _overTheCounterAmount;
            }
            set { _overTheCounterAmount = value; }
        }

        private string _forceFsa;
        /// <summary>
        /// Stored as the string form from Common.ParseForceFsaToString, and each read parses it
        /// again through Common.ParseStringToForceFsa, so the enum and the serialized forceFsa come
        /// from the same field.
        /// </summary>
        public ForceFsa ForceFsa
        {
            get { return Common.ParseStringToForceFsa(_forceFsa); }
            set { _forceFsa = Common.ParseForceFsaToString(value); }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string forceFsa
        {
            get
            {
                if (string.IsNullOrEmpty(_forceFsa))
                    return null;

                return _forceFsa;
            }
            // A deserialized forceFsa string is stored unchanged and is interpreted only when
            // ForceFsa is read.
            set { _forceFsa = value; }
        }
    }
}
