using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("E776BFF3-6D9B-456B-8FB9-28BA0B07CC78")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class HostCredentialResponse
    {
        private string _hostTid = null;
        public string HostTid { get { return this._hostTid; } set { this._hostTid = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string hostTid { get { return string.IsNullOrEmpty(this._hostTid) ? null : this._hostTid; } set { this._hostTid = value; } }
    }
}
