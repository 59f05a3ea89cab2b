/*
 * Decodes a get-card-information response into a GetCardInformationResponse. It holds the masked
 * PAN, fleet card data, account information, a card unique identifier and an array of fleet data
 * inputs. Messages under five characters return null.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using POSLinkAdmin;
using POSLinkCommon.Util;

namespace POSLinkCommon.Transaction
{
    /// <summary>
    /// Description : Get card information response unpacker class
    /// </summary>
    internal class GetCardInformationUnpacker : Response
    {
        internal static POSLinkSemiIntegration.Transaction.GetCardInformationResponse Unpack(byte[] buffer)
        {
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            POSLinkSemiIntegration.Transaction.GetCardInformationResponse response = new POSLinkSemiIntegration.Transaction.GetCardInformationResponse();

            string[] token = Common.FillStringArray(msg.Split('\u001C'), 9);

            // token[5] is parsed first because both FleetCard and the account unpacker below take
            // values from it.
            AdditionalInfoRspSplitForSemi infoRsplitForSemi = new AdditionalInfoRspSplitForSemi();
            infoRsplitForSemi.Unpack(token[5]);

            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            response.MaskedPan = token[4];
            response.FleetCard = infoRsplitForSemi.FleetCard;
            response.AccountInformation = AccountUnpacker.Unpack(token[6], infoRsplitForSemi);
            response.CardUniqueIdentifier = token[7];
            // FleetDataInputUnpacker.UnpackArray expands token[8] into an array. The reads reach
            // token[8], which matches the 9 passed here.
            response.FleetDataInput = FleetDataInputUnpacker.UnpackArray(token[8]);

            return response;
        }
    }
}
