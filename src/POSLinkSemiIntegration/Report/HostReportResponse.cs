/*
 * Decodes a host report reply into a line count, an array of report lines, a report type and a
 * timestamp, on top of Response's code and message. Public properties serve callers and COM, and
 * internal twins define the JSON keys. UnPackJson deserializes a separate instance from the buffer
 * and copies each value onto this one. It returns false instead of throwing when anything fails.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using POSLinkCommon;
using POSLinkAdmin;

namespace POSLinkSemiIntegration.Report
{
    [DataContract]
    [ComVisible(true), Guid("FFCD2F16-5DF6-49BB-B38C-9B628DF2A85D"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class HostReportResponse : Response
    {
        /// <summary>
        /// LineNumber is kept as text and is not derived from or checked against the length of
        /// LinesMessage.
        /// </summary>
        private string _lineNumber;
        private string[] _linesMessage;
        private string _reportType;
        private string _timeStamp;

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

        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string lineNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_lineNumber))
                {
                    return null;
                }
                else
                {
                    return _lineNumber;
                }
            }
            set
            {
                _lineNumber = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so changes a caller makes to its elements show up in
        /// this object.
        /// </summary>
        public string[] LinesMessage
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
        /// The array member has no empty-to-null step: a null array is omitted, but an empty array
        /// is serialized as [].
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string[] linesMessage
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

        public string ReportType
        {
            get
            {
                return _reportType;
            }
            set
            {
                _reportType = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string reportType
        {
            get
            {
                if (string.IsNullOrEmpty(_reportType))
                {
                    return null;
                }
                else
                {
                    return _reportType;
                }
            }
            set
            {
                _reportType = value;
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
                if (string.IsNullOrEmpty(_timeStamp))
                {
                    return null;
                }
                else
                {
                    return _timeStamp;
                }
            }
            set
            {
                _timeStamp = value;
            }
        }

        /// <summary>
        /// Returns true only after every copy line ran. An exception from GetProperty, from the
        /// serializer, or from a null cast result at the first copy line gives false and leaves
        /// this object unchanged.
        /// </summary>
        internal Boolean UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(HostReportResponse), tool.GetJsonSerializerSettings());
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                HostReportResponse _Response = js.ReadObject(msObj) as HostReportResponse;
                this.ResponseCode = _Response.ResponseCode;
                this.ResponseMessage = _Response.ResponseMessage;
                this.LineNumber = _Response.LineNumber;
                // The array reference from the temporary response is taken over rather than copied
                // element by element.
                this.LinesMessage = _Response.LinesMessage;
                this.ReportType = _Response.ReportType;
                this.TimeStamp = _Response.TimeStamp;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
