using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    /// <summary>
    /// This class could be the return of some of transaction. For some transaction, you have to find the their corresponding
    /// derived class to access response.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("0952314F-732C-4E2D-97FD-85A0F50B2109")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TransactionInformation
    {
    }
}
