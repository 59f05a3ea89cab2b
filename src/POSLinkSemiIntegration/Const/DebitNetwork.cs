/*
 * COM-visible debit network names, numbered 1 to 6 after NotSet, the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("6EE30BB5-0294-4B92-BA69-79AA3B4498E6")]
    public enum DebitNetwork
    {
        NotSet,
        Star,
        Nyce,
        Pulse,
        Maestro,
        Interlink,
        Accel
    }
}
