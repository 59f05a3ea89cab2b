/*
 * Hands out Terminal objects for communication settings and keeps them in a list for reuse. A
 * setting already in the list gets a rebuilt Terminal; otherwise an Init handshake runs first, and
 * the stored Terminal's protocol flag depends on the reply. Log settings go to both the common log
 * and Terminal's admin log.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using POSLinkAdmin.Const;
using POSLinkAdmin.Manage;

namespace POSLinkSemiIntegration
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BC50DB99-C656-4C1F-A347-245F29E29DFE")]
    [ComVisible(true)]
    public class POSLinkSemi
    {
        /// <summary>
        /// Terminals created by GetTerminal; entries are matched with IsSame against a setting, not
        /// by reference.
        /// </summary>
        List<Terminal> _terminalList = new List<Terminal>(0);

        /// <summary>
        /// Applies a new default LogSetting, so creating another instance resets the log
        /// configuration held in POSLinkCommon.Common.Log.
        /// </summary>
        public POSLinkSemi()
        {
            POSLinkCore.LogSetting logSetting = new POSLinkCore.LogSetting();
            SetLogSetting(logSetting);
        }
               
        /// <summary>
        /// Lazily created shared instance; volatile so the unlocked null check in GetPOSLinkSemi
        /// sees a fully built object.
        /// </summary>
        volatile static POSLinkSemi _poslinkSemi = null;
        static readonly object _lockHelper = new object();

        public static POSLinkSemi GetPOSLinkSemi()
        {
            if (_poslinkSemi == null)
            {
                lock (_lockHelper)
                {
                    // Checked again inside the lock so two callers racing past the first check
                    // create only one instance.
                    if (_poslinkSemi == null)
                        _poslinkSemi = new POSLinkSemi();
                }
            }
            return _poslinkSemi;
        }

        public Terminal GetTerminal(POSLinkCore.CommunicationSetting.CommunicationSetting setting)
        {
            //If the same terminal object found
            for (int i = 0; i < _terminalList.Count; i++)
            {
                if (_terminalList[i].IsSame(setting))
                {
                    // A matching entry is replaced by a Terminal built from the new setting but
                    // keeping the old protocol flag; no handshake is repeated.
                    _terminalList[i] = new Terminal(setting, _terminalList[i].ProtocalFlag);
                    return _terminalList[i];
                }
            }

            if ((setting.GetType() != typeof(POSLinkCore.CommunicationSetting.CustomerCommunicationSetting)) || (setting.GetType() != typeof(POSLinkCore.CommunicationSetting.AidlSetting)))
            {
                // An invalid setting is logged as an error and yields null before any connection
                // is tried.
                if (!POSLinkCommon.Communication.IsCommSettingLegal(setting))
                {
                    POSLinkCommon.Common.Log.WriteLog(POSLinkCommon.Log.LogTypeEnum.ERROR, "Communication setting properties format error.", POSLinkCommon.Log.ConvertMessageTypeEnum.Empty);
                    return null;
                }
            }
            
            Terminal ShortCutTerminal;

            // Connect the communication
            ShortCutTerminal = new Terminal(setting, (int)POSLinkCommon.Common.ProtocalFlag.SEMI);

            InitResponse temp = null;
            // Check if POSLinkAdmin can connect POS successfully
            if (ShortCutTerminal.Manage.Init(out temp).GetErrorCode() != POSLinkAdmin.ExecutionResult.Code.Success || (temp == null))
            {
                POSLinkCommon.Common.Log.WriteLog(POSLinkCommon.Log.LogTypeEnum.DEBUG, "Handshake failed.", POSLinkCommon.Log.ConvertMessageTypeEnum.Empty);
                return null;
            }
            POSLinkCommon.Common.Log.WriteLog(POSLinkCommon.Log.LogTypeEnum.DEBUG, "Handshake succeeded.", POSLinkCommon.Log.ConvertMessageTypeEnum.Empty);

            // The handshake Terminal is discarded: a PosLinkCore reply selects the SOCKET flag,
            // any other reply selects SEMI.
            if (temp.ProtocolFlag == ProtocolFlag.PosLinkCore)
            {
                ShortCutTerminal = new Terminal(setting, (int)POSLinkCommon.Common.ProtocalFlag.SOCKET);
            }
            else
            {
                ShortCutTerminal = new Terminal(setting, (int)POSLinkCommon.Common.ProtocalFlag.SEMI);
            }

            _terminalList.Add(ShortCutTerminal);

            return _terminalList[_terminalList.Count - 1];
        }

        public void RemoveTerminal(Terminal terminal)
        {
            // Drops null entries and entries whose setting IsSame as the given terminal's
            // CommSetting.
            for (int i = 0; i < _terminalList.Count; i++)
            {
                if (_terminalList[i] == null)
                {
                    _terminalList.RemoveAt(i);
                }
                else if (_terminalList[i].IsSame(terminal.CommSetting)) 
                {
                    _terminalList.RemoveAt(i);
                }
            }
        }

        public void SetLogSetting(POSLinkCore.LogSetting logSetting)
        {
            // A null setting is ignored and leaves the current logging unchanged.
            if (logSetting != null)
            {
                POSLinkCommon.Common.Log.LogSetting = logSetting;
                Terminal.ChangeAdminLogSetting(logSetting);
            }
        }

        /// <summary>
        /// get log setting
        /// </summary>
        /// <returns>
        /// </returns>
        public POSLinkCore.LogSetting GetLogSetting()
        {
            return POSLinkCommon.Common.Log.LogSetting;
        }        
    }
}
