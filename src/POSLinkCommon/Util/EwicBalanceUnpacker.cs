/*
 * Parses eWIC balance data for the EWICBALANCE response entry. UnpackArray splits records on '|',
 * and Unpack splits each record on ',' into product code, sub code and balance.
 */
using System.Collections.Generic;
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class EwicBalanceUnpacker
    {
        internal static EwicBalance Unpack(string strEwicBalance)
        {
            EwicBalance ewicBalance = new EwicBalance();
            string[] strArrayEwicBalance = Common.FillStringArray(strEwicBalance.Split(','), 3);
            ewicBalance.ProductCode = strArrayEwicBalance[0];
            ewicBalance.SubCode = strArrayEwicBalance[1];
            ewicBalance.Balance = strArrayEwicBalance[2];
            return ewicBalance;
        }

        internal static EwicBalance[] UnpackArray(string strEwicBalances)
        {
            List<EwicBalance> ewicBalances = new List<EwicBalance> { };
            // Empty records are skipped, so "P,S,5||" gives one item, and an input with no '|'
            // becomes a single record.
            string[] strEwicBalancesArr = strEwicBalances.Split('|');
            for (int index = 0; index < strEwicBalancesArr.Length; index++)
            {
                if (!String.IsNullOrEmpty(strEwicBalancesArr[index]))
                {
                    EwicBalance ewicBalanceItem = Unpack(strEwicBalancesArr[index]);
                    ewicBalances.Add(ewicBalanceItem);
                }
            }
            return ewicBalances.ToArray();
        }
    }
}
