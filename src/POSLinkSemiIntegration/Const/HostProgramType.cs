/*
 * COM-visible host program categories; NotSet is 0, while Unknown is a separate member at 7.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("D713560A-A7B8-4C4C-A7D8-22549CAF2963")]
    public enum HostProgramType
    {
        NotSet,
        Regular,
        Commercial,
        HsaCard,
        FsaCard,
        HraCard,
        Fleet,
        Unknown
    }
}
