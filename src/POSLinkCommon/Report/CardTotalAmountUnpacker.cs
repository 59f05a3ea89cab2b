/*
 * Turns one '='-separated string of per-card-brand totals into a CardTotalAmount, giving each
 * token to one brand's amount by its position. SafSummaryReportUnpacker calls it with the amount
 * field of its response. The values stay as the raw strings from the message.
 */
using System;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Card total amount response unpacker class
    /// </summary>
    internal class CardTotalAmountUnpacker
    {
        internal static CardTotalAmount Unpack(string strTotalAmount)
        {
            CardTotalAmount cardTotalAmount = new CardTotalAmount();

            // Position decides the brand: for "10.00=5.00=2.50", Visa gets "10.00", MasterCard
            // "5.00" and Amex "2.50". The reads below run from token[0] to token[19], which
            // matches the 20 passed here, so adding a brand means raising both.
            string[] token = Common.FillStringArray(strTotalAmount.Split('='), 20);

            int i = 0;

            cardTotalAmount.VisaAmount = token[i++];
            cardTotalAmount.MasterCardAmount = token[i++];
            cardTotalAmount.AmexAmount = token[i++];
            cardTotalAmount.DinersAmount = token[i++];
            cardTotalAmount.DiscoverAmount = token[i++];
            cardTotalAmount.JcbAmount = token[i++];
            cardTotalAmount.EnRouteAmount = token[i++];
            cardTotalAmount.ExtendedAmount = token[i++];
            cardTotalAmount.VisaFleetAmount = token[i++];
            cardTotalAmount.MasterCardFleetAmount = token[i++];
            cardTotalAmount.FleetOneAmount = token[i++];
            cardTotalAmount.FleetwideAmount = token[i++];
            cardTotalAmount.FuelmanAmount = token[i++];
            cardTotalAmount.GascardAmount = token[i++];
            cardTotalAmount.VoyagerAmount = token[i++];
            cardTotalAmount.WrightExpressAmount = token[i++];
            cardTotalAmount.InteracAmount = token[i++];
            cardTotalAmount.CupAmount = token[i++];
            cardTotalAmount.MaestroAmount = token[i++];
            cardTotalAmount.SinclairAmount = token[i++];

            return cardTotalAmount;
        }
    }
}
