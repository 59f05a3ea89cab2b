/*
 * Holds thirteen EMV values for a report as strings and extends EmvTag. The first twelve use the
 * same names and Order values as PaymentEmvTag, and PanSequenceNumber follows at Order 13. Each
 * value has one private field, a public property that COM and .NET callers use and that returns
 * the field unchanged, and an internal DataMember property for the data contract serializer, which
 * reports an empty string as null so it is omitted. Cvm is stored as a string code and converted
 * to and from its enum through Common helpers.
 */
using System;
using System.Runtime.InteropServices;
using POSLinkSemiIntegration.Const;
using POSLinkCommon;
using POSLinkAdmin.Const;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// This class consists of EMV information for report.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("C28EB0EE-FC80-4DC4-B3AB-7B21FF57EB89"),
        ClassInterface(ClassInterfaceType.AutoDual)]
    public class ReportEmvTag : EmvTag
    {
        /// <summary>
        /// One field backs both Tc and tc, so a value set through the public property is the one
        /// serialized, and a deserialized value is what Tc returns.
        /// </summary>
        private string _tc;
        public string Tc
        {
            get { return _tc; }
            set
            {
                _tc = value;
            }
        }
        /// <summary>
        /// Order fixes the element sequence within this class only; data members inherited from
        /// EmvTag, if any, come before all of these.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string tc
        {
            get
            {
                // Null and "" both become null here and are then skipped because EmitDefaultValue
                // is false; " " is not empty and is written.
                if (string.IsNullOrEmpty(_tc))
                {
                    return null;
                }
                else
                {
                    return _tc;
                }
            }
            set { _tc = value; }
        }
        private string _tvr;
        public string Tvr
        {
            get { return _tvr; }
            set
            {
                _tvr = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string tvr
        {
            get
            {
                if (string.IsNullOrEmpty(_tvr))
                {
                    return null;
                }
                else
                {
                    return _tvr;
                }
            }
            set { _tvr = value; }
        }
        /// <summary>
        /// Aid text is stored as given, with no length or format check.
        /// </summary>
        private string _aid;
        public string Aid
        {
            get { return _aid; }
            set
            {
                _aid = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string aid
        {
            get
            {
                if (string.IsNullOrEmpty(_aid))
                {
                    return null;
                }
                else
                {
                    return _aid;
                }
            }
            set { _aid = value; }
        }
        private string _tsi;
        public string Tsi
        {
            get { return _tsi; }
            set
            {
                _tsi = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string tsi
        {
            get
            {
                if (string.IsNullOrEmpty(_tsi))
                {
                    return null;
                }
                else
                {
                    return _tsi;
                }
            }
            set { _tsi = value; }
        }
        /// <summary>
        /// Atc stays a string, so leading zeros are kept and no numeric range is enforced.
        /// </summary>
        private string _atc;
        public string Atc
        {
            get { return _atc; }
            set
            {
                _atc = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string atc
        {
            get
            {
                if (string.IsNullOrEmpty(_atc))
                {
                    return null;
                }
                else
                {
                    return _atc;
                }
            }
            set { _atc = value; }
        }
        private string _appLabel;
        public string AppLabel
        {
            get { return _appLabel; }
            set
            {
                _appLabel = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string appLabel
        {
            get
            {
                if (string.IsNullOrEmpty(_appLabel))
                {
                    return null;
                }
                else
                {
                    return _appLabel;
                }
            }
            set { _appLabel = value; }
        }
        private string _appPreferName;
        public string AppPreferName
        {
            get { return _appPreferName; }
            set
            {
                _appPreferName = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string appPreferName
        {
            get
            {
                if (string.IsNullOrEmpty(_appPreferName))
                {
                    return null;
                }
                else
                {
                    return _appPreferName;
                }
            }
            set { _appPreferName = value; }
        }
        /// <summary>
        /// Iad and Arc are pass-through strings with no validation here.
        /// </summary>
        private string _iad;
        public string Iad
        {
            get { return _iad; }
            set
            {
                _iad = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string iad
        {
            get
            {
                if (string.IsNullOrEmpty(_iad))
                {
                    return null;
                }
                else
                {
                    return _iad;
                }
            }
            set { _iad = value; }
        }
        private string _arc;
        public string Arc
        {
            get { return _arc; }
            set
            {
                _arc = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string arc
        {
            get
            {
                if (string.IsNullOrEmpty(_arc))
                {
                    return null;
                }
                else
                {
                    return _arc;
                }
            }
            set { _arc = value; }
        }
        private string _cid;
        public string Cid
        {
            get { return _cid; }
            set
            {
                _cid = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string cid
        {
            get
            {
                if (string.IsNullOrEmpty(_cid))
                {
                    return null;
                }
                else
                {
                    return _cid;
                }
            }
            set { _cid = value; }
        }
        /// <summary>
        /// String code behind Cvm; the enum itself is never stored.
        /// </summary>
        private string _cvm;
        public CardholderVerificationMethod Cvm
        {
            // Each read parses the stored code anew through Common; the outcome for a null or
            // unknown code depends on that helper.
            get { return Common.ParseStringToCardholderVerificationMethod(_cvm); }
            set
            {
                // A write converts the enum to its code once, and that code is what cvm
                // serializes.
                _cvm = Common.ParseCardholderVerificationMethodToString(value);
            }
        }
        /// <summary>
        /// Hands the serializer the raw code, bypassing the enum conversions, so a round trip keeps
        /// the exact text.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 11)]
        internal string cvm
        {
            get
            {
                if (string.IsNullOrEmpty(_cvm))
                {
                    return null;
                }
                else
                {
                    return _cvm;
                }
            }
            set { _cvm = value; }
        }
        /// <summary>
        /// Arqc is kept as set or as received; nothing in this class derives it from the other
        /// values.
        /// </summary>
        private string _arqc;
        public string Arqc
        {
            get { return _arqc; }
            set
            {
                _arqc = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 12)]
        internal string arqc
        {
            get
            {
                if (string.IsNullOrEmpty(_arqc))
                {
                    return null;
                }
                else
                {
                    return _arqc;
                }
            }
            set { _arqc = value; }
        }
        private string _panSequenceNumber;
        public string PanSequenceNumber
        {
            get { return _panSequenceNumber; }
            set
            {
                _panSequenceNumber = value;
            }
        }
        /// <summary>
        /// Highest Order in this class, so panSequenceNumber is written last; unlike PaymentEmvTag,
        /// no further members follow it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string panSequenceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_panSequenceNumber))
                {
                    return null;
                }
                else
                {
                    return _panSequenceNumber;
                }
            }
            // Deserialization stores the incoming text unchanged; when the member is absent, the
            // field keeps its default of null.
            set { _panSequenceNumber = value; }
        }
    }
}
