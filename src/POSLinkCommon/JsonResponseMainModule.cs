/*
 * Decodes a UTF-8 JSON reply and returns, as UTF-8 bytes, the raw properties text found by
 * JsonResponseModule's string scanning.
 */
namespace POSLinkCommon
{
  internal class JsonResponseMainModule
  {
    internal static byte[] GetProperty(byte[] data)
    {
      string jsonString = System.Text.Encoding.UTF8.GetString(data);
      string command = JsonResponseModule.GetCommandName(jsonString);
      string strSendProperty = JsonResponseModule.GetProperties(jsonString);
      return System.Text.Encoding.UTF8.GetBytes(strSendProperty);
    }
  }
}
