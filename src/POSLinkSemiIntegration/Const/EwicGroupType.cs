/*
 * COM-visible eWIC group kind, UPC or PLU data, with NotSet at zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("65BD5B34-5536-4C5B-BE61-D114AA17AAC8")]
    public enum EwicGroupType
    {
        NotSet,
        UpcData,
        PluData
    }
}
