/*
 * Collects twenty-six EMV values of a payment as strings and extends EmvTag, whose data members,
 * if any, are written before these. Each value lives in one private field reached two ways: a
 * public property for COM and .NET callers, which returns exactly what was stored, and an internal
 * lower-case DataMember property, which the data contract serializer reads and writes. The
 * internal getters turn an empty string into null, and because EmitDefaultValue is false such
 * members are skipped, so only filled-in values reach the output. Cvm is the one enum-typed value
 * and is stored as a string code through Common helpers.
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
    /// This class consists of EMV information for payment transaction.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("85BE7838-2F4F-4885-A492-671AE1CA0ADD"),
        ClassInterface(ClassInterfaceType.AutoDual)]
    public class PaymentEmvTag : EmvTag
    {
        /// <summary>
        /// Backing field shared by Tc and tc; it stays null until either setter runs or
        /// deserialization supplies a value.
        /// </summary>
        private string _tc;
        /// <summary>
        /// Returns the field as stored, so an empty string set here reads back as "" even though it
        /// is not serialized.
        /// </summary>
        public string Tc
        {
            get { return _tc; }
            set
            {
                _tc = value;
            }
        }
        /// <summary>
        /// Order values rank members within this class only, and data members inherited from EmvTag
        /// come first regardless of these numbers. Changing an Order changes the element order in
        /// the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string tc
        {
            get
            {
                // string.IsNullOrEmpty covers both unset (null) and blank (""). Both come back as
                // null, so EmitDefaultValue = false drops the member, but whitespace such as " "
                // is not empty and is still written.
                if (string.IsNullOrEmpty(_tc))
                {
                    return null;
                }
                else
                {
                    return _tc;
                }
            }
            // The serializer uses this setter on read: the incoming text lands in _tc unchanged,
            // with no trimming or format check, and becomes visible through Tc.
            set { _tc = value; }
        }
        private string _tvr;
        /// <summary>
        /// Public setters accept null and "" alike. Both lead to the member being omitted, but Tvr
        /// reads back whichever of the two was set.
        /// </summary>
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
        private string _aid;
        public string Aid
        {
            get { return _aid; }
            set
            {
                _aid = value;
            }
        }
        /// <summary>
        /// Aid is stored and serialized exactly as given; no length or character check happens
        /// here.
        /// </summary>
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
        /// <summary>
        /// Order = 4 places tsi after aid. An omitted member leaves no placeholder, because Order
        /// only ranks the members that are present.
        /// </summary>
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
        private string _atc;
        public string Atc
        {
            get { return _atc; }
            set
            {
                _atc = value;
            }
        }
        /// <summary>
        /// Atc is a string, not a number, so leading zeros survive and nothing parses or
        /// range-checks it.
        /// </summary>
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
        /// <summary>
        /// AppLabel and AppPreferName, at Order 6 and 7, have independent fields, and setting one
        /// never fills in the other.
        /// </summary>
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
        private string _iad;
        public string Iad
        {
            get { return _iad; }
            set
            {
                _iad = value;
            }
        }
        /// <summary>
        /// Iad passes through untouched in both directions; the serialized text equals the public
        /// value whenever that value is non-empty.
        /// </summary>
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
        /// Holds the string code for Cvm rather than the enum, so the serialized cvm member and the
        /// public Cvm property stay in step through this one field.
        /// </summary>
        private string _cvm;
        public CardholderVerificationMethod Cvm
        {
            // Parses on every read, so a code written by deserialization is reflected at once; the
            // Common helper decides how a missing or unknown code maps to an enum value.
            get { return Common.ParseStringToCardholderVerificationMethod(_cvm); }
            set
            {
                // Converts the enum to its code at write time; if the helper yields an empty
                // string, cvm is omitted like any other empty value.
                _cvm = Common.ParseCardholderVerificationMethodToString(value);
            }
        }
        /// <summary>
        /// Exposes the raw code and bypasses both Common conversions, so serialization round-trips
        /// the exact code text.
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
        private string _arqc;
        public string Arqc
        {
            get { return _arqc; }
            set
            {
                _arqc = value;
            }
        }
        /// <summary>
        /// Arqc and Ac, at Order 12 and 13, are separate fields with the same pass-through
        /// handling; nothing here relates one value to the other.
        /// </summary>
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
        private string _ac;
        public string Ac
        {
            get { return _ac; }
            set
            {
                _ac = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 13)]
        internal string ac
        {
            get
            {
                if (string.IsNullOrEmpty(_ac))
                {
                    return null;
                }
                else
                {
                    return _ac;
                }
            }
            set { _ac = value; }
        }
        private string _aip;
        public string Aip
        {
            get { return _aip; }
            set
            {
                _aip = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 14)]
        internal string aip
        {
            get
            {
                if (string.IsNullOrEmpty(_aip))
                {
                    return null;
                }
                else
                {
                    return _aip;
                }
            }
            set { _aip = value; }
        }
        private string _avn;
        public string Avn
        {
            get { return _avn; }
            set
            {
                _avn = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 15)]
        internal string avn
        {
            get
            {
                if (string.IsNullOrEmpty(_avn))
                {
                    return null;
                }
                else
                {
                    return _avn;
                }
            }
            set { _avn = value; }
        }
        private string _issuerAuthorizationData;
        public string IssuerAuthorizationData
        {
            get { return _issuerAuthorizationData; }
            set
            {
                _issuerAuthorizationData = value;
            }
        }
        /// <summary>
        /// IssuerAuthorizationData, Cdol2 and HostResponseEmvData are strings of any length here;
        /// no maximum is enforced, so whatever a caller sets is serialized in full.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 16)]
        internal string issuerAuthorizationData
        {
            get
            {
                if (string.IsNullOrEmpty(_issuerAuthorizationData))
                {
                    return null;
                }
                else
                {
                    return _issuerAuthorizationData;
                }
            }
            set { _issuerAuthorizationData = value; }
        }
        private string _cdol2;
        public string Cdol2
        {
            get { return _cdol2; }
            set
            {
                _cdol2 = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 17)]
        internal string cdol2
        {
            get
            {
                if (string.IsNullOrEmpty(_cdol2))
                {
                    return null;
                }
                else
                {
                    return _cdol2;
                }
            }
            set { _cdol2 = value; }
        }
        private string _hostResponseEmvData;
        public string HostResponseEmvData
        {
            get { return _hostResponseEmvData; }
            set
            {
                _hostResponseEmvData = value;
            }
        }
        /// <summary>
        /// HostResponseEmvData is written at Order 18, after the card-side values and before the
        /// Tac and Iac strings.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 18)]
        internal string hostResponseEmvData
        {
            get
            {
                if (string.IsNullOrEmpty(_hostResponseEmvData))
                {
                    return null;
                }
                else
                {
                    return _hostResponseEmvData;
                }
            }
            set { _hostResponseEmvData = value; }
        }
        private string _tacDefault;
        public string TacDefault
        {
            get { return _tacDefault; }
            set
            {
                _tacDefault = value;
            }
        }
        /// <summary>
        /// TacDefault, TacDenial and TacOnline take Order 19 to 21, and IacDefault, IacDenial and
        /// IacOnline take Order 22 to 24. Each of the six has its own field, so one can be filled
        /// while the others are omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 19)]
        internal string tacDefault
        {
            get
            {
                if (string.IsNullOrEmpty(_tacDefault))
                {
                    return null;
                }
                else
                {
                    return _tacDefault;
                }
            }
            set { _tacDefault = value; }
        }
        private string _tacDenial;
        public string TacDenial
        {
            get { return _tacDenial; }
            set
            {
                _tacDenial = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 20)]
        internal string tacDenial
        {
            get
            {
                if (string.IsNullOrEmpty(_tacDenial))
                {
                    return null;
                }
                else
                {
                    return _tacDenial;
                }
            }
            set { _tacDenial = value; }
        }
        private string _tacOnline;
        public string TacOnline
        {
            get { return _tacOnline; }
            set
            {
                _tacOnline = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 21)]
        internal string tacOnline
        {
            get
            {
                if (string.IsNullOrEmpty(_tacOnline))
                {
                    return null;
                }
                else
                {
                    return _tacOnline;
                }
            }
            set { _tacOnline = value; }
        }
        private string _iacDefault;
        public string IacDefault
        {
            get { return _iacDefault; }
            set
            {
                _iacDefault = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 22)]
        internal string iacDefault
        {
            get
            {
                if (string.IsNullOrEmpty(_iacDefault))
                {
                    return null;
                }
                else
                {
                    return _iacDefault;
                }
            }
            set { _iacDefault = value; }
        }
        private string _iacDenial;
        public string IacDenial
        {
            get { return _iacDenial; }
            set
            {
                _iacDenial = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 23)]
        internal string iacDenial
        {
            get
            {
                if (string.IsNullOrEmpty(_iacDenial))
                {
                    return null;
                }
                else
                {
                    return _iacDenial;
                }
            }
            set { _iacDenial = value; }
        }
        private string _iacOnline;
        public string IacOnline
        {
            get { return _iacOnline; }
            set
            {
                _iacOnline = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 24)]
        internal string iacOnline
        {
            get
            {
                if (string.IsNullOrEmpty(_iacOnline))
                {
                    return null;
                }
                else
                {
                    return _iacOnline;
                }
            }
            set { _iacOnline = value; }
        }
        private string _auc;
        public string Auc
        {
            get { return _auc; }
            set
            {
                _auc = value;
            }
        }
        /// <summary>
        /// Auc takes Order 25, which leaves PanSequenceNumber as the last member at 26.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 25)]
        internal string auc
        {
            get
            {
                if (string.IsNullOrEmpty(_auc))
                {
                    return null;
                }
                else
                {
                    return _auc;
                }
            }
            set { _auc = value; }
        }
        private string _panSequenceNumber;
        /// <summary>
        /// Like every public property in this class, PanSequenceNumber has no DataMember attribute,
        /// so the serializer ignores it and uses the internal panSequenceNumber instead.
        /// </summary>
        public string PanSequenceNumber
        {
            get { return _panSequenceNumber; }
            set
            {
                _panSequenceNumber = value;
            }
        }
        /// <summary>
        /// Kept as a string, so a value such as "01" keeps its leading zero; an empty value is
        /// omitted like the rest.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 26)]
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
            set { _panSequenceNumber = value; }
        }
    }
}
