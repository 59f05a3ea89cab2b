/*
 * Checks the process-wide log setting of POSLinkSemi against real files on disk. With a folder, a
 * file name and Days, today's file is named after the prefix plus a yyyyMMdd date and ".txt". It
 * holds the send and receive lines of each exchange with the account masked, and files of that
 * prefix older than Days are deleted. With no path or name, the log goes to the working directory
 * under the "POSLog" prefix. Each test saves the previous setting first and restores it in
 * finally, then deletes its folder.
 */
using System;
using System.IO;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkCore;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;
using Xunit;

namespace POSLinkSemiIntegration.Tests
{
    /// <summary>
    /// The log is process-wide, so these tests run alone.
    /// </summary>
    [CollectionDefinition("Log", DisableParallelization = true)]
    public class LogCollection
    {
    }

    [Collection("Log")]
    public class LogTests : StandInTerminalTests
    {
        [Fact]
        public void EnabledLogHoldsTheMaskedExchangeAndDropsFilesOlderThanDays()
        {
            // The "N" format gives a GUID with no hyphens, so every run writes into a folder no
            // other run uses.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // With Days = 2, a file dated three days back falls outside the window and should go,
            // while one dated two days back stays; the "Note" file has the same old date but
            // another prefix.
            string old = Path.Combine(folder, "Semi" + DateTime.Today.AddDays(-3).ToString("yyyyMMdd") + ".txt");
            string kept = Path.Combine(folder, "Semi" + DateTime.Today.AddDays(-2).ToString("yyyyMMdd") + ".txt");
            string others = Path.Combine(folder, "Note" + DateTime.Today.AddDays(-3).ToString("yyyyMMdd") + ".txt");
            POSLinkSemi semi = POSLinkSemi.GetPOSLinkSemi();
            LogSetting previous = semi.GetLogSetting();
            // DEBUG level is needed for the message lines checked below to be written at all.
            LogSetting setting = new LogSetting { Enabled = true, Level = LogSetting.LogLevel.DEBUG, FilePath = folder, FileName = "Semi", Days = 2 };
            semi.SetLogSetting(setting);
            try
            {
                Terminal terminal = Connect();
                DoCreditRequest request = new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = "100" }, AccountInformation = new AccountRequest { Account = "5454545454545454" } };
                DoCreditResponse response;
                terminal.Transaction.DoCredit(request, out response);

                string log = File.ReadAllText(Path.Combine(folder, "Semi" + DateTime.Today.ToString("yyyyMMdd") + ".txt"));
                // In the log, STX is written as [02] and FS as [1c]; the account shows as twelve
                // asterisks followed by its last four digits.
                Assert.Matches(@"Send Message =\[02\]T00.*\*{12}5454", log);
                Assert.Matches(@"Receive Message =\[02\]0\[1c\]T01.*\*{12}5454", log);
                // The full card number must appear nowhere in the file, on either the send or the
                // receive side.
                Assert.DoesNotContain("5454545454545454", log);

                File.WriteAllText(old, "");
                File.WriteAllText(kept, "");
                File.WriteAllText(others, "");
                // The old files are created only after the first payment, so seeing them handled
                // after this second payment shows pruning happens when a later exchange is logged.
                terminal.Transaction.DoCredit(request, out response);
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(kept));
                // Pruning matches the file name prefix, so a file with another prefix survives
                // however old it is.
                Assert.True(File.Exists(others));

                semi.SetLogSetting(null);
                // Passing null keeps the current setting, and the getter hands back the very
                // object that was set.
                Assert.Same(setting, semi.GetLogSetting());
            }
            finally
            {
                // Restore the setting before deleting the folder, so nothing is still logging into
                // it.
                semi.SetLogSetting(previous);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EmptyPathLogsTheWholeExchangeInTheWorkingDirectory()
        {
            // The folder is created here, unlike the other test, because the working directory
            // must exist before it is switched to.
            string folder = Directory.CreateTempSubdirectory().FullName;
            string previousDirectory = Environment.CurrentDirectory;
            POSLinkSemi semi = POSLinkSemi.GetPOSLinkSemi();
            LogSetting previous = semi.GetLogSetting();
            // The working directory is process-wide as well, which is another reason this
            // collection does not run in parallel.
            Environment.CurrentDirectory = folder;
            // No FilePath or FileName is set, so the default location and prefix checked below are
            // used.
            semi.SetLogSetting(new LogSetting { Enabled = true, Level = LogSetting.LogLevel.DEBUG });
            try
            {
                // Connecting alone is enough to log an exchange, namely the handshake.
                Connect();

                string log = File.ReadAllText(Path.Combine(folder, "POSLog" + DateTime.Today.ToString("yyyyMMdd") + ".txt"));
                Assert.Contains("-Start-", log);
                Assert.Contains("Receive Message =[02]0[1c]A01", log);
            }
            finally
            {
                semi.SetLogSetting(previous);
                // Switch back out of the folder before deleting it.
                Environment.CurrentDirectory = previousDirectory;
                Directory.Delete(folder, true);
            }
        }
    }
}
