/*
 * Flattens an account request into one positional string of sixteen fields joined by
 * Common.ArrayPlaceSeparator, in a fixed order from account number to the card-unique-identifier
 * flag. Enum values pass through the Common.Parse…ToString converters. The force-duplicate flag
 * comes from the separate transaction-behaviour object. The joined text then goes through
 * Common.RemoveUslessSeparator before it is returned.
 */
namespace POSLinkCommon.Util
{
    internal class AccountPacker
    {
        /// <summary>
        /// A null request returns an empty string even when transactionBehavior is set, so
        /// ForceDuplicate is dropped in that case. A null string property adds nothing to the
        /// concatenation, but its separator is still written, so every later field keeps its
        /// position.
        /// </summary>
        internal static string Pack(POSLinkSemiIntegration.Util.AccountRequest request, POSLinkSemiIntegration.Util.TransactionBehaviorRequest transactionBehavior)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";
            
            //0	// CardAccount
            string temp = "";
            temp += request.Account;
            temp += Common.ArrayPlaceSeparator;

            //1	// CardExpireDate
            temp += request.CardExpireDate;
            temp += Common.ArrayPlaceSeparator;

            //2	// CardCvvCode
            temp += request.CvvCode;
            temp += Common.ArrayPlaceSeparator;

            //3	// EBTType
            temp += Common.ParseEbtCountTypeToString(request.EbtType);
            temp += Common.ArrayPlaceSeparator;

            //4	// VoucherNumber
            temp += request.VoucherNumber;
            temp += Common.ArrayPlaceSeparator;

            //5	// ForceDuplicate
            if (transactionBehavior != null)
            {
                if (!string.IsNullOrEmpty(transactionBehavior.ForceDuplicate))
                {
                    temp += transactionBehavior.ForceDuplicate;
                }
            }
            temp += Common.ArrayPlaceSeparator;

            //6 // FirstName
            temp += request.FirstName;
            temp += Common.ArrayPlaceSeparator;

            //7 // LastName
            temp += request.LastName;
            temp += Common.ArrayPlaceSeparator;

            //8 // CountryCode
            temp += request.CountryCode;
            temp += Common.ArrayPlaceSeparator;

            //9 // StateCode
            temp += request.StateCode;
            temp += Common.ArrayPlaceSeparator;

            //10 // CityName
            temp += request.CityName;
            temp += Common.ArrayPlaceSeparator;

            //11 // EmailAddress
            temp += request.EmailAddress;
            temp += Common.ArrayPlaceSeparator;

            //12 // GiftCardType
            temp += Common.ParseGiftCardTypeToString(request.GiftCardType);
            temp += Common.ArrayPlaceSeparator;

            //13 // CvvBypassReason
            temp += Common.ParseCvvBypassReasonToString(request.CvvBypassReason);
            temp += Common.ArrayPlaceSeparator;

            //14 // GiftTenderType
            temp += Common.ParseGiftTenderTypeToString(request.GiftTenderType);
            temp += Common.ArrayPlaceSeparator;

            //15 // EnableCardUniqueIdentifier
            temp += Common.ParseEnableCardUniqueIdentifierToString(request.EnableCardUniqueIdentifier);

            // The last field is written without a trailing separator. This single-separator string
            // tells RemoveUslessSeparator which separator to act on.
            string strUselessSeparator = "";
            strUselessSeparator += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, strUselessSeparator);


            return strTmp;
        }

    }
}
