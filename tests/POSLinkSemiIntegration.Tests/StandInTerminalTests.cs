using System;
using System.Collections.Generic;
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

        private readonly List<Terminal> _terminals = new List<Terminal>();

        protected StandIn StandIn { get; }

        protected TcpSetting Setting()
        {
            return new TcpSetting { Ip = "127.0.0.1", Port = StandIn.Port, Timeout = 5000 };
        }

        /// <summary>
        /// Connects over the setting, TCP to the stand-in when none is given; the terminal is
        /// forgotten again at the end, so a later stand-in that gets the same port is connected
        /// anew.
        /// </summary>
        protected Terminal Connect(CommunicationSetting setting = null)
        {
            Terminal terminal = POSLinkSemi.GetPOSLinkSemi().GetTerminal(setting ?? Setting());
            if (terminal != null)
            {
                _terminals.Add(terminal);
            }
            return terminal;
        }

        public void Dispose()
        {
            StandIn.Dispose();
            _terminals.ForEach(POSLinkSemi.GetPOSLinkSemi().RemoveTerminal);
        }
    }
}
