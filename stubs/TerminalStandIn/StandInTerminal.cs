// STAND-IN for the payment terminal: what it keeps (the open batch, the store-and-forward records,
// the declined payments, the closed batches) and how it answers one request. Each command is a
// method marked [Command("...")] in one of the partial files beside this one; it gets the request's
// fields (the command, the version, then the command's own fields) and returns the reply's fields
// after the status (the reply command, the version, the response code and message, then its own).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace TerminalStandIn
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandAttribute : Attribute
    {
        public CommandAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// One payment as the terminal keeps it.
    /// </summary>
    public class Record
    {
        public int Number;
        public string ReferenceNumber;
        public string EcrReferenceNumber;
        public string EdcType;
        public string TransactionType;
        public long Amount;
        public long Tip;
        public long CashBack;
        public long Fee;
        public string Card;
        public string CardType;
        public string EntryMode;
        public string AuthorizationCode;
        public string TimeStamp;
        public string ResponseCode = Wire.Ok;
        public string ResponseMessage = "APPROVED";
    }

    /// <summary>
    /// A closed batch as the batch history keeps it.
    /// </summary>
    public class ClosedBatch
    {
        public int BatchNumber;
        public string TimeStamp;
        public List<Record> Records;
    }

    public partial class StandInTerminal
    {
        private readonly Dictionary<string, MethodInfo> _commands;
        private int _lastReference;
        private int _lastRecord;

        public StandInTerminal(StandInSettings settings)
        {
            Settings = settings;
            _commands = typeof(StandInTerminal).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(m => m.GetCustomAttribute<CommandAttribute>() != null)
                .ToDictionary(m => m.GetCustomAttribute<CommandAttribute>().Name);
        }

        public StandInSettings Settings { get; }

        /// <summary>
        /// Whether the request frame just read is missed, counting down Settings.MissedFrames.
        /// </summary>
        public bool MissesFrame()
        {
            lock (Sync)
            {
                if (Settings.MissedFrames <= 0)
                {
                    return false;
                }
                Settings.MissedFrames--;
                return true;
            }
        }

        /// <summary>
        /// Everything below is read and changed under this lock.
        /// </summary>
        public object Sync { get; } = new object();
        public List<Record> OpenBatch { get; } = new List<Record>();
        public List<Record> SafRecords { get; } = new List<Record>();
        public List<Record> FailedRecords { get; } = new List<Record>();
        public List<ClosedBatch> BatchHistory { get; } = new List<ClosedBatch>();
        public int BatchNumber { get; set; } = 1;

        /// <summary>
        /// The reply bodies (between STX and ETX) to one request body; none while a request of
        /// several pages is still arriving.
        /// </summary>
        public virtual IList<string> Respond(string body, Exchange exchange)
        {
            string[] fields = body.Split(Wire.FS);
            if (IsPage(fields.At(0)))
            {
                return Page(body, exchange);
            }
            return new[] { "0" + Wire.FS + string.Join(Wire.FS.ToString(), Run(fields, exchange)) };
        }

        /// <summary>
        /// The reply fields of one command; an unknown command is answered with an error.
        /// </summary>
        public string[] Run(string[] fields, Exchange exchange)
        {
            MethodInfo command;
            if (!_commands.TryGetValue(fields.At(0), out command) || command.GetParameters()[0].ParameterType != typeof(string[]))
            {
                return Error(fields.At(0), Wire.BadRequest, "UNKNOWN COMMAND");
            }
            return (string[])command.Invoke(this, new object[] { fields, exchange });
        }

        /// <summary>
        /// The reply command: the request's command with its number raised by one (T00 gives T01).
        /// </summary>
        public static string ReplyCommand(string command)
        {
            int number;
            return command.Length == 3 && int.TryParse(command.Substring(1), out number) ? command.Substring(0, 1) + (number + 1).ToString("D2") : command;
        }

        public static string[] Error(string command, string code, string message)
        {
            return new[] { ReplyCommand(command), Wire.Version, code, message };
        }

        public static string[] Reply(string command, string code, string message, params string[] fields)
        {
            return new[] { ReplyCommand(command), Wire.Version, code, message }.Concat(fields).ToArray();
        }

        public string NextReferenceNumber()
        {
            return Interlocked.Increment(ref _lastReference).ToString();
        }

        public int NextRecordNumber()
        {
            return Interlocked.Increment(ref _lastRecord);
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }

    /// <summary>
    /// The exchange that a request arrived on, for what a command does while it runs: status
    /// reports, and waiting for the card, which the library's abort ends.
    /// </summary>
    public class Exchange
    {
        /// <summary>
        /// Whether the channel of this exchange carries the JSON protocol when JsonProtocol is set.
        /// </summary>
        public virtual bool CarriesJson
        {
            get { return true; }
        }

        /// <summary>
        /// Sends a status report to the library before the reply.
        /// </summary>
        public virtual void SendStatus(string status)
        {
        }

        /// <summary>
        /// Waits while the card is presented; false when the library aborted the exchange.
        /// </summary>
        public virtual bool WaitForCard(int milliseconds)
        {
            Thread.Sleep(Math.Max(0, milliseconds));
            return true;
        }
    }
}
