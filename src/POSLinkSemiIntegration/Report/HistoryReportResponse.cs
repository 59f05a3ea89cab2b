/*
 * Decodes a history report reply into an object holding total counts, total amounts, a timestamp
 * and a batch number, on top of the response code and message from Response. UnPackJson
 * deserializes a separate instance from the buffer with DataContractJsonSerializer and then copies
 * each value onto this object. It reports success as a bool instead of throwing. The public
 * properties serve callers and COM, and the internal twins define the JSON keys.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using POSLinkCommon;
using POSLinkAdmin;
using POSLinkSemiIntegration.Util;

namespace POSLinkSemiIntegration.Report
{
    [DataContract]
    [ComVisible(true), Guid("EDC3C38D-8ABE-40F1-BF81-9EA5135F1989"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class HistoryReportResponse : Response
    {
        private EdcTotalCount _edcTotalCount;
        private EdcTotalAmount _edcTotalAmount;
        private string _timeStamp;
        private string _batchNumber;

        public EdcTotalCount EdcTotalCount
        {
            get
            {
                return _edcTotalCount;
            }
            set
            {
                _edcTotalCount = value;
            }
        }

        /// <summary>
        /// Order starts at 3 here. In data contract serialization, members of the base type come
        /// before those of the derived type whatever their Order. Nested objects get no empty
        /// check, so only a null reference is left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal EdcTotalCount edcTotalCount
        {
            get
            {
                return _edcTotalCount;
            }
            set
            {
                _edcTotalCount = value;
            }
        }

        public EdcTotalAmount EdcTotalAmount
        {
            get
            {
                return _edcTotalAmount;
            }
            set
            {
                _edcTotalAmount = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal EdcTotalAmount edcTotalAmount
        {
            get
            {
                return _edcTotalAmount;
            }
            set
            {
                _edcTotalAmount = value;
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
        /// Empty timestamp text becomes null, so the key is omitted when serializing.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 5)]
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

        public string BatchNumber
        {
            get
            {
                return _batchNumber;
            }
            set
            {
                _batchNumber = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string batchNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_batchNumber))
                {
                    return null;
                }
                else
                {
                    return _batchNumber;
                }
            }
            set
            {
                _batchNumber = value;
            }
        }

        /// <summary>
        /// Returns true only if every copy line ran. Any exception is caught and turned into false.
        /// That includes exceptions from GetProperty and from the serializer, and a null result:
        /// "as" yields null for a wrong type, and reading _Response.ResponseCode then throws.
        /// Because copying starts only after deserializing succeeds, a failure at that stage leaves
        /// this object unchanged.
        /// </summary>
        internal Boolean UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(HistoryReportResponse), tool.GetJsonSerializerSettings());
                // JsonResponseMainModule.GetProperty decides which bytes of the buffer reach the
                // serializer.
                MemoryStream msObj = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
                HistoryReportResponse _Response = js.ReadObject(msObj) as HistoryReportResponse;
                this.ResponseCode = _Response.ResponseCode;
                this.ResponseMessage = _Response.ResponseMessage;
                // Nested total objects are copied by reference, so this object takes over the
                // instances built for the temporary response.
                this.EdcTotalCount = _Response.EdcTotalCount;
                this.EdcTotalAmount = _Response.EdcTotalAmount;
                this.TimeStamp = _Response.TimeStamp;
                this.BatchNumber = _Response.BatchNumber;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
