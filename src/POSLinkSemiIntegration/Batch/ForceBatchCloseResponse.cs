/*
 * Holds host information, a line number and message, a time stamp, tid, mid, failure and SAF
 * failure figures and a tor block, parsed from a JSON response buffer. Each value has one private
 * field exposed twice: a public property for callers and COM, and an internal data-member property
 * that names the JSON key and maps empty strings to null on output. UnPackJson deserializes a
 * temporary instance and copies every public property onto this object, returning false if
 * anything throws. Its members overlap BatchCloseResponse but include no totals, tip, tax or
 * merchant members.
 */
using POSLinkAdmin;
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
    /// <summary>
    /// Only the internal properties carry DataMember, so they alone define the JSON shape. The
    /// public ones serve code and, through AutoDual and the fixed Guid, COM clients.
    /// </summary>
    [DataContract]
    [ComVisible(true)]
    [Guid("60601EC8-65ED-4546-BF31-BC6881054259")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ForceBatchCloseResponse : POSLinkAdmin.Response
    {

        /// <summary>
        /// All fields start null. Each is written only through its two properties, so either name
        /// sees the same value.
        /// </summary>
        private POSLinkSemiIntegration.Util.HostInformationResponse _hostInformation;
        private string _lineNumber;
        private string _linesMessage;
        private string _timeStamp;
        private string _tid;
        private string _mid;
        private string _failedTransactionNumber;
        private string _failedCount;
        private string _safFailedCount;
        private string _safFailedTotal;
        private POSLinkSemiIntegration.Util.TorResponse _torInformation;
        public POSLinkSemiIntegration.Util.HostInformationResponse HostInformation
        {
            get
            {
                return _hostInformation;
            }
            set
            {
                _hostInformation = value;
            }
        }

        /// <summary>
        /// The JSON key is hostInformation, taken from the property name since DataMember sets no
        /// Name. A null value is omitted on write.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal POSLinkSemiIntegration.Util.HostInformationResponse hostInformation
        {
            get
            {
                return _hostInformation;
            }
            set
            {
                _hostInformation = value;
            }
        }
        public string LineNumber
        {
            get
            {
                return _lineNumber;
            }
            set
            {
                _lineNumber = value;
            }
        }

        /// <summary>
        /// An empty line number becomes null and is not written. Example: _lineNumber = "" gives no
        /// lineNumber key, while "2" is written as "2". Order 4 places it right after
        /// hostInformation.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string lineNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_lineNumber)) { return null; }
                return _lineNumber;
            }
            set
            {
                _lineNumber = value;
            }
        }
        public string LinesMessage
        {
            get
            {
                return _linesMessage;
            }
            set
            {
                _linesMessage = value;
            }
        }

        /// <summary>
        /// Same empty-to-null rule. The text is stored and passed along unchanged, with no length
        /// or content check.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string linesMessage
        {
            get
            {
                if (string.IsNullOrEmpty(_linesMessage)) { return null; }
                return _linesMessage;
            }
            set
            {
                _linesMessage = value;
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

        [DataMember(EmitDefaultValue = false, Order = 6)]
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
        public string Tid
        {
            get
            {
                return _tid;
            }
            set
            {
                _tid = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string tid
        {
            get
            {
                if (string.IsNullOrEmpty(_tid)) { return null; }
                return _tid;
            }
            set
            {
                _tid = value;
            }
        }
        public string Mid
        {
            get
            {
                return _mid;
            }
            set
            {
                _mid = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string mid
        {
            get
            {
                if (string.IsNullOrEmpty(_mid)) { return null; }
                return _mid;
            }
            set
            {
                _mid = value;
            }
        }
        public string FailedTransactionNumber
        {
            get
            {
                return _failedTransactionNumber;
            }
            set
            {
                _failedTransactionNumber = value;
            }
        }

        /// <summary>
        /// Order here is 9, while the same member in BatchCloseResponse uses 10. Order values only
        /// set relative position within one class, so they need not match across classes.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 9)]
        internal string failedTransactionNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_failedTransactionNumber)) { return null; }
                return _failedTransactionNumber;
            }
            set
            {
                _failedTransactionNumber = value;
            }
        }
        public string FailedCount
        {
            get
            {
                return _failedCount;
            }
            set
            {
                _failedCount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 10)]
        internal string failedCount
        {
            get
            {
                if (string.IsNullOrEmpty(_failedCount)) { return null; }
                return _failedCount;
            }
            set
            {
                _failedCount = value;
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

        [DataMember(EmitDefaultValue = false, Order = 11)]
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

        [DataMember(EmitDefaultValue = false, Order = 12)]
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
        /// This is the highest Order in this class; a member added after it needs a larger value to
        /// keep the written member order.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 13)]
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
        /// Returns true only after all thirteen assignments below succeed. On an exception, members
        /// copied before it keep their new values, later ones keep their old values, and false is
        /// returned.
        /// </summary>
        internal bool UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(ForceBatchCloseResponse), tool.GetJsonSerializerSettings());
                // Parses the bytes that GetProperty returns from buffer, not buffer directly.
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                ForceBatchCloseResponse jsonResp = js.ReadObject(msObj) as ForceBatchCloseResponse;


                // Copying uses the public properties, so empty strings read from JSON arrive as ""
                // rather than null. Any member added to the class must be added here too, or its
                // parsed value is dropped with jsonResp.
                this.ResponseCode = jsonResp.ResponseCode;
                this.ResponseMessage = jsonResp.ResponseMessage;
                this.HostInformation = jsonResp.HostInformation;
                this.LineNumber = jsonResp.LineNumber;
                this.LinesMessage = jsonResp.LinesMessage;
                this.TimeStamp = jsonResp.TimeStamp;
                this.Tid = jsonResp.Tid;
                this.Mid = jsonResp.Mid;
                this.FailedTransactionNumber = jsonResp.FailedTransactionNumber;
                this.FailedCount = jsonResp.FailedCount;
                this.SafFailedCount = jsonResp.SafFailedCount;
                this.SafFailedTotal = jsonResp.SafFailedTotal;
                this.TorInformation = jsonResp.TorInformation;

            }
            catch (Exception ex)
            {
                // The exception object is not used, so the reason for the failure is lost.
                return false;
            }
            return true;
        }
    }

}
