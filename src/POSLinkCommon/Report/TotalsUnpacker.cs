/*
 * Turns a report's totals string into a Totals object split by EDC type. Unpack picks the EDC
 * type, falling back to the request's when the reply's is the enum default. For ALL it splits the
 * string on '&' into up to six per-type groups; for a single type the whole string is one group.
 * Each group is split on '=' and passed to a per-type reader that assigns values in fixed order
 * and stops when the list runs out.
 */
using System;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Stateless: every member is static and works only on its arguments.
    /// </summary>
    internal class TotalsUnpacker
    {
        /// <summary>
        /// Returns a new Totals with only the chosen EDC type's property filled, or up to six
        /// properties for ALL; an unrecognized type returns it with nothing filled.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.Totals Unpack(POSLinkAdmin.Const.EdcType edcType, string totals, POSLinkAdmin.Const.EdcType requestEdcType)
        {
            POSLinkSemiIntegration.Report.Totals tempTotals = new POSLinkSemiIntegration.Report.Totals();
            POSLinkAdmin.Const.EdcType edcType2;
            // A reply EDC type equal to default(EdcType), the enum's zero value, is treated as
            // absent and the request's type is used instead; any other value wins.
            if (edcType == default(POSLinkAdmin.Const.EdcType))
            {
                edcType2 = requestEdcType;
            }
            else
            {
                edcType2 = edcType;
            }

            // For ALL the groups are positional: credit, debit, EBT, gift, loyalty, cash. Example:
            // "2=500&1=100" fills CreditTotals from "2=500" and DebitTotals from "1=100", and EBT
            // through cash are left unset.
            if(edcType2 == POSLinkAdmin.Const.EdcType.ALL)
            {
                string[] totalsArray;
                // A null totals string throws here; a string with no '&' still yields one group.
                totalsArray = totals.Split('&');
                // String.Split returns at least one element, so this check always passes and
                // credit is always read; an empty totals string gives a credit SaleCount of "" and
                // nothing else.
                if (totalsArray.Length >= 1)
                {
                    string[] credit;
                    // Within a group the values are split on '=', so '&' separates types and '='
                    // separates values of one type.
                    credit = totalsArray[0].Split('=');
                    tempTotals.CreditTotals = CreditValue(credit);
                }
                // Each later group is read only if the reply carried that many '&' separators;
                // groups after the sixth are ignored.
                if (totalsArray.Length >= 2)
                {
                    string[] debit;
                    debit = totalsArray[1].Split('=');
                    tempTotals.DebitTotals = DebitValue(debit);
                }
                if (totalsArray.Length >= 3)
                {
                    string[] ebt;
                    ebt = totalsArray[2].Split('=');
                    tempTotals.EbtTotals = EbtValue(ebt);
                }
                if (totalsArray.Length >= 4)
                {
                    string[] gift;
                    gift = totalsArray[3].Split('=');
                    tempTotals.GiftTotals = GiftValue(gift);
                }
                if (totalsArray.Length >= 5)
                {
                    string[] loyalty;
                    loyalty = totalsArray[4].Split('=');
                    tempTotals.LoyaltyTotals = LoyaltyValue(loyalty);
                }
                if (totalsArray.Length >= 6)
                {
                    string[] cash;
                    cash = totalsArray[5].Split('=');
                    // Cash is the sixth and last group read for ALL.
                    tempTotals.CashTotals = CashValue(cash);
                }
            }
            else
            {
                // For a single type the whole string is one '='-separated group, e.g. CREDIT with
                // "3=1500" sets SaleCount "3" and SaleAmount "1500".
                switch (edcType2)
                {
                    case POSLinkAdmin.Const.EdcType.CREDIT:
                        string[] credit;
                        credit = totals.Split('=');
                        tempTotals.CreditTotals = CreditValue(credit);
                        break;

                    // DEBIT, EBT, GIFT, LOYALTY and CASH follow the CREDIT pattern, each filling
                    // only its own property.
                    case POSLinkAdmin.Const.EdcType.DEBIT:
                        string[] debit;
                        debit = totals.Split('=');
                        tempTotals.DebitTotals = DebitValue(debit);
                        break;

                    case POSLinkAdmin.Const.EdcType.EBT:
                        string[] ebt;
                        ebt = totals.Split('=');
                        tempTotals.EbtTotals = EbtValue(ebt);
                        break;

                    case POSLinkAdmin.Const.EdcType.GIFT:
                        string[] gift;
                        gift = totals.Split('=');
                        tempTotals.GiftTotals = GiftValue(gift);
                        break;

                    case POSLinkAdmin.Const.EdcType.LOYALTY:
                        string[] loyalty;
                        loyalty = totals.Split('=');
                        tempTotals.LoyaltyTotals = LoyaltyValue(loyalty);
                        break;

                    case POSLinkAdmin.Const.EdcType.CASH:
                        string[] cash;
                        cash = totals.Split('=');
                        tempTotals.CashTotals = CashValue(cash);
                        break;

                    // Other EDC types leave tempTotals untouched and never read the totals string,
                    // so even a null string does not throw on this path.
                    default:
                        break;
                }
            }

            // The same freshly built Totals is returned on every path, never null.
            return tempTotals;
        }

        /// <summary>
        /// Assigns up to 26 credit values from list in fixed order, count before amount for each
        /// transaction kind, returning as soon as index reaches the list length.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.CreditTotals CreditValue(string[] list)
        {
            POSLinkSemiIntegration.Report.CreditTotals credit = new POSLinkSemiIntegration.Report.CreditTotals();
            // len is captured once; list is only read, never changed.
            int len = list.Length;
            int index = 0;

            // list[0] is read unchecked, so an empty array throws; arrays produced by String.Split
            // in Unpack always have at least one element.
            credit.SaleCount = list[index++];
            // Each guard runs after the post-increment, so index equals the number of values
            // consumed. With "5=1000=2" (length 3), the return after ForcedCount fires and the
            // remaining properties keep their defaults.
            if (index >= len)
            {
                return credit;
            }
            credit.SaleAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.ForcedCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.ForcedAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.ReturnCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.ReturnAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.AuthorizationCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.AuthorizationAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.PostAuthorizationCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.PostAuthorizationAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            // Withdrawal comes after post-authorization here, at indexes 10 and 11, unlike
            // EbtValue where it follows return; each reader has its own order.
            credit.WithdrawalCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.WithdrawalAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            // Void pairs: general void at indexes 12-13, void sale at 14-15, void auth at 16-17.
            credit.VoidCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidSaleCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidSaleAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidAuthCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidAuthAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            // Indexes 18 to 23 carry the deposit, payment and void-payment pairs.
            credit.DepositCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.DepositAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.PaymentCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.PaymentAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidPaymentCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.VoidPaymentAmount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            credit.ForcedPreAuthorizationCount = list[index++];
            if (index >= len)
            {
                return credit;
            }
            // The 26th value is the last one read; any further values in list are ignored, so no
            // guard follows it.
            credit.ForcedPreAuthorizationAmount = list[index++];

            return credit;
        }

        /// <summary>
        /// Reads up to eight debit values in the order sale, return, authorization,
        /// post-authorization, count before amount, using the same stop-when-exhausted pattern as
        /// CreditValue.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.DebitTotals DebitValue(string[] list)
        {
            POSLinkSemiIntegration.Report.DebitTotals debit = new POSLinkSemiIntegration.Report.DebitTotals();
            int len = list.Length;
            int index = 0;

            // With an 8-element list every property is set; with a 3-element list only SaleCount,
            // SaleAmount and ReturnCount are.
            debit.SaleCount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            debit.SaleAmount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            debit.ReturnCount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            debit.ReturnAmount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            // Authorization pairs start at index 4; a four-value list returns right before this.
            debit.AuthorizationCount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            debit.AuthorizationAmount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            debit.PostAuthorizationCount = list[index++];
            if (index >= len)
            {
                return debit;
            }
            // Eighth and final read; extra values are ignored.
            debit.PostAuthorizationAmount = list[index++];
            
            return debit;
        }

        /// <summary>
        /// Reads up to ten EBT values: sale, return, withdrawal, authorization and
        /// post-authorization, count before amount, stopping once list is used up.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.EbtTotals EbtValue(string[] list)
        {
            POSLinkSemiIntegration.Report.EbtTotals ebt = new POSLinkSemiIntegration.Report.EbtTotals();
            int len = list.Length;
            int index = 0;

            ebt.SaleCount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.SaleAmount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.ReturnCount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.ReturnAmount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            // Withdrawal sits between return and authorization here, so indexes 4 and 5 are the
            // withdrawal pair.
            ebt.WithdrawalCount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.WithdrawalAmount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.AuthorizationCount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.AuthorizationAmount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.PostAuthorizationCount = list[index++];
            if (index >= len)
            {
                return ebt;
            }
            ebt.PostAuthorizationAmount = list[index++];
            
            return ebt;
        }

        /// <summary>
        /// Reads up to 22 gift values as count/amount pairs: sale, authorization,
        /// post-authorization, activate, issue, add, return, forced, cashout, deactivate and
        /// adjust, returning early when list runs out.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.GiftTotals GiftValue(string[] list)
        {
            POSLinkSemiIntegration.Report.GiftTotals gift = new POSLinkSemiIntegration.Report.GiftTotals();
            int len = list.Length;
            int index = 0;

            // Example: a 4-element list sets the sale and authorization pairs and returns before
            // PostAuthorizationCount.
            gift.SaleCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.SaleAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.AuthorizationCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.AuthorizationAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.PostAuthorizationCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.PostAuthorizationAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            // The activate pair at indexes 6 and 7 is the first pair not shared with DebitValue's
            // order; a six-value list stops just before it.
            gift.ActivateCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.ActivateAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.IssueCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.IssueAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.AddCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.AddAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.ReturnCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.ReturnAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.ForcedCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.ForcedAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.CashoutCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.CashoutAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.DeactivateCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.DeactivateAmount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            gift.AdjustCount = list[index++];
            if (index >= len)
            {
                return gift;
            }
            // Index 21 is the last one read; later values are ignored.
            gift.AdjustAmount = list[index++]; 

            return gift;
        }

        /// <summary>
        /// Reads up to 14 loyalty values as pairs: redeem, issue, add, return, forced, activate,
        /// deactivate. Unlike the other readers it starts with redeem rather than sale.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.LoyaltyTotals LoyaltyValue(string[] list)
        {
            POSLinkSemiIntegration.Report.LoyaltyTotals loyalty = new POSLinkSemiIntegration.Report.LoyaltyTotals();
            int len = list.Length;
            int index = 0;

            loyalty.RedeemCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.RedeemAmount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.IssueCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.IssueAmount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.AddCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.AddAmount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.ReturnCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.ReturnAmount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.ForcedCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.ForcedAmount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            // The activate pair here is at indexes 10 and 11, after forced, not before issue as in
            // GiftValue.
            loyalty.ActivateCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.ActivateAmount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.DeactivateCount = list[index++];
            if (index >= len)
            {
                return loyalty;
            }
            loyalty.DeactivateAmount = list[index++];
            
            return loyalty;
        }

        /// <summary>
        /// Reads up to four cash values, the sale count and amount and then the return count and
        /// amount, stopping early on a shorter list; e.g. "1=20" fills only the sale pair.
        /// </summary>
        internal static POSLinkSemiIntegration.Report.CashTotals CashValue(string[] list)
        {
            POSLinkSemiIntegration.Report.CashTotals cash = new POSLinkSemiIntegration.Report.CashTotals();
            int len = list.Length;
            int index = 0;
            cash.SaleCount = list[index++];
            if (index >= len)
            {
                return cash;
            }
            cash.SaleAmount = list[index++];
            if (index >= len)
            {
                return cash;
            }
            cash.ReturnCount = list[index++];
            if (index >= len)
            {
                return cash;
            }
            // Fourth and last read; a longer list's extra values are ignored.
            cash.ReturnAmount = list[index++];

            return cash;
        }
    }
}
