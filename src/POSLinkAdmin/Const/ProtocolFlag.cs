using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// The protocol that the terminal reports in its handshake. UNDEFINED, 0, keeps the framed protocol; PosLinkCore asks for the JSON protocol.
    /// </summary>
    [ComVisible(true)]
    [Guid("5BB0EDAA-20AC-5AE0-8F10-6DAAE759DCCE")]
    public enum ProtocolFlag
    {
        UNDEFINED,
        PosLinkCore
    }
}
