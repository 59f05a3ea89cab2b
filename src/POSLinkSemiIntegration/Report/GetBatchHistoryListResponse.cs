/*
 * Reads a JSON reply into this response: UnPackJson deserializes the bytes
 * JsonResponseMainModule.GetProperty yields from the buffer, then copies code, message and list
 * onto this instance. Both list properties share one field, so what the serializer fills is what
 * callers read.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Report
{
    /// <summary>
    /// POSLink Semi integration response for batch history list
    /// </summary>

    /// <summary xml:lang="de">
    /// POSLink Semi integration response for batch history list
    /// </summary>
    [DataContract, ComVisible(true), Guid("C065C89B-DD35-4732-8AC1-C1BA4B9D3DAD"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetBatchHistoryListResponse : POSLinkAdmin.Response
    {
        private BatchHistory[] _batchHistoryList;

        /// <summary>
        /// Batch history list
        /// </summary>
        /// <summary xml:lang="de">
        /// Batch history list
        /// </summary>
        public BatchHistory[] BatchHistoryList
        {
            get { return _batchHistoryList; }
            set { _batchHistoryList = value; }
        }

        /// <summary>
        /// Batch history list
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal BatchHistory[] batchHistoryList
        {
            // Only this accessor carries DataMember, at Order 3, so it alone maps the list to
            // JSON.
            get { return _batchHistoryList; }
            set { _batchHistoryList = value; }
        }
        /// <summary>
        /// Returns false instead of throwing on any failure.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(GetBatchHistoryListResponse), tool.GetJsonSerializerSettings());
                System.IO.MemoryStream ms = new System.IO.MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                // If the object read is not this type, as yields null and the next line throws,
                // which the catch turns into false.
                GetBatchHistoryListResponse response = serializer.ReadObject(ms) as GetBatchHistoryListResponse;
                ResponseCode = response.ResponseCode;
                ResponseMessage = response.ResponseMessage;
                BatchHistoryList = response.BatchHistoryList;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
