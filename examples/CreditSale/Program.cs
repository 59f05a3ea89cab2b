/*
 * Runs one credit sale from the command line and prints what the terminal returned. It reads the
 * address, port and amount, asks the library for a TCP terminal, sends a SALE request and maps the
 * call's outcome to an exit code.
 */
using System;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkCore.CommunicationSetting;
using POSLinkSemiIntegration;
using POSLinkSemiIntegration.Transaction;

/// <summary>
/// Connects to the terminal at the address given and runs one credit sale for the amount given, in
/// cents: `dotnet run --project examples/CreditSale -- 127.0.0.1 10009 1234`.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // All three arguments are checked before any of them is parsed.
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: CreditSale <ip> <port> <amount in cents>");
            return 2;
        }
        Terminal terminal = POSLinkSemi.GetPOSLinkSemi().GetTerminal(new TcpSetting { Ip = args[0], Port = int.Parse(args[1]), Timeout = 60000 });
        if (terminal == null)
        {
            Console.Error.WriteLine("no terminal at " + args[0] + ":" + args[1]);
            return 1;
        }
        DoCreditResponse response;
        // The amount goes through as the typed string, so "1234" asks for 12.34.
        ExecutionResult result = terminal.Transaction.DoCredit(new DoCreditRequest { TransactionType = TransactionType.SALE, AmountInformation = new AmountRequest { TransactionAmount = args[2] } }, out response);
        Console.WriteLine("result: " + result.GetErrorCode());
        Console.WriteLine("response: " + response.ResponseCode + " " + response.ResponseMessage);
        Console.WriteLine("approved amount: " + response.AmountInformation?.ApprovedAmount);
        Console.WriteLine("reference number: " + response.TraceInformation?.ReferenceNumber);
        // Exit 0 only shows the exchange went through; whether the sale was approved is in the
        // response code printed above.
        return result.GetErrorCode() == ExecutionResult.Code.OK ? 0 : 1;
    }
}
