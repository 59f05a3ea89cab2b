/*
 * Holds a SAF deleted count and a tor block read from a JSON response buffer. UnPackJson
 * deserializes a temporary instance through the internal data-member properties and copies each
 * value onto this object's public properties, which share the same backing fields.
 */
using POSLinkAdmin.Util;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace POSLinkSemiIntegration.Batch
{
    [DataContract]
    [ComVisible(true)]
    [Guid("CFDB04B8-D917-4B46-8961-818279A22756")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DeleteSafFileResponse : POSLinkAdmin.Response
    {

        private string _safDeletedCount;
        private POSLinkSemiIntegration.Util.TorResponse _torInformation;
        public string SafDeletedCount
        {
            get
            {
                return _safDeletedCount;
            }
            set
            {
                _safDeletedCount = value;
            }
        }

        /// <summary>
        /// Empty text becomes null, so it is left out of written JSON. The public SafDeletedCount
        /// still returns the raw stored value, "" included.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string safDeletedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_safDeletedCount)) { return null; }
                return _safDeletedCount;
            }
            set
            {
                _safDeletedCount = value;
            }
        }
        public POSLinkSemiIntegration.Util.TorResponse TorInformation
        {
            get
            {
                return _torInformation;
            }
            set
            {
                _torInformation = value;
            }
        }

        /// <summary>
        /// The JSON key torInformation comes from this property's name. A null block is omitted on
        /// write.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal POSLinkSemiIntegration.Util.TorResponse torInformation
        {
            get
            {
                return _torInformation;
            }
            set
            {
                _torInformation = value;
            }
        }

        /// <summary>
        /// Returns false on any exception, including a null cast result or malformed JSON. A value
        /// assigned before the failure may stay assigned. Only the two members here plus
        /// ResponseCode and ResponseMessage are copied.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(DeleteSafFileResponse), tool.GetJsonSerializerSettings());
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                DeleteSafFileResponse jsonResp = js.ReadObject(msObj) as DeleteSafFileResponse;


                this.ResponseCode = jsonResp.ResponseCode;
                this.ResponseMessage = jsonResp.ResponseMessage;
                this.SafDeletedCount = jsonResp.SafDeletedCount;
                this.TorInformation = jsonResp.TorInformation;

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
    }

}
