/*
 * Carries one command name and its properties object, whose type must be among those Pack is
 * given.
 */
namespace POSLinkCommon
{
  using System.Runtime.Serialization;

  [DataContract]
  internal class JsonRequestModule
  {
    [DataMember(EmitDefaultValue = false, Order = 1)]
    internal string command
    {
      get;
      set;
    }

    [DataMember(EmitDefaultValue = false, Order = 2)]
    internal object properties
    {
      get;
      set;
    }
  }
}
