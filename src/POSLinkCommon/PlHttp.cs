/*
 * Carries the exchanges over the network in two ways. The plain path uses a TcpClient opened by
 * Connect, writes each message as URL text carrying its Base64, and parses the reply by finding
 * the statusOk bytes right after a space, then an STX-to-ETX frame plus LRC. The JSON path posts
 * the body to /POSLinkJSON in SendJson and stores the pending task for ReceiveJson to wait on, so
 * SendJson must come first. The EOT methods are empty, and only the plain Receive checks the
 * cancel flag.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using POSLinkCore.CommunicationSetting;

namespace POSLinkCommon
{
	internal class PlHttp : PlCommunication
	{
		private TcpClient _tcpClient;

		/// <summary>
		/// Shared by Send and Receive; Close disposes it and sets it back to null.
		/// </summary>
		private NetworkStream _streamToServer;

		private HttpSetting _commSetting;

		private HttpClient _httpClient;

		/// <summary>
		/// The pending POST from the last SendJson; ReceiveJson waits on it and CloseJson releases
		/// it.
		/// </summary>
		private Task<HttpResponseMessage> _httpResponseMessage;

		private bool isCanceled = false;

		public PlHttp(HttpSetting commSetting)
			: base()
		{
			this._commSetting = commSetting;
		}

		/// <summary>
		/// A new TcpClient is created on each call; a bad IP string or a failed connect is logged
		/// and returns Error.
		/// </summary>
		public override ConnectErrorCode Connect()
		{
			this._tcpClient = new TcpClient();
			IPAddress ipAddress;
			try
			{
				ipAddress = IPAddress.Parse(this._commSetting.Ip);
			}
			catch (FormatException ex)
			{
				Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				return ConnectErrorCode.Error;
			}
			try
			{
				this._tcpClient.Connect(ipAddress, this._commSetting.Port);
			}
			catch (Exception ex)
			{
				Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				return ConnectErrorCode.Error;
			}
			return ConnectErrorCode.Ok;
		}

		/// <summary>
		/// Nothing to open; the HttpClient is created on the first SendJson.
		/// </summary>
		public override ConnectErrorCode ConnectJson()
		{
			return ConnectErrorCode.Ok;
		}

		/// <summary>
		/// Requires the connected client from Connect; the reply is read later by Receive.
		/// </summary>
		public override SendErrorCode Send(byte[] msg)
		{
			if (this._tcpClient == null || !this._tcpClient.Connected)
			{
				return SendErrorCode.ConnectError;
			}
			this._streamToServer = this._tcpClient.GetStream();
			try
			{
				Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Send);
				string text = "http://" + this._commSetting.Ip + ":" + this._commSetting.Port.ToString() + "?" + Convert.ToBase64String(msg);
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				this._streamToServer.Write(bytes, 0, bytes.Length);
			}
			catch (Exception ex)
			{
				Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				return SendErrorCode.SendDataError;
			}
			return SendErrorCode.Ok;
		}

		/// <summary>
		/// Starts the POST without awaiting it. Failures after the start show up in ReceiveJson
		/// through the task, while only exceptions raised while starting return SendDataError here.
		/// </summary>
		public override SendErrorCode SendJson(byte[] msg, int index, bool isGeneralJson)
		{
			try
			{
				Common.Log.ConvertMessageJson(msg, Log.ConvertMessageTypeEnum.Send);
				HttpContent httpContent = new ByteArrayContent(msg);
				httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
				if (this._httpClient == null)
				{
					this._httpClient = new HttpClient();
				}
				this._httpResponseMessage = this._httpClient.PostAsync(string.Concat(new string[]
				{
					"http://",
					this._commSetting.Ip,
					":",
					this._commSetting.Port.ToString(),
					"/POSLinkJSON"
				}), httpContent);
			}
			catch (Exception ex)
			{
				Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				return SendErrorCode.SendDataError;
			}
			return SendErrorCode.Ok;
		}

		/// <summary>
		/// Polls until the deadline. A readable socket whose peek returns 0 bytes means the peer
		/// closed, which is reported as ReceiveDataError; otherwise only data already available is
		/// read, up to readSize bytes. The flags carry four stages (status, STX, ETX, LRC) across
		/// reads.
		/// </summary>
		public override ReceiveErrorCode Receive(out byte[] buffer, int timeout)
		{
			buffer = null;
			if (this._tcpClient == null || !this._tcpClient.Connected)
			{
				return ReceiveErrorCode.ConnectError;
			}
			if (this._streamToServer == null)
			{
				this._streamToServer = this._tcpClient.GetStream();
			}
			int readSize = 1000;
			byte[] chunk = new byte[readSize];
			byte[] frame = null;
			bool hasStx = false;
			bool hasEtx = false;
			bool hasLrc = false;
			bool hasHttpStatus = false;
			DateTime start = DateTime.Now;
			this._streamToServer.ReadTimeout = 1000;
			while (true)
			{
				// A fresh zero-filled buffer each pass lets the status stage treat the first zero
				// byte as the end of the data read.
				chunk = new byte[readSize];
				TimeSpan elapsed = DateTime.Now - start;
				if (elapsed.TotalMilliseconds > timeout)
				{
					return ReceiveErrorCode.ReceiveDataTimeout;
				}
				if (this.isCanceled)
				{
					this.isCanceled = false;
					byte[] cancelMessage = this.packCancel();
					Common.Log.ConvertMessage(cancelMessage, Log.ConvertMessageTypeEnum.Send);
					try
					{
						string text = "http://" + this._commSetting.Ip + ":" + this._commSetting.Port.ToString() + "?" + Convert.ToBase64String(cancelMessage);
						byte[] bytes = Encoding.UTF8.GetBytes(text);
						this._streamToServer.Write(bytes, 0, bytes.Length);
					}
					catch (Exception ex)
					{
						Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
					}
				}
				int readCount = -1;
				try
				{
					if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
					{
						byte[] peek = new byte[1];
						if (this._tcpClient.Client.Receive(peek, System.Net.Sockets.SocketFlags.Peek) == 0)
						{
							return ReceiveErrorCode.ReceiveDataError;
						}
					}
					if (this._streamToServer.DataAvailable)
					{
						readCount = this._streamToServer.Read(chunk, 0, readSize);
					}
					else
					{
						readCount = 0;
					}
				}
				catch (Exception ex)
				{
					Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
					return ReceiveErrorCode.ReceiveDataError;
				}
				if (readCount < 0)
				{
					return ReceiveErrorCode.ReceiveDataError;
				}
				if (readCount <= 0)
				{
					continue;
				}
				if (!hasHttpStatus)
				{
					byte[] space = new byte[] { 32 };
					byte[] statusOk = new byte[] { 50, 48, 48 };
					int spaceIndex = Common.ByteIndexOf(chunk, space);
					int statusIndex = Common.ByteIndexOf(chunk, statusOk);
					// Without both matches, the chunk is dropped; if 10 or more bytes precede its
					// first zero the reply is rejected, and shorter fragments wait for more data.
					if (spaceIndex == -1 || statusIndex == -1)
					{
						int zeroIndex = 0;
						for (int i = 0; i < chunk.Length; i++)
						{
							if (chunk[i] == 0)
							{
								zeroIndex = i;
								break;
							}
						}
						if (zeroIndex >= 10)
						{
							return ReceiveErrorCode.ReceiveDataError;
						}
						continue;
					}
					// For example, a space at 8 and the statusOk bytes at 9 pass, while any other
					// gap returns ExceptionalHttpStatusCode.
					if (statusIndex - spaceIndex != 1)
					{
						return ReceiveErrorCode.ExceptionalHttpStatusCode;
					}
					hasHttpStatus = true;
				}
				if (hasHttpStatus && !hasStx)
				{
					// Trims the chunk to start at the first STX so that bytes before it are
					// discarded.
					for (int i = 0; i < chunk.Length; i++)
					{
						if (chunk[i] == Common.Stx && i != chunk.Length - 1)
						{
							byte[] fromStx = new byte[readCount - i];
							Array.Copy(chunk, i, fromStx, 0, readCount - i);
							chunk = new byte[fromStx.Length];
							Array.Copy(fromStx, 0, chunk, 0, fromStx.Length);
							readCount -= i;
							hasStx = true;
							break;
						}
					}
				}
				if (hasHttpStatus && hasStx && !hasEtx)
				{
					// If ETX is not the last byte read, the next byte is the LRC and readCount is
					// cut just past it; for example, 40 bytes with ETX at 37 keep 39. An ETX at
					// the very end sets readSize to 1 so the next read takes only the LRC.
					for (int i = 0; i < readCount; i++)
					{
						if (chunk[i] == Common.Etx)
						{
							hasEtx = true;
							if (i != readCount - 1)
							{
								hasLrc = true;
								readCount = i + 2;
								break;
							}
							readSize = 1;
						}
					}
				}
				else if (hasHttpStatus && hasStx && hasEtx && !hasLrc)
				{
					hasLrc = true;
				}
				byte[] readBytes = new byte[readCount];
				Array.Copy(chunk, 0, readBytes, 0, readCount);
				frame = Common.ConcatArray(frame, readBytes);
				if (hasHttpStatus && hasStx && hasEtx && hasLrc)
				{
					break;
				}
			}
			if (frame != null)
			{
				Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Receive);
				// The LRC spans the bytes after STX through ETX; buffer receives the whole frame,
				// including STX and LRC.
				byte[] lrcData = new byte[frame.Length - 2];
				Array.Copy(frame, 1, lrcData, 0, frame.Length - 2);
				byte lrc = frame[frame.Length - 1];
				if (Common.CreateLrc(lrcData) != lrc)
				{
					return ReceiveErrorCode.LrcError;
				}
				buffer = new byte[frame.Length];
				Array.Copy(frame, 0, buffer, 0, frame.Length);
			}
			return ReceiveErrorCode.Ok;
		}

		/// <summary>
		/// Busy-waits for the POST task or the timeout. A faulted or canceled task, or a reason
		/// phrase other than OK, returns ReceiveDataError; otherwise the body is read
		/// synchronously. Without a prior SendJson it fails at once.
		/// </summary>
		public override ReceiveErrorCode ReceiveJson(out byte[] buffer, int timeout, bool isGeneralJson)
		{
			buffer = null;
			if (this._httpResponseMessage == null)
			{
				return ReceiveErrorCode.ReceiveDataError;
			}
			DateTime start = DateTime.Now;
			do
			{
				if ((DateTime.Now - start).TotalMilliseconds > timeout)
				{
					return ReceiveErrorCode.ReceiveDataTimeout;
				}
			}
			while (!this._httpResponseMessage.IsCompleted);
			if (this._httpResponseMessage.Status != TaskStatus.RanToCompletion)
			{
				return ReceiveErrorCode.ReceiveDataError;
			}
			if (this._httpResponseMessage.Result.ReasonPhrase != "OK")
			{
				return ReceiveErrorCode.ReceiveDataError;
			}
			buffer = this._httpResponseMessage.Result.Content.ReadAsByteArrayAsync().Result;
			Common.Log.ConvertMessageJson(buffer, Log.ConvertMessageTypeEnum.Receive);
			return ReceiveErrorCode.Ok;
		}

		public override void ReceiveEot()
		{
		}

		public override void ReceiveJsonEot(bool isGeneralJson)
		{
		}

		public override void Close()
		{
			if (this._streamToServer != null)
			{
				this._streamToServer.Close();
				this._streamToServer.Dispose();
				this._streamToServer = null;
			}
			if (this._tcpClient != null)
			{
				this._tcpClient.Close();
				this._tcpClient.Dispose();
			}
		}

		public override void CloseJson()
		{
			// Task.Dispose throws on an unfinished task, so a POST that is still running is only
			// dropped.
			if (this._httpResponseMessage != null && this._httpResponseMessage.IsCompleted)
			{
				this._httpResponseMessage.Dispose();
			}
			this._httpResponseMessage = null;
			this._httpClient?.Dispose();
			this._httpClient = null;
		}

		public override void Cancel()
		{
			this.isCanceled = true;
		}

		/// <summary>
		/// The same 11-byte plain cancel frame that PlExtraCommunication builds: STX, nine fixed
		/// characters, and an LRC over those nine.
		/// </summary>
		private byte[] packCancel()
		{
			byte[] message = new byte[11];
			string text = "A14\u001c1.65\u0003";
			byte lrc = Common.CreateLrc(Encoding.ASCII.GetBytes(text));
			text = "\u0002" + text;
			Encoding.ASCII.GetBytes(text).CopyTo(message, 0);
			message[10] = lrc;
			return message;
		}
	}
}
