/*
 * Holds SAF totals, uploaded and failed counts and amounts, a time stamp and a tor block, read
 * from a JSON response buffer. Each figure is a string field shared by a public property and an
 * internal data-member property. The data-member property gives the JSON key and returns null for
 * empty text, so such values are omitted on output. UnPackJson parses a temporary instance and
 * copies every public property onto this object, reporting false on any exception.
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
    [Guid("BF9C6E4E-3B2E-4A1B-AA6C-6AA2ADA86A4E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SafUploadResponse : POSLinkAdmin.Response
    {

        /// <summary>
        /// Counts and amounts are kept as text exactly as received; nothing in this class parses or
        /// compares them.
        /// </summary>
        private string _safTotalCount;
        private string _safTotalAmount;
        private string _timeStamp;
        private string _safUploadedCount;
        private string _safUploadedAmount;
        private string _safFailedCount;
        private string _safFailedTotal;
        private POSLinkSemiIntegration.Util.TorResponse _torInformation;
        public string SafTotalCount
        {
            get
            {
                return _safTotalCount;
            }
            set
            {
                _safTotalCount = value;
            }
        }

        /// <summary>
        /// Order numbering runs from 3 to 10 without gaps in this class. Empty text reads as null,
        /// so with EmitDefaultValue = false an empty safTotalCount is not written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string safTotalCount
        {
            get
            {
                if (string.IsNullOrEmpty(_safTotalCount)) { return null; }
                return _safTotalCount;
            }
            set
            {
                _safTotalCount = value;
            }
        }
        public string SafTotalAmount
        {
            get
            {
                return _safTotalAmount;
            }
            set
            {
                _safTotalAmount = value;
            }
        }

        /// <summary>
        /// Example: _safTotalAmount = "" gives null here and no key on write. "0" is not empty, so
        /// it is written as "0".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string safTotalAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_safTotalAmount)) { return null; }
                return _safTotalAmount;
            }
            set
            {
                _safTotalAmount = value;
            }
        }
        public string TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }

        /// <summary>
        /// Same empty-to-null mapping. The public TimeStamp returns the stored string unchanged,
        /// including "".
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string timeStamp
        {
            get
            {
                if (string.IsNullOrEmpty(_timeStamp)) { return null; }
                return _timeStamp;
            }
            set
            {
                _timeStamp = value;
            }
        }
        public string SafUploadedCount
        {
            get
            {
                return _safUploadedCount;
            }
            set
            {
                _safUploadedCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string safUploadedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_safUploadedCount)) { return null; }
                return _safUploadedCount;
            }
            set
            {
                _safUploadedCount = value;
            }
        }
        public string SafUploadedAmount
        {
            get
            {
                return _safUploadedAmount;
            }
            set
            {
                _safUploadedAmount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string safUploadedAmount
        {
            get
            {
                if (string.IsNullOrEmpty(_safUploadedAmount)) { return null; }
                return _safUploadedAmount;
            }
            set
            {
                _safUploadedAmount = value;
            }
        }
        public string SafFailedCount
        {
            get
            {
                return _safFailedCount;
            }
            set
            {
                _safFailedCount = value;
            }
        }

        /// <summary>
        /// Same member name as in BatchCloseResponse and ForceBatchCloseResponse, but its Order is
        /// 8 here; each class numbers its own members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string safFailedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_safFailedCount)) { return null; }
                return _safFailedCount;
            }
            set
            {
                _safFailedCount = value;
            }
        }
        public string SafFailedTotal
        {
            get
            {
                return _safFailedTotal;
            }
            set
            {
                _safFailedTotal = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string safFailedTotal
        {
            get
            {
                if (string.IsNullOrEmpty(_safFailedTotal)) { return null; }
                return _safFailedTotal;
            }
            set
            {
                _safFailedTotal = value;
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
        /// There is no empty check for an object member: any non-null tor block is written, even if
        /// all its own fields are empty.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 10)]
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
        /// Returns true after all ten assignments succeed. Returns false if anything throws, and
        /// members copied before the failure are already overwritten.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(SafUploadResponse), tool.GetJsonSerializerSettings());
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                // ReadObject produces a separate instance. The as cast gives null for any other
                // type, and the first copy then throws into the catch.
                SafUploadResponse jsonResp = js.ReadObject(msObj) as SafUploadResponse;


                // ResponseCode and ResponseMessage come from the inherited Response type and are
                // copied the same way as this class's own members.
                this.ResponseCode = jsonResp.ResponseCode;
                this.ResponseMessage = jsonResp.ResponseMessage;
                this.SafTotalCount = jsonResp.SafTotalCount;
                this.SafTotalAmount = jsonResp.SafTotalAmount;
                this.TimeStamp = jsonResp.TimeStamp;
                this.SafUploadedCount = jsonResp.SafUploadedCount;
                this.SafUploadedAmount = jsonResp.SafUploadedAmount;
                this.SafFailedCount = jsonResp.SafFailedCount;
                this.SafFailedTotal = jsonResp.SafFailedTotal;
                this.TorInformation = jsonResp.TorInformation;

            }
            catch (Exception ex)
            {
                // The caught exception is discarded; only the false result reaches the caller.
                return false;
            }
            return true;
        }
    }

}
