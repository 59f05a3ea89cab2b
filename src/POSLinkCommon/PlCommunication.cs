/*
 * Declares the operations a transport implements: connect, send and receive for a plain framed
 * protocol and for JSON, consume a trailing byte after a reply, close each path, and flag
 * cancellation of a pending receive.
 */
using POSLinkCore.CommunicationSetting;

namespace POSLinkCommon
{
	internal abstract class PlCommunication
	{
		public abstract ConnectErrorCode Connect();

		public abstract ConnectErrorCode ConnectJson();

		public abstract SendErrorCode Send(byte[] msg);

		public abstract SendErrorCode SendJson(byte[] msg, int index, bool isGeneralJson);

		public abstract ReceiveErrorCode Receive(out byte[] buffer, int timeout);

		public abstract ReceiveErrorCode ReceiveJson(out byte[] buffer, int timeout, bool isGeneralJson);

		public abstract void ReceiveEot();

		public abstract void ReceiveJsonEot(bool isGeneralJson);

		public abstract void Close();

		public abstract void CloseJson();

		public abstract void Cancel();
	}
}
