using System;
using System.Runtime.InteropServices;

namespace POSLinkCore.CommunicationSetting
{
    /// <summary>
    /// The base of every channel setting; the runtime type of a setting chooses the channel.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F02")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class CommunicationSetting
    {
    }

    /// <summary>
    /// A channel to a terminal at an address and port.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F03")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class NetworkSetting : CommunicationSetting
    {
        private string _ip = "";
        private int _port = -1;
        private int _timeout = -1;

        /// <summary>
        /// An IP address: TCP and HTTP parse it as one; TLS and HTTPS also take a host name.
        /// </summary>
        public string Ip { get { return _ip; } set { _ip = value; } }
        public int Port { get { return _port; } set { _port = value; } }
        /// <summary>
        /// Milliseconds to wait for the reply; zero or less waits without limit.
        /// </summary>
        public int Timeout { get { return _timeout; } set { _timeout = value; } }
    }

    /// <summary>
    /// Plain TCP.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F04")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TcpSetting : NetworkSetting
    {
    }

    /// <summary>
    /// TLS over TCP.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F05")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SslSetting : NetworkSetting
    {
    }

    /// <summary>
    /// HTTP.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F06")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HttpSetting : NetworkSetting
    {
    }

    /// <summary>
    /// HTTPS.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F07")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class HttpsSetting : NetworkSetting
    {
    }

    /// <summary>
    /// The payment service on the same Android device, found by its package name. The calling
    /// program passes a subclass of its own, which the library takes for the Android channel.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F08")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class AidlSetting : CommunicationSetting
    {
        private string _packageName = "";

        public string PackageName { get { return _packageName; } set { _packageName = value; } }
    }

    /// <summary>
    /// A channel that the calling program writes: the library opens, writes, reads and closes it
    /// through these members and frames the exchange itself.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C1B1A40-2F0E-4F7A-9D3E-5A4B7C2E1F09")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class CustomerCommunicationSetting : CommunicationSetting
    {
        private int _timeout = -1;

        /// <summary>
        /// Milliseconds to wait for the reply; zero or less waits without limit.
        /// </summary>
        public int Timeout { get { return _timeout; } set { _timeout = value; } }

        public abstract void Open();

        public abstract void Close();

        /// <summary>
        /// Reads up to count bytes into buffer at offset and returns how many were read.
        /// </summary>
        public abstract int Read(ref byte[] buffer, int offset, int count);

        public abstract void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// True when other reaches the same device as this setting.
        /// </summary>
        public abstract bool IsSameCommunication(CustomerCommunicationSetting other);
    }
}
