/*
 * Parses the '='-separated per-card-brand transaction counts of a SAF summary response into a
 * CardTotalCount, one token per brand in a fixed order. The counts are kept as the raw strings
 * from the message, so no numeric check happens here.
 */
using System;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Card total count response unpacker class
    /// </summary>
    internal class CardTotalCountUnpacker
    {
        internal static CardTotalCount Unpack(string strTotalCount)
        {
            CardTotalCount cardTotalCount = new CardTotalCount();

            // The brand order matches CardTotalAmountUnpacker, so an index names the same brand in
            // both the count field and the amount field. For "3=1", the Visa count is "3" and the
            // MasterCard count is "1". The reads reach token[19], which matches the 20 passed
            // here.
            string[] token = Common.FillStringArray(strTotalCount.Split('='), 20);

            int i = 0;

            cardTotalCount.VisaCount = token[i++];
            cardTotalCount.MasterCardCount = token[i++];
            cardTotalCount.AmexCount = token[i++];
            cardTotalCount.DinersCount = token[i++];
            cardTotalCount.DiscoverCount = token[i++];
            cardTotalCount.JcbCount = token[i++];
            cardTotalCount.EnRouteCount = token[i++];
            cardTotalCount.ExtendedCount = token[i++];
            cardTotalCount.VisaFleetCount = token[i++];
            cardTotalCount.MasterCardFleetCount = token[i++];
            cardTotalCount.FleetOneCount = token[i++];
            cardTotalCount.FleetwideCount = token[i++];
            cardTotalCount.FuelmanCount = token[i++];
            cardTotalCount.GascardCount = token[i++];
            cardTotalCount.VoyagerCount = token[i++];
            cardTotalCount.WrightExpressCount = token[i++];
            cardTotalCount.InteracCount = token[i++];
            cardTotalCount.CupCount = token[i++];
            cardTotalCount.MaestroCount = token[i++];
            cardTotalCount.SinclairCount = token[i++];

            return cardTotalCount;
        }
    }
}
