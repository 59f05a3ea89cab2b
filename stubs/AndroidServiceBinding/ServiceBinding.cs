// STAND-IN: the smallest replacement for Android's service binding, which these machines lack.
// A payment service registers itself under its package name, and a client binds to it by that
// name; the service takes a request's text and returns the reply's, and can abort the request
// in progress. Services live in this process only.
using System.Collections.Concurrent;

namespace AndroidServiceBinding
{
    /// <summary>
    /// The calls that the payment service offers its clients.
    /// </summary>
    public interface IPaymentService
    {
        /// <summary>
        /// Carries out one request and returns the reply's text.
        /// </summary>
        string DoTrans(string request);

        /// <summary>
        /// Ends the request in progress.
        /// </summary>
        void AbortTrans();
    }

    /// <summary>
    /// Finds a registered service by its package name.
    /// </summary>
    public static class ServiceManager
    {
        private static readonly ConcurrentDictionary<string, IPaymentService> _services = new ConcurrentDictionary<string, IPaymentService>();

        public static void Register(string packageName, IPaymentService service)
        {
            _services[packageName] = service;
        }

        public static void Unregister(string packageName)
        {
            _services.TryRemove(packageName, out _);
        }

        /// <summary>
        /// The service registered under packageName, or null when there is none.
        /// </summary>
        public static IPaymentService Bind(string packageName)
        {
            IPaymentService service;
            return packageName != null && _services.TryGetValue(packageName, out service) ? service : null;
        }
    }
}
