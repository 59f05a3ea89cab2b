using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("7328C37E-3CAA-4215-B2B5-8E8DC981DDBE")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class FleetDataInput
    {
        private string _code = null;
        public string Code { get { return this._code; } set { this._code = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string code { get { return string.IsNullOrEmpty(this._code) ? null : this._code; } set { this._code = value; } }
        private string _name = null;
        public string Name { get { return this._name; } set { this._name = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string name { get { return string.IsNullOrEmpty(this._name) ? null : this._name; } set { this._name = value; } }
        private string _format = null;
        public string Format { get { return this._format; } set { this._format = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string format { get { return string.IsNullOrEmpty(this._format) ? null : this._format; } set { this._format = value; } }
        private string _maxLength = null;
        public string MaxLength { get { return this._maxLength; } set { this._maxLength = value; } }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string maxLength { get { return string.IsNullOrEmpty(this._maxLength) ? null : this._maxLength; } set { this._maxLength = value; } }
    }
}
