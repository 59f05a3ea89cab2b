using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using POSLinkCommon;

namespace POSLinkSemiIntegration
{
    /// <summary>
    /// Holds the DataContract known types for both the admin and semi-integration models so
    /// polymorphic properties serialize.
    /// </summary>
    internal class Tool
    {
        internal List<System.Type> KnowTypeList;
        internal Tool()
        {
            KnowTypeList = new List<System.Type>();
            KnowTypeList.AddRange(ToolForAdmin.KnowTypeList);
            KnowTypeList.AddRange(ToolForSemi.KnowTypeList);
        }
        /// <summary>
        /// Wraps one command and its properties in a version "2.00" request envelope with a single
        /// entry.
        /// </summary>
        internal byte[] PackFrame(object property, string command)
        {
            JsonRequestModule jsonRequestModule = new JsonRequestModule();
            jsonRequestModule.command = command;
            jsonRequestModule.properties = property;
            JsonRequestMainModule jsonRequestMainModule = new JsonRequestMainModule();
            jsonRequestMainModule.version = "2.00";
            jsonRequestMainModule.request = new List<JsonRequestModule>();
            jsonRequestMainModule.request.Add(jsonRequestModule);
            // Appends to the shared Common list on every call, so the list grows by the same types
            // each time a frame is packed.
            Common.KnowTypeList.AddRange(KnowTypeList);
            return jsonRequestMainModule.Pack(Common.KnowTypeList);
        }
        /// <summary>
        /// Type information is never written into the JSON, and dictionaries use plain key/value
        /// object form.
        /// </summary>
        internal DataContractJsonSerializerSettings GetJsonSerializerSettings()
        {
            return new DataContractJsonSerializerSettings()
            {
                EmitTypeInformation = System.Runtime.Serialization.EmitTypeInformation.Never,
                KnownTypes = KnowTypeList,
                UseSimpleDictionaryFormat = true
            };
        }
    }
}
