/*
 * Parses eWIC item detail for the EWICDETAIL response entry, using the same '|' records and ','
 * fields as the balance unpacker but with seven slots per record. The first slot is converted by
 * ParseStringToEwicGroupType, and the rest are copied as strings for price, quantity, action code
 * and original values.
 */
using System.Collections.Generic;
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class EwicDetailUnpacker
    {
        internal static EwicDetail Unpack(string strEwicBalance)
        {
            EwicDetail ewicBalance = new EwicDetail();
            // Seven slots are read, so a record with fewer fields relies on FillStringArray to
            // supply the rest.
            string[] strArrayEwicDetail = Common.FillStringArray(strEwicBalance.Split(','), 7);
            ewicBalance.UpcPluInd = Common.ParseStringToEwicGroupType(strArrayEwicDetail[0]); ;
            ewicBalance.UpcPluData = strArrayEwicDetail[1];
            ewicBalance.UpcPrice = strArrayEwicDetail[2];
            ewicBalance.UpcQty = strArrayEwicDetail[3];
            ewicBalance.ActionCode = strArrayEwicDetail[4];
            ewicBalance.OriginalPrice = strArrayEwicDetail[5];
            ewicBalance.OriginalQty = strArrayEwicDetail[6];
            return ewicBalance;
        }


        internal static EwicDetail[] UnpackArray(string strEwicBalances)
        {
            List<EwicDetail> ewicBalances = new List<EwicDetail> { };
            // Empty records between or after '|' characters are dropped before parsing.
            string[] strEwicBalancesArr = strEwicBalances.Split('|');
            for (int index = 0; index < strEwicBalancesArr.Length; index++)
            {
                if (!String.IsNullOrEmpty(strEwicBalancesArr[index]))
                {
                    EwicDetail ewicBalanceItem = Unpack(strEwicBalancesArr[index]);
                    ewicBalances.Add(ewicBalanceItem);
                }
            }
            return ewicBalances.ToArray();
        }
    }
}
