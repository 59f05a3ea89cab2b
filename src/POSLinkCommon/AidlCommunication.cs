using System;
using AndroidServiceBinding;
using POSLinkCore.CommunicationSetting;

namespace POSLinkCommon
{
    /// <summary>
    /// The channel to the payment service on the same Android device, bound by the setting's
    /// package name each time it is used, so a service that starts later is still found.
    /// </summary>
    internal class AidlCommunication
    {
        private string _packageName;

        internal AidlCommunication(CommunicationSetting setting)
        {
            _packageName = (setting as AidlSetting).PackageName;
        }

        /// <summary>
        /// Hands the request's text to the service and returns its reply; throws when no service
        /// has that package name.
        /// </summary>
        internal string DoTrans(string request)
        {
            IPaymentService service = ServiceManager.Bind(_packageName);
            if (service == null)
            {
                throw new InvalidOperationException("No payment service is bound under " + _packageName + ".");
            }
            return service.DoTrans(request);
        }

        internal void AbortTransAidl()
        {
            IPaymentService service = ServiceManager.Bind(_packageName);
            if (service != null)
            {
                service.AbortTrans();
            }
        }
    }
}
