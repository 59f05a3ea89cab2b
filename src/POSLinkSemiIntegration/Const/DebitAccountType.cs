/*
 * COM-visible debit account choice; NotSet at zero differs from the Default member at 3.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("DE4A4571-E68C-40BD-92B7-6677187D812B")]
    public enum DebitAccountType
    {
        NotSet,
        Checking,
        Saving,
        Default
    }
}
