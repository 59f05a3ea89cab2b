/*
 * Pulls pieces out of a JSON reply by searching the text for markers instead of parsing it.
 * GetJsonModule narrows the message to the span from the first { to the last } inside the first [
 * and last ]; GetCommandName and GetProperties then look for the "command": and "properties": keys
 * in that span, and each returns an empty string when a bracket or brace pair is missing.
 */
namespace POSLinkCommon
{
	internal class JsonResponseModule
    {
        internal static string GetCommandName(string sourceMsg)
        {
            string strCommand = "";
            string strJson = GetJsonModule(sourceMsg);
            if (string.IsNullOrEmpty(strJson))
            {
              return "";
            }

            // The key text is 10 characters long, so typeBegin lands on the value's opening quote
            // when no space follows the colon. Example: in {"command":"X"} the key starts at 1,
            // typeBegin is 11, the closing quote is at 13, and Substring(12, 1) returns X.
            int typeBegin = strJson.IndexOf("\"command\":") + 10;
            int typeEnd = strJson.IndexOf("\"", typeBegin + 1);
            if ((typeBegin >= 0) && (typeEnd > 0) && (typeEnd > typeBegin))
            {
                strCommand = strJson.Substring(typeBegin + 1, typeEnd - typeBegin - 1);
            }
            else
            {
              return "";
            }

            return strCommand;
        }

        internal static string GetProperties(string sourceMsg)
        {
            string strJson = GetJsonModule(sourceMsg);
            if (string.IsNullOrEmpty(strJson))
            {
              return "";
            }

            strJson = strJson.Substring(1, strJson.Length - 2);

            string strPropeerty = "";
            int typeBegin = strJson.IndexOf("\"properties\":") + 13;
            int typeEnd = strJson.LastIndexOf("}");
            if ((typeBegin >= 0) && (typeEnd > 0) && (typeEnd > typeBegin))
            {
                strPropeerty = strJson.Substring(typeBegin, typeEnd - typeBegin + 1);
            }
            else
            {
              return "";
            }

            return strPropeerty;
        }

        private static string GetJsonModule(string sourceMsg)
        {
            string strJson = "";
            int typeBegin = sourceMsg.IndexOf("[");
            int typeEnd = sourceMsg.LastIndexOf("]");
            if ((typeBegin >= 0) && (typeEnd > 0) && (typeEnd > typeBegin))
            {
                strJson = sourceMsg.Substring(typeBegin, typeEnd - typeBegin + 1);
            }
            else
            {
              return "";
            }

            typeBegin = strJson.IndexOf("{");
            typeEnd = strJson.LastIndexOf("}");
            if ((typeBegin >= 0) && (typeEnd > 0) && (typeEnd > typeBegin))
            {
                strJson = strJson.Substring(typeBegin, typeEnd - typeBegin + 1);
            }
            else
            {
              return "";
            }

            return strJson;
        }
    }
}
