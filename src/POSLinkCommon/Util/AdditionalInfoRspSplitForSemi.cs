/*
 * Parses a flat response string of key=value entries, separated by the 0x1F character, into
 * grouped response objects and standalone string properties. The constructor creates every grouped
 * object first. Unpack then sends each recognized key's value into one or more of those objects,
 * often writing the same value to the payment view, the report view and a top-level property so
 * callers can read it from any of them. Nested values such as additional response data, eWIC lists
 * and fleet product data go to the other unpackers in this folder. Unpack never clears earlier
 * values, so two calls on one instance merge both responses, and keys missing from the second keep
 * their first values.
 */
using System;
using POSLinkSemiIntegration.Const;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class AdditionalInfoRspSplitForSemi
    {
        /// <summary>
        /// Grouped result objects. Each is created in the constructor and filled member by member
        /// in Unpack, which never reassigns the fields themselves.
        /// </summary>
        private Restaurant _restaurant;
        private PaymentTransactionInformation _paymentTransInfo;
        private ReportTransactionInformation _reportTransInfo;
        private CardInformation _cardInfo;
        private POSLinkAdmin.Util.MultiMerchant _multiMerchant;
        private PaymentEmvTag _paymentEmvTag;
        private ReportEmvTag _reportEmvTag;

        /// <summary>
        /// The signature object also receives SIGNSTATUS and SIGNDATA, and the account object
        /// receives card BIN and program data, alongside the payment and card views.
        /// </summary>
        private FleetCardResponse _fleetCard;
        private CofResponse _cof;
        private SignatureResponse _signature;
        private AccountResponse _account;

        /// <summary>
        /// Failure counters kept as the raw strings from the response. They stay null until
        /// FAILEDTRANSNO, FAILEDCOUNT, SAFFAILEDCOUNT or SAFFAILEDTOTAL appears.
        /// </summary>
        private string _failedTransNumber;
        private string _failedCount;
        private string _safFailedCount;
        private string _safFailedTotal;

        /// <summary>
        /// Filled from CARDHOLDER, APPNAME, APPVERSION and WIFIMAC, and null until those keys
        /// arrive.
        /// </summary>
        private string _cardHolder;
        private string _appName;
        private string _appVersion;
        private string _wifiMac;

        /// <summary>
        /// Filled from REVERSEDAMT and REVERSALSTATUSNUM as raw strings, with no parsing.
        /// </summary>
        private string _reverseAmount;
        private string _reversalStatus;

        internal Restaurant Restaurant
        {
            get => _restaurant;
            set => _restaurant = value;
        }

        internal PaymentTransactionInformation PaymentTransInfo
        {
            get => _paymentTransInfo;
            set => _paymentTransInfo = value;
        }

        internal ReportTransactionInformation ReportTransInfo
        {
            get => _reportTransInfo;
            set => _reportTransInfo = value;
        }

        internal CardInformation CardInfo
        {
            get => _cardInfo;
            set => _cardInfo = value;
        }

        /// <summary>
        /// This property is public, but the class is internal, so its reach is still limited to
        /// where the class is visible.
        /// </summary>
        public POSLinkAdmin.Util.MultiMerchant MultiMerchant
        {
            get => _multiMerchant;
            set => _multiMerchant = value;
        }

        internal PaymentEmvTag PaymentEmvTag
        {
            get => _paymentEmvTag;
            set => _paymentEmvTag = value;
        }

        internal ReportEmvTag ReportEmvTag
        {
            get => _reportEmvTag;
            set => _reportEmvTag = value;
        }

        internal FleetCardResponse FleetCard
        {
            get => _fleetCard;
            set => _fleetCard = value;
        }

        internal CofResponse Cof
        {
            get => _cof;
            set => _cof = value;
        }

        internal SignatureResponse Signature
        {
            get => _signature;
            set => _signature = value;
        }

        internal AccountResponse Account
        {
            get => _account;
            set => _account = value;
        }

        internal string FailedTransNumber
        {
            get => _failedTransNumber;
            set => _failedTransNumber = value;
        }

        internal string FailedCount
        {
            get => _failedCount;
            set => _failedCount = value;
        }

        internal string SafFailedCount
        {
            get => _safFailedCount;
            set => _safFailedCount = value;
        }

        internal string SafFailedTotal
        {
            get => _safFailedTotal;
            set => _safFailedTotal = value;
        }

        internal string CardHolder
        {
            get => _cardHolder;
            set => _cardHolder = value;
        }

        public string AppName
        {
            get => _appName;
            set => _appName = value;
        }

        public string AppVersion
        {
            get => _appVersion;
            set => _appVersion = value;
        }

        public string WifiMac
        {
            get => _wifiMac;
            set => _wifiMac = value;
        }

        public string ReverseAmount
        {
            get => _reverseAmount;
            set => _reverseAmount = value;
        }

        public string ReversalStatus
        {
            get => _reversalStatus;
            set => _reversalStatus = value;
        }

        /// <summary>
        /// The auto-properties below start at their type's default, which is null for strings and
        /// arrays. They are set only when Unpack meets the matching key, and several of them repeat
        /// values that are also written into the payment or report objects.
        /// </summary>
        internal string DiscountAmount { get; set; }

        internal string HostReferenceNumber { get; set; }

        internal string Sn { get; set; }

        internal string SettlementDate { get; set; }

        internal string GlobalUid { get; set; }

        internal string OriginalTipAmount { get; set; }

        internal string EdcType { get; set; }

        internal string HostEchoData { get; set; }

        internal string PrintLine1 { get; set; }

        internal string PrintLine2 { get; set; }

        internal string PrintLine3 { get; set; }

        internal string PrintLine4 { get; set; }

        internal string PrintLine5 { get; set; }

        internal PinEntryStatus PinStatusNumber { get; set; }

        internal POSLinkAdmin.Const.UserLanguage UserLanguageStatus { get; set; }

        /// <summary>
        /// Replaced as a whole each time EWICBALANCE or EWICDETAIL appears, so a repeated key drops
        /// the earlier array instead of appending to it.
        /// </summary>
        internal EwicBalance[] EwicBalance { get; set; }

        internal EwicDetail[] EwicDetail { get; set; }

        internal string EarliestBenefitExpiryDate { get; set; }

        internal string Fps { get; set; }

        internal string FpsSignature { get; set; }

        internal FpsReceipt FpsReceipt { get; set; }

        /// <summary>
        /// Null until an ADDLRSPDATA entry is seen, then a fresh object built by
        /// AddlRspDataUnpacker.
        /// </summary>
        internal AdditionalResponseData AdditionalResponseData { get; set; }

        /// <summary>
        /// Creating every grouped object here lets Unpack assign into them without null checks and
        /// lets callers read them before any key has arrived. If a caller later sets one of these
        /// properties to null, the next key routed to that object makes Unpack throw
        /// NullReferenceException.
        /// </summary>
        internal AdditionalInfoRspSplitForSemi()
        {
            _restaurant = new Restaurant();
            _paymentTransInfo = new PaymentTransactionInformation();
            _reportTransInfo = new ReportTransactionInformation();
            _cardInfo = new CardInformation();
            _multiMerchant = new POSLinkAdmin.Util.MultiMerchant();
            _paymentEmvTag = new PaymentEmvTag();
            _reportEmvTag = new ReportEmvTag();

            _fleetCard = new FleetCardResponse();
            _cof = new CofResponse();
            _signature = new SignatureResponse();
            _account = new AccountResponse();
        }

        /// <summary>
        /// Walks the response one entry at a time and dispatches on the exact key text. The string
        /// switch is case-sensitive and has no default branch, so unknown keys and keys with other
        /// casing are skipped silently. A null response throws NullReferenceException at Split. For
        /// duplicate keys the later entry usually wins; the short fleet keys handled below are the
        /// exception.
        /// </summary>
        internal void Unpack(string response)
        {
            // Nested values use other separators (0x1E, '|' and ','), which lets a whole list
            // travel inside one entry as long as it holds no 0x1F.
            const char separator = (char)0x1F;

			var pairs = response.Split(separator);
            foreach (var keyValue in pairs)
            {
                // Only the first '=' divides key from value, so "X=a=b" gives key X and value
                // "a=b".
                int equalIndex = keyValue.IndexOf("=");
                // Skips an entry with no '=' (index -1), with an empty key ("=5", index 0) or with
                // an empty value ("TABLE=" has index 5 and length 6, and 5 >= 5). Because of the
                // last case, an empty value never overwrites one set earlier, and the empty
                // segment left by a trailing separator is also dropped.
                if (equalIndex <= 0 || equalIndex >= keyValue.Length - 1)
                {
                    continue;
                }
                string key = keyValue.Substring(0, equalIndex);
                // The value is everything after the '='. For "TABLE=12", equalIndex is 5, so the
                // value starts at 6 and has length 8 - 5 - 1 = 2, giving "12".
                string val = keyValue.Substring(equalIndex + 1, keyValue.Length - equalIndex - 1);
                switch (key)
                {
                    #region Restaurant

                    case "TABLE":
                        _restaurant.TableNumber = val;
                        break;

                    case "GUEST":
                        _restaurant.GuestNumber = val;
                        break;

                    case "TICKET":
                        _restaurant.TicketNumber = val;
                        break;

                    #endregion Restaurant

                    #region PaymentTransaction

                    // The same discount string goes to the payment view, the report view and the
                    // top-level property, so all three agree after unpacking.
                    case "DISAMT":
                        _paymentTransInfo.DiscountAmount = val;
                        _reportTransInfo.DiscountAmount = val;
                        DiscountAmount = val;
                        break;

                    // The helper runs once per target, so each of the three objects gets its own
                    // parsed result from the same raw value.
                    case "SIGNSTATUS":
                        _paymentTransInfo.SignatureStatus = Common.ParseStringToSignatureResponseStatus(val);
                        _reportTransInfo.SignatureStatus = Common.ParseStringToSignatureResponseStatus(val);
                        _signature.SignatureStatus = Common.ParseStringToSignatureResponseStatus(val);
                        break;

                    case "FPS":
                        Fps = val;
                        break;

                    case "FPSSIGN":
                        FpsSignature = val;
                        break;

                    case "FPSRECEIPT":
                        FpsReceipt = Common.ParseStringToFpsReceipt(val);
                        break;

                    case "ORIGTIP":
                        _paymentTransInfo.OriginalTipAmount = val;
                        OriginalTipAmount = val;
                        break;

                    case "EDCTYPE":
                        _paymentTransInfo.EdcType = val;
                        EdcType = val;
                        break;

                    case "TOKEN":
                        _cof.Token = val;
                        break;

                    // Matched only as the mixed-case "HRef"; "HREF" in the response would fall
                    // through and be ignored.
                    case "HRef":
                        HostReferenceNumber = val;
                        break;

                    // The value is itself a 0x1E-separated list that AddlRspDataUnpacker maps by
                    // position into a new object.
                    case "ADDLRSPDATA":
                        AdditionalResponseData = AddlRspDataUnpacker.Unpack(val);
                        break;

                    case "SIGNDATA":
                        _paymentTransInfo.SignatureData = val;
                        _signature.SignatureData = val;
                        break;

                    case "SN":
                        _paymentTransInfo.Sn = val;
                        _reportTransInfo.Sn = val;
                        Sn = val;
                        break;

                    // Each print line goes both to the payment view and to a matching top-level
                    // property.
                    case "PRINTLINE1":
                        _paymentTransInfo.PrintLine1 = val;
                        PrintLine1 = val;
                        break;

                    case "PRINTLINE2":
                        _paymentTransInfo.PrintLine2 = val;
                        PrintLine2 = val;
                        break;

                    case "PRINTLINE3":
                        _paymentTransInfo.PrintLine3 = val;
                        PrintLine3 = val;
                        break;

                    case "PRINTLINE4":
                        _paymentTransInfo.PrintLine4 = val;
                        PrintLine4 = val;
                        break;

                    case "PRINTLINE5":
                        _paymentTransInfo.PrintLine5 = val;
                        PrintLine5 = val;
                        break;


                    case "SETTLEMENTDATE":
                        _paymentTransInfo.SettlementDate = val;
                        _reportTransInfo.SettlementDate = val;
                        SettlementDate = val;
                        break;

                    case "HOSTECHODATA":
                        HostEchoData = val;
                        break;

                    case "PINSTATUSNUM":
                        PinStatusNumber = Common.ParseStringToPinEntryStatus(val);
                        break;

                    case "EWICBENEFITEXPD":
                        EarliestBenefitExpiryDate = val;
                        break;

                    // The value holds '|'-separated records of ','-separated fields; the unpacker
                    // drops empty records.
                    case "EWICBALANCE":
                        EwicBalance = EwicBalanceUnpacker.UnpackArray(val);
                        break;

                    case "EWICDETAIL":
                        EwicDetail = EwicDetailUnpacker.UnpackArray(val);
                        break;

                    case "USERLANGUAGESTATUS":
                        UserLanguageStatus = Common.ParseStringToUserLanguage(val);
                        break;

                    // These two keys update only this object; the payment and report views are
                    // left untouched.
                    case "REVERSEDAMT":
                        _reverseAmount = val;
                        break;

                    case "REVERSALSTATUSNUM":
                        _reversalStatus = val;
                        break;

                        #endregion PaymentTransaction

                        #region  PaymentAndReportTransaction

                    // The token serial number goes only to the card-on-file object, as TOKEN does
                    // above.
                    case "TOKENSERIALNUMBER":
                        _cof.TokenSerialNumber = val;
                        break;

                    case "GLOBALUID":
                        _paymentTransInfo.GlobalUid = val;
                        _reportTransInfo.GlobalUid = val;
                        GlobalUid = val;
                        break;

                    // Card BIN data is mirrored into both the card information and the account
                    // response. The two program types below are parsed twice for the same reason
                    // SIGNSTATUS is.
                    case "CARDBIN":
                        _cardInfo.CardBin = val;
                        _account.CardBin = val;
                        break;

                    case "NEWCARDBIN":
                        _cardInfo.UpdatedCardBin = val;
                        _account.UpdatedCardBin = val;
                        break;

                    case "PROGRAMTYPE":
                        _cardInfo.ProgramType = Common.ParseStringToCardProgramType(val);
                        _account.ProgramType = Common.ParseStringToCardProgramType(val);
                        break;

                    case "HOSTPROGRAMTYPE":
                        _cardInfo.HostProgramType = Common.ParseStringToHostProgramType(val);
                        _account.HostProgramType = Common.ParseStringToHostProgramType(val);
                        break;

                    // DCC and debit capability reach only the account response, not the card
                    // information.
                    case "DCC_CAPABLE":
                        _account.DccCapable = Common.ParseStringToDccCapable(val);
                        break;

                    case "DEBIT_CAPABLE":
                        _account.DebitCapable = Common.ParseStringToDebitCapable(val);
                        break;
                    #endregion PaymentAndReportTransaction

                        #region Device
                    
                    case "CARDHOLDER":
                        _cardHolder = val;
                        break;

                    case "APPNAME":
                        _appName = val;
                        break;

                    case "APPVERSION":
                        _appVersion = val;
                        break;

                    case "WIFIMAC":
                        _wifiMac = val;
                        break;

                        #endregion Device

                        #region MultiMerchant

                    case "MM_ID":
                        _multiMerchant.MultiMerchantId = val;
                        break;

                    case "MM_NAME":
                        _multiMerchant.MultiMerchantName = val;
                        break;

                        #endregion MultiMerchant

                        #region Emv

                    // From here through ARQC, each EMV tag is copied to both the payment and the
                    // report tag objects.
                    case "TC":
                        _paymentEmvTag.Tc = val;
                        _reportEmvTag.Tc = val;
                        break;
                    case "TVR":
                        _paymentEmvTag.Tvr = val;
                        _reportEmvTag.Tvr = val;
                        break;
                    case "AID":
                        _paymentEmvTag.Aid = val;
                        _reportEmvTag.Aid = val;
                        break;
                    case "TSI":
                        _paymentEmvTag.Tsi = val;
                        _reportEmvTag.Tsi = val;
                        break;
                    case "ATC":
                        _paymentEmvTag.Atc = val;
                        _reportEmvTag.Atc = val;
                        break;
                    case "APPLAB":
                        _paymentEmvTag.AppLabel = val;
                        _reportEmvTag.AppLabel = val;
                        break;
                    case "APPPN":
                        _paymentEmvTag.AppPreferName = val;
                        _reportEmvTag.AppPreferName = val;
                        break;
                    case "IAD":
                        _paymentEmvTag.Iad = val;
                        _reportEmvTag.Iad = val;
                        break;
                    case "ARC":
                        _paymentEmvTag.Arc = val;
                        _reportEmvTag.Arc = val;
                        break;
                    case "CID":
                        _paymentEmvTag.Cid = val;
                        _reportEmvTag.Cid = val;
                        break;
                    case "CVM":
                        _paymentEmvTag.Cvm =Common.ParseStringToCardholderVerificationMethod(val);
                        _reportEmvTag.Cvm = Common.ParseStringToCardholderVerificationMethod(val);
                        break;

                    case "ARQC":
                        _paymentEmvTag.Arqc = val;
                        _reportEmvTag.Arqc = val;
                        break;

                    // The tags from AC through AUC are kept only in the payment tag object, and
                    // the report object never receives them.
                    case "AC":
                        _paymentEmvTag.Ac = val;
                        break;

                    case "AIP":
                        _paymentEmvTag.Aip = val;
                        break;

                    case "AVN":
                        _paymentEmvTag.Avn = val;
                        break;

                    case "IAUTHD":
                        _paymentEmvTag.IssuerAuthorizationData = val;
                        break;

                    case "CDOL2":
                        _paymentEmvTag.Cdol2 = val;
                        break;

                    case "HRED":
                        _paymentEmvTag.HostResponseEmvData = val;
                        break;


                    case "TACDEFAULT":
                        _paymentEmvTag.TacDefault = val;
                        break;

                    case "TACDENIAL":
                        _paymentEmvTag.TacDenial = val;
                        break;

                    case "TACONLINE":
                        _paymentEmvTag.TacOnline = val;
                        break;

                    case "IACDEFAULT":
                        _paymentEmvTag.IacDefault = val;
                        break;

                    case "IACDENIAL":
                        _paymentEmvTag.IacDenial = val;
                        break;

                    case "IACONLINE":
                        _paymentEmvTag.IacOnline = val;
                        break;

                    case "AUC":
                        _paymentEmvTag.Auc = val;
                        break;
                    // Unlike the tags just above, the PAN sequence number again goes to both
                    // objects.
                    case "PANSEQNUM":
                        _paymentEmvTag.PanSequenceNumber = val;
                        _reportEmvTag.PanSequenceNumber = val;
                        break;
                    
                        #endregion Emv

                    #region FleetCard
                    case"ODOMETER":
                        _fleetCard.Odometer = val;
                        break;
                    
                    // The short key fills VehicleNumber only while it is still null or empty, but
                    // VEHICLENUMBER always overwrites. So the long key wins in either order: if it
                    // comes first the short one is ignored, and if it comes last it replaces the
                    // short one. Among repeated short keys, the first non-empty one is kept.
                    case "VEHICLENO":
                        if (!string.IsNullOrEmpty(_fleetCard.VehicleNumber))
                            break;
                        _fleetCard.VehicleNumber = val;
                        break;
                    case"VEHICLENUMBER":
                        _fleetCard.VehicleNumber = val;
                        break;

                    // Same precedence as the vehicle pair: JOBNUMBER beats JOBNO whatever their
                    // order.
                    case "JOBNO":
                        if (!string.IsNullOrEmpty(_fleetCard.JobNumber))
                            break;
                        _fleetCard.JobNumber = val;
                        break;
                    case"JOBNUMBER":
                        _fleetCard.JobNumber = val;
                        break;

                    case "DRIVERID":
                        _fleetCard.DriverId = val;
                        break;

                    // The employee, license and department pairs below follow the same rule, with
                    // the long key taking precedence.
                    case "EMPLOYEENO":
                        if (!string.IsNullOrEmpty(_fleetCard.EmployeeNumber))
                            break;
                        _fleetCard.EmployeeNumber = val;
                        break;
                    case"EMPLOYEENUMBER":
                        _fleetCard.EmployeeNumber = val;
                        break;

                    case "LICENSENO":
                        if (!string.IsNullOrEmpty(_fleetCard.LicenseNumber))
                            break;
                        _fleetCard.LicenseNumber = val;
                        break;
                    case "LICENSENUMBER":
                        _fleetCard.LicenseNumber = val;
                        break;

                    case "JOBID":
                        _fleetCard.JobId = val;
                        break;
                    
                    case "DEPARTMENTNO":
                        if (!string.IsNullOrEmpty(_fleetCard.DepartmentNumber))
                            break;
                        _fleetCard.DepartmentNumber = val;
                        break;
                    case "DEPARTMENTNUMBER":
                        _fleetCard.DepartmentNumber = val;
                        break;

                    case "CUSTOMERDATA":
                        _fleetCard.CustomerData = val;
                        break;

                    case "USERID":
                        _fleetCard.UserId = val;
                        break;
                    
                    case "VEHICLEID":
                        _fleetCard.VehicleId = val;
                        break;

                    case "PURCHASERESTRICTIONS":
                        _fleetCard.PurchaseRestrictions = val;
                        break;

                    // Parsed by FleetDataUnpacker into an array of product entries; a repeated key
                    // replaces the earlier array.
                    case "RESTRICTEDPRODUCTDATA":
                        _fleetCard.RestrictedProductData = FleetDataUnpacker.UnpackArray(val);
                        break;

                    case "HUBOMETER":
                        _fleetCard.Hubometer = val;
                        break;

                    case "MAINTENANCEID":
                        _fleetCard.MaintenanceId = val;
                        break;

                    case "FLEETPONUMBER":
                        _fleetCard.FleetPoNumber = val;
                        break;

                    case "REEFERHOURS":
                        _fleetCard.ReeferHours = val;
                        break;

                    case "TRAILERID":
                        _fleetCard.TrailerId = val;
                        break;

                    case "TRIPNUMBER":
                        _fleetCard.TripNumber = val;
                        break;

                    case "UNITID":
                        _fleetCard.UnitId = val;
                        break;

                    case "ADDITIONALFLEETDATA1":
                        _fleetCard.AdditionalFleetData1 = val;
                        break;

                    case "ADDITIONALFLEETDATA2":
                        _fleetCard.AdditionalFleetData2 = val;
                        break;

                    #endregion FleetCard

                    // These failure counters sit outside the regions above and are kept as raw
                    // strings on this object only.
                    case "FAILEDTRANSNO":
                        _failedTransNumber = val;
                        break;

                    case "FAILEDCOUNT":
                        _failedCount = val;
                        break;

                    case "SAFFAILEDCOUNT":
                        _safFailedCount = val;
                        break;
                    case "SAFFAILEDTOTAL":
                        _safFailedTotal = val;
                        break;
                }
            }

        }

    }
}
