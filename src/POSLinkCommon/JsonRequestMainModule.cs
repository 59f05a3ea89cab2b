/*
 * Wraps a protocol version and a list of command requests and turns them into UTF-8 JSON bytes.
 * Pack serializes with DataContractJsonSerializer, leaves out type hints, takes the caller's known
 * types for the object-typed properties of each request, and then unescapes forward slashes.
 */
namespace POSLinkCommon
{
  using System.Runtime.Serialization;

  [DataContract]
  internal class JsonRequestMainModule
  {
    /// <summary>
    /// EmitDefaultValue false drops a null version or request from the JSON, and Order keeps
    /// version ahead of request.
    /// </summary>
    [DataMember(EmitDefaultValue = false, Order = 1)]
    internal string version
    {
      get;
      set;
    }

    [DataMember(EmitDefaultValue = false, Order = 2)]
    internal System.Collections.Generic.List<JsonRequestModule> request
    {
      get;
      set;
    }

    internal byte[] Pack(System.Collections.Generic.List<System.Type> knowTypeList)
    {
      System.Runtime.Serialization.Json.DataContractJsonSerializerSettings jsonSerializerSettings = new System.Runtime.Serialization.Json.DataContractJsonSerializerSettings();
      jsonSerializerSettings.EmitTypeInformation = System.Runtime.Serialization.EmitTypeInformation.Never;
      jsonSerializerSettings.KnownTypes = knowTypeList;
      jsonSerializerSettings.UseSimpleDictionaryFormat = true;
      System.IO.MemoryStream streamAbstarct = new System.IO.MemoryStream();
      System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding(false);
      using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(streamAbstarct, encoder))
      {
        System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType(), jsonSerializerSettings);
        serializer.WriteObject(streamWriter.BaseStream, this);
      }

      byte[] byteMsg = streamAbstarct.ToArray();
      string tempString = encoder.GetString(byteMsg);
      // DataContractJsonSerializer escapes every forward slash, so a value a/b comes out as a\/b;
      // this turns it back into a/b before re-encoding.
      tempString = tempString.Replace("\\/", "/");
      byteMsg = System.Text.Encoding.UTF8.GetBytes(tempString);

      return byteMsg;
    }
  }
}
