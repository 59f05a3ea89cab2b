using System;
using System.Runtime.InteropServices;
using POSLinkCommon;

namespace POSLinkAdmin
{
    /// <summary>
    /// A terminal reached through one channel setting: its management commands, with their own
    /// connection, and the parts that a terminal with more command groups builds on.
    /// </summary>
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F40"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class BaseTerminal
    {
        private Communication _communication;
        private POSLinkAdmin.Manage.Manage _manage;

        public BaseTerminal(POSLinkCore.CommunicationSetting.CommunicationSetting commSetting, int protocalFlag)
        {
            _communication = new Communication(commSetting);
            _manage = new POSLinkAdmin.Manage.Manage(_communication);
        }

        public POSLinkAdmin.Manage.Manage Manage
        {
            get
            {
                return _manage;
            }
        }

        /// <summary>
        /// Asks the exchange in progress on this terminal's management connection to stop.
        /// </summary>
        public virtual void Cancel()
        {
            _communication.SetCancelFlag(true);
        }

        /// <summary>
        /// The status that the terminal last reported on the management connection, handed out
        /// once; -1 when there is none.
        /// </summary>
        public virtual int GetReportStatus()
        {
            return _communication.GetReportStatus();
        }

        /// <summary>
        /// Packs a management request for several commands in one exchange; null for any other
        /// request.
        /// </summary>
        protected virtual byte[] PackMultiCommand(Request request)
        {
            if (request is POSLinkAdmin.Manage.InitRequest)
            {
                return POSLinkAdmin.Manage.Manage.PackInit();
            }
            return null;
        }

        /// <summary>
        /// Reads one command's reply when its request is a management one; null for any other.
        /// </summary>
        protected virtual Response UnpackMultiCommand(byte[] byteResponse, Request request)
        {
            if (request is POSLinkAdmin.Manage.InitRequest)
            {
                return POSLinkAdmin.Manage.Manage.UnpackInit(byteResponse);
            }
            return null;
        }

        /// <summary>
        /// Management commands log through the same log as every other command, so the setting
        /// is taken over as it is; a null setting changes nothing.
        /// </summary>
        public static void ChangeLogSetting(POSLinkCore.LogSetting logSetting)
        {
            if (logSetting != null)
            {
                Common.Log.LogSetting = logSetting;
            }
        }
    }
}
