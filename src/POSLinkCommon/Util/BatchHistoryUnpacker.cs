/*
 * Parses a '|'-separated list of batch records into BatchHistory items. Each record holds a batch
 * number and a settlement date separated by a comma.
 */
using System.Collections.Generic;
using POSLinkSemiIntegration.Util;
using System;
namespace POSLinkCommon.Util
{
    internal static class BatchHistoryUnpacker
    {
        internal static BatchHistory Unpack(string message)
        {
            BatchHistory batchHistory = new BatchHistory();
            string[] strArrayMessage = Common.FillStringArray(message.Split(','), 2);
            batchHistory.batchNumber = strArrayMessage[0];
            batchHistory.SettlementDate = strArrayMessage[1];
            return batchHistory;
        }

        internal static BatchHistory[] UnpackArray(string message)
        {
            List<BatchHistory> batchHistorys = new List<BatchHistory> { };
            // Empty records, such as the one after a trailing '|', are skipped. So "A,B|C,D|"
            // yields two items, and an empty input yields an empty array.
            string[] messages = message.Split('|');
            for (int index = 0; index < messages.Length; index++)
            {
                if (!String.IsNullOrEmpty(messages[index]))
                {
                    BatchHistory BatchHistoryItem = Unpack(messages[index] );
                    batchHistorys.Add(BatchHistoryItem);
                }
            }
            return batchHistorys.ToArray();
        }
    }
    }
