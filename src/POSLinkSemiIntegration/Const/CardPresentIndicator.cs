/*
 * COM-visible card present or not present marker; NotSet is zero and the default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("1802B634-FCC0-415D-881A-DA8383B53726")]
    public enum CardPresentIndicator
    {
        NotSet,
        CardPresent,
        CardNotPresent
    }
}
