/*
 * Parses a list of fleet data input descriptors, each with a code, name, format and maximum
 * length. The separators differ from the other list unpackers here: records are split on 0x1F and
 * fields within a record on 0x1D, so a 0x1D inside a field would shift the later slots.
 */
using System.Collections.Generic;
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal static class FleetDataInputUnpacker
    {
        internal static FleetDataInput Unpack(string strFleetDataInput)
        {
            FleetDataInput fleetDataInput = new FleetDataInput();
            string[] strArrayFleetDataInput = Common.FillStringArray(strFleetDataInput.Split((char)0x1D), 4);
            fleetDataInput.Code = strArrayFleetDataInput[0];
            fleetDataInput.Name = strArrayFleetDataInput[1];
            fleetDataInput.Format = strArrayFleetDataInput[2];
            fleetDataInput.MaxLength = strArrayFleetDataInput[3];
            return fleetDataInput;
        }

        internal static FleetDataInput[] UnpackArray(string strFleetDataInputs)
        {
            List<FleetDataInput> complusaryFleetDataItems = new List<FleetDataInput> { };
            // Empty records, for example from a trailing 0x1F, are skipped, and an empty input
            // gives an empty array.
            string[] strComplusaryFleetDataItemsArr = strFleetDataInputs.Split((char)0x1F);
            for (int index = 0; index < strComplusaryFleetDataItemsArr.Length; index++)
            {
                if (!String.IsNullOrEmpty(strComplusaryFleetDataItemsArr[index]))
                {
                    FleetDataInput complusaryFleetDataItem = Unpack(strComplusaryFleetDataItemsArr[index]);
                    complusaryFleetDataItems.Add(complusaryFleetDataItem);
                }
            }
            return complusaryFleetDataItems.ToArray();
        }
    }
}
