/*
 * Collects details of an earlier transaction from up to six optional sources and writes them as
 * KEY=value pairs, each closed by U+001F. Values are gathered in a dictionary keyed by output
 * name, so each key appears at most once; when two sources supply the same key, the source read
 * later replaces the earlier value. Sources are read in this order: Original,
 * HostTraceInformation, TraceRequest, AccountRequest, OriginalTransactionType, AmountRequest. As a
 * result, the dedicated fields on the later sources win over the matching fields on Original.
 * Empty or null values never reach the dictionary, so they cannot clear a value set earlier.
 */
using POSLinkAdmin.Util;
using POSLinkSemiIntegration.Util;
using System;
using System.Collections.Generic;

namespace POSLinkCommon.Util
{
    internal class OriginalVisa1Packer
    {
        internal Original Original { get; set; }

        internal TraceRequest TraceRequest { get; set; }

        internal HostTraceRequest HostTraceInformation { get; set; }

        internal AccountRequest AccountRequest { get; set; }

        /// <summary>
        /// This value is already text and is written as ORIGTRANSTYPE without conversion; when
        /// non-empty, it replaces the converted Original.TransactionType.
        /// </summary>
        internal string OriginalTransactionType { get; set; }

        internal AmountRequest AmountRequest { get; set; }

