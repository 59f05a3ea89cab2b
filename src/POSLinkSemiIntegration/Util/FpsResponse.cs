using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("C2DE8DEB-6439-44A3-86F8-5BC40750B12C")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class FpsResponse
    {
        private string _fps = null;
        public string Fps { get { return this._fps; } set { this._fps = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string fps { get { return string.IsNullOrEmpty(this._fps) ? null : this._fps; } set { this._fps = value; } }
        private string _fpsSignature = null;
        public string FpsSignature { get { return this._fpsSignature; } set { this._fpsSignature = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string fpsSignature { get { return string.IsNullOrEmpty(this._fpsSignature) ? null : this._fpsSignature; } set { this._fpsSignature = value; } }
        private string _fpsReceipt = null;
        public Const.FpsReceipt FpsReceipt
        {
            get
            {
                return POSLinkCommon.Common.ParseStringToFpsReceipt(this._fpsReceipt);
            }

            set
            {
                this._fpsReceipt = POSLinkCommon.Common.ParseFpsReceiptToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string fpsReceipt { get { return string.IsNullOrEmpty(this._fpsReceipt) ? null : this._fpsReceipt; } set { this._fpsReceipt = value; } }
    }
}
