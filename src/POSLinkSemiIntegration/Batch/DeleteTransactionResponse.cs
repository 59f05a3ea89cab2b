/*
 * Holds only the base response code and message plus one tor block, read from a JSON response
 * buffer by UnPackJson, which deserializes a temporary instance and copies its three values onto
 * this one.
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
    [Guid("36F0C69B-C4F0-47FE-A105-7845339C4E6C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DeleteTransactionResponse : POSLinkAdmin.Response
    {

        private POSLinkSemiIntegration.Util.TorResponse _torInformation;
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
        /// Order 3 is the only ordered member declared here. With EmitDefaultValue = false, a null
        /// block is left out when written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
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

        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(DeleteTransactionResponse), tool.GetJsonSerializerSettings());
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                DeleteTransactionResponse jsonResp = js.ReadObject(msObj) as DeleteTransactionResponse;


                // If ReadObject returns something other than this type, jsonResp is null and this
                // first access throws, so the method returns false with nothing copied.
                this.ResponseCode = jsonResp.ResponseCode;
                this.ResponseMessage = jsonResp.ResponseMessage;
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
