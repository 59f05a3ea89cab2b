/*
 * COM-visible card presence handling choices; NotSet is zero and the default, distinct from the
 * DefaultValue member at 1.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("A88E2A51-1145-4990-B669-661320A175BF")]
    public enum CardPresentMode
    {
        NotSet,
        DefaultValue,
        AssumeCardPresent,
        AssumeCardNotPresent,
        PromptForUseToSelect
    }
}