        /// <summary>
        /// Returns an empty string when no source supplies a non-empty value. Every pair, including
        /// the last, is followed by U+001F.
        /// </summary>
        internal string Pack()
        {
            string ret = "";

            // Holds one value per output key. Assigning through the indexer to an existing key is
            // what lets later sources override earlier ones.
            Dictionary<string, string> transactionDatasDic = new Dictionary<string, string>();

            // Original is read first, so each of its six values is only a default that later
            // blocks may replace.
            if (Original != null)
            {
                if (!String.IsNullOrEmpty(Original.TransactionDate))
                {
                    if (transactionDatasDic.ContainsKey("ORIGTRANSDATE"))
                    {
                        transactionDatasDic["ORIGTRANSDATE"] = Original.TransactionDate;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGTRANSDATE", Original.TransactionDate);
                    }
                }

                if (!String.IsNullOrEmpty(Original.Pan))
                {
                    if (transactionDatasDic.ContainsKey("ORIGPAN"))
                    {
                        transactionDatasDic["ORIGPAN"] = Original.Pan;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGPAN", Original.Pan);
                    }
                }

                if (!String.IsNullOrEmpty(Original.ExpiryDate))
                {
                    if (transactionDatasDic.ContainsKey("ORIGEXPIRYDATE"))
                    {
                        transactionDatasDic["ORIGEXPIRYDATE"] = Original.ExpiryDate;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGEXPIRYDATE", Original.ExpiryDate);
                    }
                }

                if (!String.IsNullOrEmpty(Original.TransactionTime))
                {
                    if (transactionDatasDic.ContainsKey("ORIGTRANSTIME"))
                    {
                        transactionDatasDic["ORIGTRANSTIME"] = Original.TransactionTime;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGTRANSTIME", Original.TransactionTime);
                    }
                }

                // An Original.TransactionType whose text form is empty adds no key, which leaves
                // ORIGTRANSTYPE free for OriginalTransactionType below.
                if (!String.IsNullOrEmpty(Common.ParseTransactionTypeToString(Original.TransactionType)))
                {
                    if (transactionDatasDic.ContainsKey("ORIGTRANSTYPE"))
                    {
                        transactionDatasDic["ORIGTRANSTYPE"] = Common.ParseTransactionTypeToString(Original.TransactionType);
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGTRANSTYPE", Common.ParseTransactionTypeToString(Original.TransactionType));
                    }
                }

                if (!String.IsNullOrEmpty(Original.Amount))
                {
                    if (transactionDatasDic.ContainsKey("ORIGAMOUNT"))
                    {
                        transactionDatasDic["ORIGAMOUNT"] = Original.Amount;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGAMOUNT", Original.Amount);
                    }
                }
            }

            // ORIGSETTLEMENTDATE and ORIGBATCHNUM come only from HostTraceInformation, so no other
            // source competes for them.
            if (HostTraceInformation != null)
            {
                if (!String.IsNullOrEmpty(HostTraceInformation.OriginalSettlementDate))
                {
                    if (transactionDatasDic.ContainsKey("ORIGSETTLEMENTDATE"))
                    {
                        transactionDatasDic["ORIGSETTLEMENTDATE"] = HostTraceInformation.OriginalSettlementDate;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGSETTLEMENTDATE", HostTraceInformation.OriginalSettlementDate);
                    }
                }

                if (!String.IsNullOrEmpty(HostTraceInformation.OriginalBatchNumber))
                {
                    if (transactionDatasDic.ContainsKey("ORIGBATCHNUM"))
                    {
                        transactionDatasDic["ORIGBATCHNUM"] = HostTraceInformation.OriginalBatchNumber;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGBATCHNUM", HostTraceInformation.OriginalBatchNumber);
                    }
                }
            }

            // Example: if Original.TransactionDate is "A" and TraceRequest.OriginalTransactionDate
            // is "B", the result holds ORIGTRANSDATE=B. If the TraceRequest value is empty, "A"
            // stays.
            if (TraceRequest != null)
            {
                if (!String.IsNullOrEmpty(TraceRequest.OriginalTransactionDate))
                {
                    if (transactionDatasDic.ContainsKey("ORIGTRANSDATE"))
                    {
                        transactionDatasDic["ORIGTRANSDATE"] = TraceRequest.OriginalTransactionDate;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGTRANSDATE", TraceRequest.OriginalTransactionDate);
                    }
                }

                if (!String.IsNullOrEmpty(TraceRequest.OriginalTransactionTime))
                {
                    if (transactionDatasDic.ContainsKey("ORIGTRANSTIME"))
                    {
                        transactionDatasDic["ORIGTRANSTIME"] = TraceRequest.OriginalTransactionTime;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGTRANSTIME", TraceRequest.OriginalTransactionTime);
                    }
                }
            }

            // AccountRequest values replace Original.Pan and Original.ExpiryDate under ORIGPAN and
            // ORIGEXPIRYDATE in the same way.
            if (AccountRequest != null)
            {
                if (!String.IsNullOrEmpty(AccountRequest.OriginalPan))
                {
                    if (transactionDatasDic.ContainsKey("ORIGPAN"))
                    {
                        transactionDatasDic["ORIGPAN"] = AccountRequest.OriginalPan;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGPAN", AccountRequest.OriginalPan);
                    }
                }

                if (!String.IsNullOrEmpty(AccountRequest.OriginalExpiryDate))
                {
                    if (transactionDatasDic.ContainsKey("ORIGEXPIRYDATE"))
                    {
                        transactionDatasDic["ORIGEXPIRYDATE"] = AccountRequest.OriginalExpiryDate;
                    }
                    else
                    {
                        transactionDatasDic.Add("ORIGEXPIRYDATE", AccountRequest.OriginalExpiryDate);
                    }
                }
            }

            // OriginalTransactionType is read after all object sources, so when it is non-empty it
            // decides ORIGTRANSTYPE.
            if (!String.IsNullOrEmpty(OriginalTransactionType))
            {
                if (transactionDatasDic.ContainsKey("ORIGTRANSTYPE"))
                {
                    transactionDatasDic["ORIGTRANSTYPE"] = OriginalTransactionType;
                }
                else
                {
                    transactionDatasDic.Add("ORIGTRANSTYPE", OriginalTransactionType);
                }
            }

            // This block is read last, so a non-empty AmountRequest.OriginalAmount always decides
            // ORIGAMOUNT over Original.Amount.
            if (AmountRequest != null && !String.IsNullOrEmpty(AmountRequest.OriginalAmount))
            {
                if (transactionDatasDic.ContainsKey("ORIGAMOUNT"))
                {
                    transactionDatasDic["ORIGAMOUNT"] = AmountRequest.OriginalAmount;
                }
                else
                {
                    transactionDatasDic.Add("ORIGAMOUNT", AmountRequest.OriginalAmount);
                }
            }

            // Keys are written in the dictionary's enumeration order. Each value is copied as is,
            // with no escaping, so a value containing "=" or U+001F goes out unchanged.
            foreach (string tempStr in transactionDatasDic.Keys)
            {
                ret += tempStr;
                ret += "=";
                ret += transactionDatasDic[tempStr];
                ret += "\u001F";
            }

            return ret;
        }
    }
}
