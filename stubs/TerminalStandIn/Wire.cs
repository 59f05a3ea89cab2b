// STAND-IN for the payment terminal: the control bytes, separators and wire values it shares with
// the library's framed protocol.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace TerminalStandIn
{
    public static class Wire
    {
        public const byte Stx = 0x02;
        public const byte Etx = 0x03;
        public const byte Eot = 0x04;
        public const byte Ack = 0x06;
        public const byte Nak = 0x15;
        public const char FS = (char)0x1C;
        public const char GS = (char)0x1D;
        public const char RS = (char)0x1E;
        public const char US = (char)0x1F;

        public const string Version = "1.65";

        /// <summary>
        /// Response codes: approved, declined, aborted, a request that lacks what it needs, and a
        /// record that is not there.
        /// </summary>
        public const string Ok = "000000";
        public const string Declined = "000100";
        public const string Aborted = "100001";
        public const string BadRequest = "100002";
        public const string NotFound = "100023";

        /// <summary>
        /// The EDC types' numbers on the wire: the library sends each member's number as text.
        /// </summary>
        public const string EdcAll = "1", EdcCredit = "2", EdcDebit = "3", EdcEbt = "4", EdcGift = "5", EdcLoyalty = "6", EdcCash = "7";
        public static readonly string[] EdcGroups = { EdcCredit, EdcDebit, EdcEbt, EdcGift, EdcLoyalty, EdcCash };

        /// <summary>
        /// The transaction types' numbers on the wire.
        /// </summary>
        public const string Sale = "1", Return = "2", Authorization = "3", PostAuthorization = "4", Void = "5", Inquiry = "6";

        public static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        /// <summary>
        /// STX, the body, ETX and the exclusive or of every byte after STX.
        /// </summary>
        public static byte[] Frame(string body)
        {
            byte[] bytes = Latin1.GetBytes((char)Stx + body + (char)Etx + "\0");
            bytes[bytes.Length - 1] = Lrc(bytes, 1, bytes.Length - 2);
            return bytes;
        }

        public static byte Lrc(byte[] bytes, int offset, int count)
        {
            byte lrc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                lrc ^= bytes[i];
            }
            return lrc;
        }

        /// <summary>
        /// Field i of a separated text, empty when it is not there.
        /// </summary>
        public static string At(this string[] fields, int i)
        {
            return fields != null && i < fields.Length ? fields[i] : "";
        }

        public static string[] Split(string text, char separator)
        {
            return (text ?? "").Split(separator);
        }

        /// <summary>
        /// Cents from the wire's amount text; 0 for empty text.
        /// </summary>
        public static long Cents(string text)
        {
            long cents;
            return long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out cents) ? cents : 0;
        }

        public static string Text(long cents)
        {
            return cents.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The fields joined by the separator, with the empty ones at the end left out.
        /// </summary>
        public static string Join(char separator, params string[] fields)
        {
            return string.Join(separator.ToString(), fields.Select(f => f ?? "")).TrimEnd(separator);
        }

        /// <summary>
        /// The key=value pairs of an additional-information field.
        /// </summary>
        public static Dictionary<string, string> Pairs(string text)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            foreach (string pair in Split(text, US))
            {
                int equal = pair.IndexOf('=');
                if (equal > 0)
                {
                    pairs[pair.Substring(0, equal)] = pair.Substring(equal + 1);
                }
            }
            return pairs;
        }

        /// <summary>
        /// A card number with all but its last four digits masked.
        /// </summary>
        public static string Masked(string card)
        {
            return card.Length <= 4 ? card : new string('*', card.Length - 4) + card.Substring(card.Length - 4);
        }
    }
}
