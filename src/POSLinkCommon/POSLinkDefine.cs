namespace POSLinkCommon
{
    /// <summary>
    /// The command and version of the credit, debit and EBT requests.
    /// </summary>
    internal static class POSLinkDefine
    {
        internal const string DEFINE_INDICATOR_00 = "T00";
        internal const string DEFINE_VERSION_00 = "1.65";
        internal const string DEFINE_INDICATOR_02 = "T02";
        internal const string DEFINE_VERSION_02 = "1.65";
        internal const string DEFINE_INDICATOR_04 = "T04";
        internal const string DEFINE_VERSION_04 = "1.65";
    }
}
