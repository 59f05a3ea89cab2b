/*
 * Shared helpers for both protocols. For the framed protocol, AddStxAndLrc builds a frame from a
 * string: it ensures a leading STX, encodes the string as ISO-8859-1, and appends an XOR check
 * byte from CreateLrc. The three separators split fields, and FillStringArray and
 * RemoveUslessSeparator pad and trim the split results, while ConcatArray and ByteIndexOf join and
 * search byte buffers. On the JSON side, settings are built around a known-type list. Every enum
 * crosses the wire as its number in text, with member 0 as the unset value written as empty text.
 * The only state is the readonly Log and KnowTypeList, both created once by the static
 * initializer.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;

namespace POSLinkCommon
{
    /// <summary>
    /// What every packer, unpacker and transport shares: the one log, the control bytes and
    /// separators of the framed protocol, the frame's check byte, and the enum and wire-text
    /// converters.
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// SEMI is the framed protocol, SOCKET the JSON one.
        /// </summary>
        internal enum ProtocalFlag
        {
            /// <summary>
            /// The values are implicit: SEMI is 0 and SOCKET is 1, so default(ProtocalFlag) is
            /// SEMI.
            /// </summary>
            SEMI,
            SOCKET
        }

        /// <summary>
        /// A single instance for the process, created the first time Common is touched; everything
        /// that writes through Common.Log shares this object.
        /// </summary>
        internal static readonly Log Log = new Log();

        /// <summary>
        /// The known types of the JSON serializer; Tool adds the request and response types to it.
        /// </summary>
        internal static readonly List<Type> KnowTypeList = new KnowTypeListForCommon().KnowTypeList;

        /// <summary>
        /// These are the standard ASCII start-of-text, end-of-text, end-of-transmission,
        /// acknowledge and negative-acknowledge codes. Within this class, only Stx is used, by
        /// AddStxAndLrc.
        /// </summary>
        internal const byte Stx = 0x02;
        internal const byte Etx = 0x03;
        internal const byte Eot = 0x04;
        internal const byte Ack = 0x06;
        internal const byte Nak = 0x15;
        /// <summary>
        /// Upper-case aliases with the same values as Stx and Etx. Because they are const, either
        /// name compiles to the same byte.
        /// </summary>
        internal const byte STX = Stx;
        internal const byte ETX = Etx;
        /// <summary>
        /// FS is the ASCII file separator. US has the same value as the single character of
        /// ArrayPlaceSeparator, so a byte scan for US finds the same split points as a string split
        /// on ArrayPlaceSeparator.
        /// </summary>
        internal const byte FS = 0x1C;
        internal const byte US = 0x1F;

        /// <summary>
        /// Between the positions of one field.
        /// </summary>
        internal static readonly string ArrayPlaceSeparator = "\u001F";
        /// <summary>
        /// Between the groups inside one position, e.g. the line items of commercial data.
        /// </summary>
        internal static readonly string GroupSeparator = "\u001D";
        /// <summary>
        /// Between the fields inside one group.
        /// </summary>
        internal static readonly string FieldSeparator = "\u001E";

        /// <summary>
        /// The frame as ISO-8859-1 bytes, with STX put in front when it is not there yet, and the
        /// check byte over everything after STX appended.
        /// </summary>
        internal static byte[] AddStxAndLrc(string message)
        {
            // The ordinal comparison checks the raw first char, so culture rules cannot affect the
            // match. A message that already starts with STX does not get a second one.
            if (!message.StartsWith(((char)Stx).ToString(), StringComparison.Ordinal))
            {
                message = (char)Stx + message;
            }
            // ISO-8859-1 turns each char from U+0000 to U+00FF into one byte of the same value.
            // For such text, body[0] is the STX byte and body.Length equals the char count.
            byte[] body = Encoding.GetEncoding("iso-8859-1").GetBytes(message);
            byte[] frame = new byte[body.Length + 1];
            Array.Copy(body, frame, body.Length);
            // checkedPart is the body without its first byte, so STX is left out of the check
            // while any ETX inside the message is included. For example, "AB" gives body 02 41 42,
            // checkedPart 41 42, check byte 41 XOR 42 = 03, and frame 02 41 42 03.
            byte[] checkedPart = new byte[body.Length - 1];
            Array.Copy(body, 1, checkedPart, 0, checkedPart.Length);
            // An empty message still works: body is just 02, checkedPart has length 0, CreateLrc
            // returns 0, and the frame is 02 00.
            frame[body.Length] = CreateLrc(checkedPart);
            // The frame is one byte longer than the encoded message: STX, the message bytes, then
            // the check byte. No ETX is added here, so a message that needs one must already end
            // with it.
            return frame;
        }

        /// <summary>
        /// The exclusive or of every byte.
        /// </summary>
        internal static byte CreateLrc(byte[] data)
        {
            // Starting from 0 means an empty array yields 0. XOR is its own inverse, so a byte
            // that appears twice cancels out; for example, 41, 42, 41 gives 42.
            byte lrc = 0;
            foreach (byte b in data)
            {
                lrc ^= b;
            }
            return lrc;
        }

        /// <summary>
        /// first followed by second; a null first counts as empty, as the receive loops start
        /// from null.
        /// </summary>
        internal static byte[] ConcatArray(byte[] first, byte[] second)
        {
            // Replacing a null first with an empty array lets a caller start from null and append.
            // second has no such guard and must not be null.
            if (first == null)
            {
                first = new byte[0];
            }
            // Each call builds a new array, and neither input is changed. For example, null and 06
            // give 06, and 02 41 with 03 gives 02 41 03.
            byte[] result = new byte[first.Length + second.Length];
            Array.Copy(first, result, first.Length);
            Array.Copy(second, 0, result, first.Length, second.Length);
            return result;
        }

        /// <summary>
        /// The index of the first occurrence of pattern in source, or -1.
        /// </summary>
        internal static int ByteIndexOf(byte[] source, byte[] pattern)
        {
            // The bound i + pattern.Length <= source.Length keeps source[i + j] inside the array.
            // A pattern longer than source skips the loop entirely and yields -1.
            for (int i = 0; i + pattern.Length <= source.Length; i++)
            {
                int j = 0;
                // A plain byte-by-byte comparison at each start position, restarting from j = 0
                // after a mismatch. For example, source 02 41 03 with pattern 03 fails at 0 and 1
                // and returns 2.
                while (j < pattern.Length && source[i + j] == pattern[j])
                {
                    j++;
                }
                // An empty pattern passes this test at i = 0, so it is found at index 0 in any
                // source, including an empty one.
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Pads items with empty strings up to count entries, so a short reply can be read by
        /// index; a longer array is returned as it is.
        /// </summary>
        internal static string[] FillStringArray(string[] items, int count)
        {
            // items must not be null. A count of zero or less returns items unchanged, because any
            // length is at least that.
            if (items.Length >= count)
            {
                return items;
            }
            // Only the padding case makes a new array. For example, items a, b with count 4 gives
            // a, b, "", "", so reading index 3 yields empty text instead of an
            // IndexOutOfRangeException.
            string[] filled = new string[count];
            for (int i = 0; i < count; i++)
            {
                // Missing slots get "" rather than null, so callers can compare or concatenate the
                // entries without a null check.
                filled[i] = i < items.Length ? items[i] : "";
            }
            return filled;
        }

        /// <summary>
        /// Drops every separator left at the end of data.
        /// </summary>
        internal static string RemoveUslessSeparator(string data, string separator)
        {
            // The empty-separator check stops the loop from spinning forever, because every string
            // ends with empty text. For example, "x" followed by two US characters, with separator
            // US, returns "x". data must not be null.
            while (!string.IsNullOrEmpty(separator) && data.EndsWith(separator, StringComparison.Ordinal))
            {
                // Only trailing copies are removed; a separator inside the text, such as one
                // between two filled positions, stays.
                data = data.Substring(0, data.Length - separator.Length);
            }
            return data;
        }

        /// <summary>
        /// True when the exception, or one that it wraps, is a socket error with that code
        /// (10060 is a time-out).
        /// </summary>
        internal static bool ExceptionContainsErrorCode(Exception exception, int errorCode)
        {
            // Walks the InnerException chain, so a SocketException wrapped inside another
            // exception still counts. The first match ends the walk.
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                SocketException socketException = e as SocketException;
                // Both codes are compared: ErrorCode is the native error number, and
                // SocketErrorCode is the SocketError enum cast to its number. A caller may
                // therefore pass either form.
                if (socketException != null && (socketException.ErrorCode == errorCode || (int)socketException.SocketErrorCode == errorCode))
                {
                    return true;
                }
            }
            // Also returns false for a null exception, because the loop never runs.
            return false;
        }

        /// <summary>
        /// Makes a new settings object on each call around whatever list is passed in. Passing
        /// KnowTypeList gives the serializer every type registered there.
        /// </summary>
        internal static DataContractJsonSerializerSettings GetJsonSerializerSettings(List<Type> knowTypeList)
        {
            // EmitTypeInformation.Never keeps "__type" hints out of the JSON. KnownTypes lets the
            // serializer accept the listed subclasses where a base type is declared.
            // UseSimpleDictionaryFormat writes a dictionary as a plain JSON object of keys and
            // values.
            return new DataContractJsonSerializerSettings()
            {
                EmitTypeInformation = System.Runtime.Serialization.EmitTypeInformation.Never,
                KnownTypes = knowTypeList,
                UseSimpleDictionaryFormat = true
            };
        }

        /// <summary>
        /// One bitmap position: "1" for true and "0" for false, or the other way round when
        /// reverse is set.
        /// </summary>
        internal static string ParseBoolToString(bool value, bool reverse)
        {
            // The expression value != reverse acts as exclusive or. true,false gives "1";
            // false,false gives "0"; true,true gives "0"; false,true gives "1".
            return value != reverse ? "1" : "0";
        }

        /// <summary>
        /// The wire text of an enum: empty for the unset member, 0, and the member's number as text
        /// for every other.
        /// </summary>
        internal static string ParseEnumToString<T>(T value) where T : struct, Enum
        {
            // Convert.ToInt32 reads the enum's underlying number. A member numbered 3 gives "3",
            // and the member numbered 0 gives "", so an unset value becomes empty text and a
            // negative member gives text with a minus sign.
            int number = Convert.ToInt32(value);
            return number == 0 ? "" : number.ToString();
        }

        /// <summary>
        /// The member whose number the text holds; the unset member, 0, for empty text or a number
        /// that the enum lacks.
        /// </summary>
        internal static T ParseStringToEnum<T>(string value) where T : struct, Enum
        {
            int number;
            // The three tests run in order and short-circuit. Empty text, text that is not an
            // integer, and a number with no member in T each give default(T), the member numbered
            // 0. For example, "3" gives member 3 when T defines it, while "abc" gives 0.
            if (string.IsNullOrEmpty(value) || !int.TryParse(value, out number) || !Enum.IsDefined(typeof(T), number))
            {
                return default(T);
            }
            // Enum.ToObject converts the int to T without a name lookup; IsDefined above has
            // already confirmed that T declares the number. With ParseEnumToString this
            // round-trips: 0 goes to "" and back to 0, and 3 goes to "3" and back to 3.
            return (T)Enum.ToObject(typeof(T), number);
        }

        /// <summary>
        /// Typed wrappers, one pair per enum, each a one-line call to the generic converters above.
        /// Every one of these enums follows the same rule: 0 is the unset member and travels as
        /// empty text, and any other member travels as its number.
        /// </summary>
        internal static string ParseAccessibilityPinPadToString(POSLinkSemiIntegration.Const.AccessibilityPinPad value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.AccessibilityPinPad ParseStringToAccessibilityPinPad(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.AccessibilityPinPad>(value); }
        internal static string ParseAdditionalChargeItemTypeToString(POSLinkSemiIntegration.Const.AdditionalChargeItemType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.AdditionalChargeItemType ParseStringToAdditionalChargeItemType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.AdditionalChargeItemType>(value); }
        internal static string ParseAdditionalResponseDataFlagToString(POSLinkSemiIntegration.Const.AdditionalResponseDataFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.AdditionalResponseDataFlag ParseStringToAdditionalResponseDataFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.AdditionalResponseDataFlag>(value); }
        internal static string ParseCardPresentIndicatorToString(POSLinkSemiIntegration.Const.CardPresentIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CardPresentIndicator ParseStringToCardPresentIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CardPresentIndicator>(value); }
        internal static string ParseCardPresentModeToString(POSLinkSemiIntegration.Const.CardPresentMode value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CardPresentMode ParseStringToCardPresentMode(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CardPresentMode>(value); }
        internal static string ParseCardProgramTypeToString(POSLinkSemiIntegration.Const.CardProgramType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CardProgramType ParseStringToCardProgramType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CardProgramType>(value); }
        internal static string ParseCardTypeToString(POSLinkSemiIntegration.Const.CardType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CardType ParseStringToCardType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CardType>(value); }
        /// <summary>
        /// This pair and several others take enums from POSLinkAdmin.Const instead of
        /// POSLinkSemiIntegration.Const. The namespace in each signature decides the enum type, and
        /// the conversion rule is the same for both.
        /// </summary>
        internal static string ParseCardholderVerificationMethodToString(POSLinkAdmin.Const.CardholderVerificationMethod value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.CardholderVerificationMethod ParseStringToCardholderVerificationMethod(string value) { return ParseStringToEnum<POSLinkAdmin.Const.CardholderVerificationMethod>(value); }
        internal static string ParseCofIndicatorToString(POSLinkSemiIntegration.Const.CofIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CofIndicator ParseStringToCofIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CofIndicator>(value); }
        internal static string ParseCofInitiatorToString(POSLinkSemiIntegration.Const.CofInitiator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CofInitiator ParseStringToCofInitiator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CofInitiator>(value); }
        internal static string ParseContinuousScreenToString(POSLinkAdmin.Const.ContinuousScreen value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.ContinuousScreen ParseStringToContinuousScreen(string value) { return ParseStringToEnum<POSLinkAdmin.Const.ContinuousScreen>(value); }
        internal static string ParseConversionIndicatorToString(POSLinkSemiIntegration.Const.ConversionIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.ConversionIndicator ParseStringToConversionIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.ConversionIndicator>(value); }
        internal static string ParseCvvBypassReasonToString(POSLinkSemiIntegration.Const.CvvBypassReason value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.CvvBypassReason ParseStringToCvvBypassReason(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.CvvBypassReason>(value); }
        internal static string ParseDccCapableToString(POSLinkSemiIntegration.Const.DccCapable value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.DccCapable ParseStringToDccCapable(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.DccCapable>(value); }
        internal static string ParseDebitAccountTypeToString(POSLinkSemiIntegration.Const.DebitAccountType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.DebitAccountType ParseStringToDebitAccountType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.DebitAccountType>(value); }
        internal static string ParseDebitCapableToString(POSLinkSemiIntegration.Const.DebitCapable value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.DebitCapable ParseStringToDebitCapable(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.DebitCapable>(value); }
        internal static string ParseDebitNetworkToString(POSLinkSemiIntegration.Const.DebitNetwork value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.DebitNetwork ParseStringToDebitNetwork(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.DebitNetwork>(value); }
        internal static string ParseEbtCountTypeToString(POSLinkSemiIntegration.Const.EbtCountType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.EbtCountType ParseStringToEbtCountType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.EbtCountType>(value); }
        internal static string ParseEdcTypeToString(POSLinkAdmin.Const.EdcType value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.EdcType ParseStringToEdcType(string value) { return ParseStringToEnum<POSLinkAdmin.Const.EdcType>(value); }
        internal static string ParseEnableCardUniqueIdentifierToString(POSLinkSemiIntegration.Const.EnableCardUniqueIdentifier value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.EnableCardUniqueIdentifier ParseStringToEnableCardUniqueIdentifier(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.EnableCardUniqueIdentifier>(value); }
        /// <summary>
        /// Text the terminal sends with a number this enum lacks reads back as the unset member 0,
        /// not as an error. A caller cannot tell it apart from an empty field.
        /// </summary>
        internal static string ParseEntryModeToString(POSLinkAdmin.Const.EntryMode value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.EntryMode ParseStringToEntryMode(string value) { return ParseStringToEnum<POSLinkAdmin.Const.EntryMode>(value); }
        internal static string ParseEwicGroupTypeToString(POSLinkSemiIntegration.Const.EwicGroupType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.EwicGroupType ParseStringToEwicGroupType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.EwicGroupType>(value); }
        internal static string ParseExtraChargeItemTypeToString(POSLinkSemiIntegration.Const.ExtraChargeItemType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.ExtraChargeItemType ParseStringToExtraChargeItemType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.ExtraChargeItemType>(value); }
        internal static string ParseFleetCardIndicateToString(POSLinkSemiIntegration.Const.FleetCardIndicate value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.FleetCardIndicate ParseStringToFleetCardIndicate(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.FleetCardIndicate>(value); }
        internal static string ParseForceCcToString(POSLinkSemiIntegration.Const.ForceCc value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.ForceCc ParseStringToForceCc(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.ForceCc>(value); }
        internal static string ParseForceFsaToString(POSLinkSemiIntegration.Const.ForceFsa value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.ForceFsa ParseStringToForceFsa(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.ForceFsa>(value); }
        internal static string ParseFpsReceiptToString(POSLinkSemiIntegration.Const.FpsReceipt value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.FpsReceipt ParseStringToFpsReceipt(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.FpsReceipt>(value); }
        internal static string ParseGiftCardIndicatorToString(POSLinkSemiIntegration.Const.GiftCardIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.GiftCardIndicator ParseStringToGiftCardIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.GiftCardIndicator>(value); }
        internal static string ParseGiftCardTypeToString(POSLinkSemiIntegration.Const.GiftCardType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.GiftCardType ParseStringToGiftCardType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.GiftCardType>(value); }
        internal static string ParseGiftTenderTypeToString(POSLinkSemiIntegration.Const.GiftTenderType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.GiftTenderType ParseStringToGiftTenderType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.GiftTenderType>(value); }
        internal static string ParseHostGatewayReturnReasonToString(POSLinkSemiIntegration.Const.HostGatewayReturnReason value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.HostGatewayReturnReason ParseStringToHostGatewayReturnReason(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.HostGatewayReturnReason>(value); }
        internal static string ParseHostProgramTypeToString(POSLinkSemiIntegration.Const.HostProgramType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.HostProgramType ParseStringToHostProgramType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.HostProgramType>(value); }
        /// <summary>
        /// Each ToString wrapper returns "" for the unset member. Whether that empty text is left
        /// out or sent as an empty field is decided by the caller, not by the wrapper.
        /// </summary>
        internal static string ParseLastTransactionToString(POSLinkSemiIntegration.Const.LastTransaction value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.LastTransaction ParseStringToLastTransaction(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.LastTransaction>(value); }
        internal static string ParseLodgingNoShowFlagToString(POSLinkSemiIntegration.Const.LodgingNoShowFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.LodgingNoShowFlag ParseStringToLodgingNoShowFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.LodgingNoShowFlag>(value); }
        internal static string ParseLodgingSpecialProgramCodeToString(POSLinkSemiIntegration.Const.LodgingSpecialProgramCode value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.LodgingSpecialProgramCode ParseStringToLodgingSpecialProgramCode(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.LodgingSpecialProgramCode>(value); }
        internal static string ParseMotoECommerceModeToString(POSLinkSemiIntegration.Const.MotoECommerceMode value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.MotoECommerceMode ParseStringToMotoECommerceMode(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.MotoECommerceMode>(value); }
        internal static string ParseMotoECommerceSecureTypeToString(POSLinkSemiIntegration.Const.MotoECommerceSecureType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.MotoECommerceSecureType ParseStringToMotoECommerceSecureType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.MotoECommerceSecureType>(value); }
        internal static string ParseMotoECommerceTransactionTypeToString(POSLinkSemiIntegration.Const.MotoECommerceTransactionType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.MotoECommerceTransactionType ParseStringToMotoECommerceTransactionType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.MotoECommerceTransactionType>(value); }
        internal static string ParsePinEntryStatusToString(POSLinkSemiIntegration.Const.PinEntryStatus value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.PinEntryStatus ParseStringToPinEntryStatus(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.PinEntryStatus>(value); }
        internal static string ParsePrimaryChargeTypeToString(POSLinkSemiIntegration.Const.PrimaryChargeType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.PrimaryChargeType ParseStringToPrimaryChargeType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.PrimaryChargeType>(value); }
        internal static string ParsePurchaseTypeToString(POSLinkSemiIntegration.Const.PurchaseType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.PurchaseType ParseStringToPurchaseType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.PurchaseType>(value); }
        internal static string ParseReceiptPrintFlagToString(POSLinkAdmin.Const.ReceiptPrintFlag value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.ReceiptPrintFlag ParseStringToReceiptPrintFlag(string value) { return ParseStringToEnum<POSLinkAdmin.Const.ReceiptPrintFlag>(value); }
        internal static string ParseRentalProgramTypeToString(POSLinkSemiIntegration.Const.RentalProgramType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.RentalProgramType ParseStringToRentalProgramType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.RentalProgramType>(value); }
        internal static string ParseReversalStatusToString(POSLinkSemiIntegration.Const.ReversalStatus value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.ReversalStatus ParseStringToReversalStatus(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.ReversalStatus>(value); }
        internal static string ParseSafIndicatorToString(POSLinkSemiIntegration.Const.SafIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.SafIndicator ParseStringToSafIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.SafIndicator>(value); }
        internal static string ParseSafReportIndicatorToString(POSLinkSemiIntegration.Const.SafReportIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.SafReportIndicator ParseStringToSafReportIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.SafReportIndicator>(value); }
        internal static string ParseSignatureAcquireFlagToString(POSLinkSemiIntegration.Const.SignatureAcquireFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.SignatureAcquireFlag ParseStringToSignatureAcquireFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.SignatureAcquireFlag>(value); }
        internal static string ParseSignatureCaptureFlagToString(POSLinkSemiIntegration.Const.SignatureCaptureFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.SignatureCaptureFlag ParseStringToSignatureCaptureFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.SignatureCaptureFlag>(value); }
        internal static string ParseSignatureResponseStatusToString(POSLinkSemiIntegration.Const.SignatureResponseStatus value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.SignatureResponseStatus ParseStringToSignatureResponseStatus(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.SignatureResponseStatus>(value); }
        internal static string ParseSignatureUploadFlagToString(POSLinkSemiIntegration.Const.SignatureUploadFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.SignatureUploadFlag ParseStringToSignatureUploadFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.SignatureUploadFlag>(value); }
        internal static string ParseStatusReportFlagToString(POSLinkAdmin.Const.StatusReportFlag value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.StatusReportFlag ParseStringToStatusReportFlag(string value) { return ParseStringToEnum<POSLinkAdmin.Const.StatusReportFlag>(value); }
        internal static string ParseTaxExemptIndicatorToString(POSLinkSemiIntegration.Const.TaxExemptIndicator value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.TaxExemptIndicator ParseStringToTaxExemptIndicator(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.TaxExemptIndicator>(value); }
        internal static string ParseTaxTypeToString(POSLinkSemiIntegration.Const.TaxType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.TaxType ParseStringToTaxType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.TaxType>(value); }
        internal static string ParseTipRequestFlagToString(POSLinkSemiIntegration.Const.TipRequestFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.TipRequestFlag ParseStringToTipRequestFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.TipRequestFlag>(value); }
        internal static string ParseTokenRequestFlagToString(POSLinkSemiIntegration.Const.TokenRequestFlag value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.TokenRequestFlag ParseStringToTokenRequestFlag(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.TokenRequestFlag>(value); }
        internal static string ParseTorRecordTypeToString(POSLinkSemiIntegration.Const.TorRecordType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.TorRecordType ParseStringToTorRecordType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.TorRecordType>(value); }
        internal static string ParseTransactionResultTypeToString(POSLinkSemiIntegration.Const.TransactionResultType value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.TransactionResultType ParseStringToTransactionResultType(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.TransactionResultType>(value); }
        internal static string ParseTransactionTypeToString(POSLinkAdmin.Const.TransactionType value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.TransactionType ParseStringToTransactionType(string value) { return ParseStringToEnum<POSLinkAdmin.Const.TransactionType>(value); }
        internal static string ParseUserLanguageToString(POSLinkAdmin.Const.UserLanguage value) { return ParseEnumToString(value); }
        internal static POSLinkAdmin.Const.UserLanguage ParseStringToUserLanguage(string value) { return ParseStringToEnum<POSLinkAdmin.Const.UserLanguage>(value); }
        /// <summary>
        /// VasResponseCode has only this from-text wrapper here. The VasCode setter in VasResponse
        /// calls the generic ParseEnumToString directly for the other direction.
        /// </summary>
        internal static POSLinkAdmin.Const.VasResponseCode ParseStringToVasResponseCode(string value) { return ParseStringToEnum<POSLinkAdmin.Const.VasResponseCode>(value); }
        internal static string ParseVehicleClassIdToString(POSLinkSemiIntegration.Const.VehicleClassId value) { return ParseEnumToString(value); }
        internal static POSLinkSemiIntegration.Const.VehicleClassId ParseStringToVehicleClassId(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.VehicleClassId>(value); }
        internal static string ParseVehicleUsageCodeToString(POSLinkSemiIntegration.Const.VehicleUsageCode value) { return ParseEnumToString(value); }
        /// <summary>
        /// Last pair. A new enum needs only a pair like these that calls the two generic
        /// converters; nothing else in Common has to change.
        /// </summary>
        internal static POSLinkSemiIntegration.Const.VehicleUsageCode ParseStringToVehicleUsageCode(string value) { return ParseStringToEnum<POSLinkSemiIntegration.Const.VehicleUsageCode>(value); }
    }
}
