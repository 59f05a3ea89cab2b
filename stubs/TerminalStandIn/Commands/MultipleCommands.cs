// STAND-IN for the payment terminal: several commands in one exchange. The library sends "M00", FS,
// the version, then for each command FS and its frame without the check byte in Base64; it cuts
// that text into pages of STX, the count of pages still to follow in three digits, FS, a piece of
// the text, ETX and the check byte, each page on a connection of its own, and reads the reply on
// the last one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace TerminalStandIn
{
    public partial class StandInTerminal
    {
        /// <summary>
        /// The most characters of the reply text that one reply page holds, as in the library's
        /// request pages.
        /// </summary>
        public const int PageLength = 4000;

        /// <summary>
        /// The pages of the request that is arriving, by the count of pages after each.
        /// </summary>
        private readonly Dictionary<int, string> _pages = new Dictionary<int, string>();

        private static bool IsPage(string first)
        {
            return first.Length == 3 && first.All(char.IsDigit);
        }

        /// <summary>
        /// Keeps a page; the last one (count 0) waits for every page from the first ("M00") down,
        /// since each page is acknowledged before it is kept and the next one comes on another
        /// connection, then answers the whole text. The reply goes in pages that the library reads
        /// back: it stops at a page whose second byte is '0' and drops STX and the two characters
        /// after it, so each page starts with the count of pages after it in one digit (ten pages
        /// at most) and FS.
        /// </summary>
        private IList<string> Page(string body, Exchange exchange)
        {
            int after = int.Parse(body.Substring(0, 3));
            string text;
            lock (Sync)
            {
                _pages[after] = body.Substring(4);
                Monitor.PulseAll(Sync);
                if (after != 0)
                {
                    return new string[0];
                }
                int first;
                while ((first = FirstPage()) < 0 && Monitor.Wait(Sync, 5000))
                {
                }
                text = string.Concat(_pages.Where(p => p.Key <= first).OrderByDescending(p => p.Key).Select(p => p.Value));
                _pages.Clear();
            }
            string reply = string.Join(Wire.FS.ToString(), Run(text.Split(Wire.FS), exchange));
            int count = (reply.Length + PageLength - 1) / PageLength;
            return Enumerable.Range(0, count)
                .Select(i => (count - 1 - i) + Wire.FS.ToString() + reply.Substring(i * PageLength, Math.Min(PageLength, reply.Length - i * PageLength)))
                .ToList();
        }

        /// <summary>
        /// The count of the first page once it and every page after it are in, else -1; a first
        /// page left over from an exchange that broke off is passed over, or written over.
        /// </summary>
        private int FirstPage()
        {
            int first = _pages.Where(p => p.Value.StartsWith("M00" + Wire.FS)).Select(p => p.Key).DefaultIfEmpty(-1).Min();
            return Enumerable.Range(0, first + 1).All(_pages.ContainsKey) ? first : -1;
        }

        /// <summary>
        /// M00: each field after the version is one command's frame without its check byte, in
        /// Base64. Each command is answered as it would be alone, and its reply frame, again
        /// without the check byte, goes back in Base64 at the same place.
        /// </summary>
        [Command("M00")]
        private string[] MultipleCommands(string[] fields, Exchange exchange)
        {
            string[] replies = fields.Skip(2).Select(command =>
            {
                string frame = Wire.Latin1.GetString(Convert.FromBase64String(command));
                string reply = (char)Wire.Stx + Respond(frame.Trim((char)Wire.Stx, (char)Wire.Etx), exchange)[0] + (char)Wire.Etx;
                return Convert.ToBase64String(Wire.Latin1.GetBytes(reply));
            }).ToArray();
            return Reply(fields.At(0), Wire.Ok, "OK", replies);
        }
    }
}
