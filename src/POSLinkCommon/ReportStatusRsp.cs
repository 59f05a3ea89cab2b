/*
 * Holds a status code and status message read from a JSON response. Each value is reachable
 * through two properties that share one backing field. Callers use the PascalCase pair, and the
 * JSON serializer uses the camelCase pair marked as data members. UnPackJson fills both values
 * from a response buffer.
 */
using POSLinkSemiIntegration;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace POSLinkCommon
{
    [DataContract]
    internal class ReportStatusRsp
    {

        private string _statusCode;
        private string _statusMessage;

        internal string StatusCode
        {
            get
            { return _statusCode; }
            set
            { _statusCode = value; }
        }
        /// <summary>
        /// Null is the default for a string, so an unset code is left out when serialized. Order
        /// places the code before the message.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string statusCode
        {
            get
            { return _statusCode; }
            set
            { _statusCode = value; }
        }
        internal string StatusMessage
        {
            get
            { return _statusMessage; }
            set
            { _statusMessage = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string statusMessage
        {
            get
            { return _statusMessage; }
            set
            { _statusMessage = value; }
        }

        /// <summary>
        /// Extracts the payload with JsonResponseMainModule.GetProperty and deserializes it using
        /// the known types from KnowTypeListForCommon. It then copies the code and message into
        /// this instance. Any exception returns false before either field is changed. That includes
        /// a payload that is not a ReportStatusRsp: the as-cast gives null and the next line
        /// throws. True means both values were copied.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                KnowTypeListForCommon tmpKnowTypeListForCommon = new KnowTypeListForCommon();
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(ReportStatusRsp), Common.GetJsonSerializerSettings(tmpKnowTypeListForCommon.KnowTypeList));
                var input_tmp = JsonResponseMainModule.GetProperty(buffer);
                MemoryStream ms = new MemoryStream(input_tmp);
                var output_tmp = json.ReadObject(ms);
                ReportStatusRsp tmpReportStatusRspOut = output_tmp as ReportStatusRsp;
                this.StatusCode = tmpReportStatusRspOut.StatusCode;
                this.StatusMessage = tmpReportStatusRspOut.StatusMessage;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

    }
}
