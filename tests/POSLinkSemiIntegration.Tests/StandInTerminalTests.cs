using System;
using POSLinkCore.CommunicationSetting;
using TerminalStandIn;

namespace POSLinkSemiIntegration.Tests
{
    /// <summary>
    /// Starts the terminal stand-in on a free port and connects to it as a point-of-sale program
    /// does.
    /// </summary>
    public abstract class StandInTerminalTests : IDisposable
    {
        protected StandInTerminalTests(StandInSettings settings = null)
        {
            settings = settings ?? new StandInSettings();
            settings.Port = 0;
            StandIn = TerminalStandIn.StandIn.Start(settings);
        }

        protected StandIn StandIn { get; }

        protected TcpSetting Setting()
        {
            return new TcpSetting { Ip = "127.0.0.1", Port = StandIn.Port, Timeout = 5000 };
        }

        protected Terminal Connect()
        {
            return POSLinkSemi.GetPOSLinkSemi().GetTerminal(Setting());
        }

        public void Dispose()
        {
            StandIn.Dispose();
        }
    }
}
