namespace POSLinkCommon
{
    /// <summary>
    /// The control characters and separators of the framed protocol as the packers write them.
    /// </summary>
    internal static class POSLinkConstant
    {
        internal const char STX = (char)0x02;
        internal const char ETX = (char)0x03;
        internal const char FS = (char)0x1C;
        /// <summary>
        /// Between records, e.g. merchant totals.
        /// </summary>
        internal const char ST_GS = (char)0x1D;
        /// <summary>
        /// Between the entries of one list inside a record.
        /// </summary>
        internal const char ST_RS = (char)0x1E;
        /// <summary>
        /// Between the name=value pairs of the additional-information field.
        /// </summary>
        internal const char ST_GS_ICH = (char)0x1F;
        internal const char COMMA = ',';
        internal const char VERTICAL = '|';
        internal const char EQUAL = '=';
        internal const string APACS_MM_ID = "MM_ID";
        internal const string APACS_MM_NAME = "MM_NAME";
    }
}
