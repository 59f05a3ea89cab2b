/*
 * Builds JSON request frames and runs single JSON exchanges. Each instance merges the admin and
 * semi known-type lists, copies any types missing from the shared Common list into it before
 * packing, and builds serializer settings from the merged list. DoJson sends one packed request
 * and hands the first reply to a parser supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using POSLinkCommon;

namespace POSLinkSemiIntegration
{
    internal class Tool
    {
        /// <summary>
        /// Admin types come first, then semi types; a type present in both lists appears twice
        /// here.
        /// </summary>
        internal List<System.Type> KnowTypeList;
        internal Tool()
        {
            KnowTypeList = new List<System.Type>();
            KnowTypeList.AddRange(ToolForAdmin.KnowTypeList);
            KnowTypeList.AddRange(ToolForSemi.KnowTypeList);
        }
        /// <summary>
        /// Wraps command and properties as the single entry of an envelope whose version is "2.00".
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
            // Adds to the shared Common list only the types it does not already hold.
            foreach (System.Type type in KnowTypeList)
            {
                if (!Common.KnowTypeList.Contains(type))
                {
                    Common.KnowTypeList.Add(type);
                }
            }
            // Packs with the shared Common list, which after the loop holds every type of this
            // instance plus any types added there earlier.
            return jsonRequestMainModule.Pack(Common.KnowTypeList);
        }
        /// <summary>
        /// Sends one request as JSON and, when the exchange went through, reads the first reply
        /// with unpack; a reply that unpack can't read gives UnpackResponseError.
        /// </summary>
        internal static POSLinkAdmin.ExecutionResult DoJson(Communication communication, byte[] request, Func<byte[], bool> unpack)
        {
            List<byte[]> replies;
            POSLinkAdmin.ExecutionResult result = new POSLinkAdmin.ExecutionResult();
            result.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(communication.DoJsonProcess(new List<byte[]> { request }, out replies, Communication.ConnectType.Long, true)));
            // When the exchange is OK but the reply list is empty, unpack is never called and OK
            // is returned; when the exchange fails, replies is not read.
            if (result.GetErrorCode() == POSLinkAdmin.ExecutionResult.Code.OK && replies.Count > 0 && !unpack(replies[0]))
            {
                result.SetErrorCode(POSLinkAdmin.ExecutionResult.Code.UnpackResponseError);
            }
            return result;
        }
        /// <summary>
        /// Type hints are left out of the output, KnownTypes is this instance's merged list, and
        /// dictionaries are written as plain JSON objects keyed by entry key.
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
