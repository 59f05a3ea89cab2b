/*
 * Parses the restricted product data of a fleet response. UnpackArray splits records on '|', and
 * Unpack splits each record on ',' into product code, amount, unit price, quantity and unit of
 * measure.
 */
using System.Collections.Generic;
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal static class FleetDataUnpacker
    {
        internal static FleetData Unpack(string strFleetData)
        {
            FleetData fleetData = new FleetData();
            // Values stay as strings. Five slots are read, so shorter records rely on
            // FillStringArray to cover the missing ones.
            string[] strArrayFleetData = Common.FillStringArray(strFleetData.Split(','), 5);
            fleetData.ProductCode = strArrayFleetData[0] ;
            fleetData.ProductAmount = strArrayFleetData[1];
            fleetData.UnitPrice = strArrayFleetData[2];
            fleetData.Quantity = strArrayFleetData[3];
            fleetData.UnitOfMeasure = strArrayFleetData[4];
            return fleetData;
        }

        internal static FleetData[] UnpackArray(string strFleetDatas)
        {
            List<FleetData> fleetDatas = new List<FleetData> { };
            // Empty records are skipped, so a trailing '|' adds nothing to the result.
            string[] strFleetDatasArr = strFleetDatas.Split('|');
            for (int index = 0; index < strFleetDatasArr.Length; index++)
            {
                if (!String.IsNullOrEmpty(strFleetDatasArr[index]))
                {
                    FleetData fleetDataItem = Unpack(strFleetDatasArr[index]);
                    fleetDatas.Add(fleetDataItem);
                }
            }
            return fleetDatas.ToArray();
        }
    }
}
