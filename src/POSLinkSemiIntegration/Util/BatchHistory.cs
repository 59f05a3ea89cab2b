/*
 * Holds one batch record as two strings: callers use the public properties, and a DataContract
 * serializer uses the internal lowercase twins that share the same fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6C50BEF6-000A-483D-BDBC-A94A91760792")]
    public class BatchHistory
    {
        private string _batchNumber;
        /// <summary>
        /// batch number
        /// </summary>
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
        /// <summary>
        /// batch number
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string batchNumber
        {
            get
            {
                if (String.IsNullOrEmpty(_batchNumber))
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
        /// Backing field shared by SettlementDate and settlementDate.
        /// </summary>
        private string _settlementDate;
        public string SettlementDate
        {
            get
            {
                return _settlementDate;
            }
            set
            {
                _settlementDate = value;
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string settlementDate
        {
            get
            {
                if (String.IsNullOrEmpty(_settlementDate))
                {
                    return null;
                }
                else
                {
                    return _settlementDate;
                }
            }
            set
            {
                _settlementDate = value;
            }
        }
    }
}
