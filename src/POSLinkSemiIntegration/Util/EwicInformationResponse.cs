using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("22006141-9E87-479D-A87D-7A6653819072")]
#if COM_VISIBLE
    [ClassInterface(ClassInterfaceType.AutoDual)]
#else
    [ClassInterface(ClassInterfaceType.None)]
#endif
    public class EwicInformationResponse
    {
        private EwicBalance[] _ewicBalance = null;
        public EwicBalance[] EwicBalance { get { return this._ewicBalance; } set { this._ewicBalance = value; } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal EwicBalance[] ewicBalance { get { return this._ewicBalance; } set { this._ewicBalance = value; } }
        private EwicDetail[] _ewicDetail = null;
        public EwicDetail[] EwicDetail { get { return this._ewicDetail; } set { this._ewicDetail = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal EwicDetail[] ewicDetail { get { return this._ewicDetail; } set { this._ewicDetail = value; } }
        private string _earliestBenefitExpiryDate = null;
        public string EarliestBenefitExpiryDate { get { return this._earliestBenefitExpiryDate; } set { this._earliestBenefitExpiryDate = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string earliestBenefitExpiryDate { get { return string.IsNullOrEmpty(this._earliestBenefitExpiryDate) ? null : this._earliestBenefitExpiryDate; } set { this._earliestBenefitExpiryDate = value; } }
    }
}
