using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace POSLinkCommon
{
    /// <summary>
    /// Holds the types that semi-integration JSON payloads may contain: every data contract of the
    /// POSLinkSemiIntegration namespaces, the counterpart of ToolForAdmin's list.
    /// </summary>
    internal static class ToolForSemi
    {
        internal static readonly List<Type> KnowTypeList = typeof(ToolForSemi).Assembly.GetTypes()
            .Where(type => type.Namespace != null && type.Namespace.StartsWith("POSLinkSemiIntegration", StringComparison.Ordinal)
                && type.IsDefined(typeof(DataContractAttribute), false))
            .ToList();
    }
}
