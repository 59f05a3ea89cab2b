/*
 * COM-visible SAF record selector: new stored records, failed records, or delete all; NotSet is
 * the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("7397B42C-B747-48EC-9C5F-116EE3AAF8B0")]
    public enum SafIndicator
    {
        NotSet,
        NewStoredTransactionRecords,
        FailedTransactionRecords,
        DeleteAllSafRecords
    }
}
