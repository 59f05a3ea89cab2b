/*
 * Runs a framed exchange over a caller-supplied CustomerCommunicationSetting that provides Open,
 * Read, Write and Close. Outgoing messages are written, then confirmed by a single ACK byte or,
 * for non-general JSON, by a 16-byte echoed header, with up to three attempts of 9000 ms each.
 * Incoming frames are read one byte at a time through flag-driven stages (STX, data through ETX or
 * a length-prefixed header and body, then LRC), checked with Common.CreateLrc and answered with an
 * ACK. Cancel only raises a flag; a running Receive or ReceiveJson picks it up, writes a cancel
 * frame and keeps reading.
 */
using System;
using System.Text;
using POSLinkCore.CommunicationSetting;

namespace POSLinkCommon
{
	internal class PlExtraCommunication : PlCommunication
	{
		/// <summary>
		/// Null unless the constructor's argument passes the BaseType test; the transfer methods
		/// use it without a null check, while Close and CloseJson check for null.
		/// </summary>
		private POSLinkCore.CommunicationSetting.CustomerCommunicationSetting _customerCommSetting;

		/// <summary>
		/// Set by Cancel and reset to false by the next pass of the Receive or ReceiveJson loop
		/// that sees it.
		/// </summary>
		private bool isCanceled = false;

		public PlExtraCommunication(POSLinkCore.CommunicationSetting.CommunicationSetting commSetting)
			: base()
		{
			// BaseType is only the immediate parent, so an instance of
			// CustomerCommunicationSetting itself, or of a deeper subclass, leaves the field null.
			if (commSetting.GetType().BaseType == typeof(POSLinkCore.CommunicationSetting.CustomerCommunicationSetting))
			{
				this._customerCommSetting = (POSLinkCore.CommunicationSetting.CustomerCommunicationSetting)commSetting;
			}
		}

		/// <summary>
		/// On any exception from Open, the message is logged and Close is called before Error is
		/// returned.
		/// </summary>
		public override ConnectErrorCode Connect()
		{
			try
			{
				this._customerCommSetting.Open();
			}
			catch (Exception ex)
			{
				Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				this._customerCommSetting.Close();
				return ConnectErrorCode.Error;
			}
			return ConnectErrorCode.Ok;
		}

		public override ConnectErrorCode ConnectJson()
		{
			try
			{
				this._customerCommSetting.Open();
			}
			catch (Exception ex)
			{
				Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				this._customerCommSetting.Close();
				return ConnectErrorCode.Error;
			}
			return ConnectErrorCode.Ok;
		}

		/// <summary>
		/// Up to three attempts, each writing the whole message and then waiting up to 9000 ms for
		/// one reply byte. ACK returns Ok; a zero byte or NAK resends; any other byte returns
		/// ReceiveAckError. A timeout resends on the first two attempts and returns
		/// ReceiveAckTimeout on the third, while a write exception or a negative read count ends
		/// the call at once.
		/// </summary>
		public override SendErrorCode Send(byte[] msg)
		{
			for (int attempt = 0; attempt < 3; attempt++)
			{
				try
				{
					// Only a placeholder text goes to the log here, not the message bytes.
					Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Send);
					this._customerCommSetting.Write(msg, 0, msg.Length);
				}
				catch (Exception)
				{
					return SendErrorCode.SendDataError;
				}
				byte[] ack = new byte[1];
				// Starts at -1 so that a deadline hit before the first read keeps the zero-filled
				// ack; a 0 at the deadline sets ack to null, which skips straight to the next
				// attempt.
				int readCount = -1;
				DateTime start = DateTime.Now;
				while (true)
				{
					TimeSpan elapsed = DateTime.Now - start;
					if (elapsed.TotalMilliseconds > 9000.0)
					{
						if (attempt != 2)
						{
							if (readCount != 0)
							{
								break;
							}
							ack = null;
							break;
						}
						return SendErrorCode.ReceiveAckTimeout;
					}
					// A count of 0 means nothing has arrived yet, so the loop polls again until a
					// byte comes or the 9000 ms limit passes.
					readCount = this._customerCommSetting.Read(ref ack, 0, 1);
					if (readCount < 0)
					{
						return SendErrorCode.ReceiveAckError;
					}
					if (readCount != 0)
					{
						break;
					}
				}
				Common.Log.ConvertMessage(ack, Log.ConvertMessageTypeEnum.Receive);
				if (ack == null)
				{
					continue;
				}
				if (ack[0] == Common.Ack)
				{
					return SendErrorCode.Ok;
				}
				// A zero or NAK byte falls through to another attempt; after the third attempt the
				// loop exits to ReceiveAckError.
				if (ack[0] != 0 && ack[0] != Common.Nak)
				{
					return SendErrorCode.ReceiveAckError;
				}
			}
			return SendErrorCode.ReceiveAckError;
		}

		/// <summary>
		/// Frames msg with STX, a header and an LRC, using the 17-byte header for general JSON and
		/// the 15-byte one otherwise, then sends it with the same three-attempt, 9000 ms scheme as
		/// Send. General JSON expects one ACK byte; otherwise 16 reply bytes are collected and must
		/// match an expected reply built from the sent header.
		/// </summary>
		public override SendErrorCode SendJson(byte[] msg, int index, bool isGeneralJson)
		{
			if (isGeneralJson)
			{
				// hasPackageNext is passed as false on both branches, so every frame sent here
				// carries flag 0.
				msg = PlExtraCommunication.packHeadAndLrc(msg, index, false);
			}
			else
			{
				msg = this.packHeadAndLrcForUpdateResource(msg, index, false);
			}
			for (int attempt = 0; attempt < 3; attempt++)
			{
				try
				{
					Common.Log.ConvertMessageJson(msg, Log.ConvertMessageTypeEnum.Send);
					this._customerCommSetting.Write(msg, 0, msg.Length);
				}
				catch (Exception)
				{
					return SendErrorCode.SendDataError;
				}
				// 16 bytes are the 15 echoed header bytes plus a trailing ACK.
				int ackLength = 16;
				if (isGeneralJson)
				{
					ackLength = 1;
				}
				byte[] ack = new byte[ackLength];
				int received = 0;
				DateTime start = DateTime.Now;
				while (true)
				{
					TimeSpan elapsed = DateTime.Now - start;
					if (elapsed.TotalMilliseconds > 9000.0)
					{
						// On the first two attempts a partial reply is kept; its last byte is
						// still zero, so the check below resends.
						Common.Log.ConvertMessage(ack, Log.ConvertMessageTypeEnum.Receive);
						if (attempt != 2)
						{
							break;
						}
						return SendErrorCode.ReceiveAckTimeout;
					}
					// Reads into the unfilled tail of ack, so partial deliveries accumulate; for
					// example, reads of 10 and then 6 bytes fill all 16.
					int readCount = this._customerCommSetting.Read(ref ack, received, ackLength - received);
					if (readCount < 0)
					{
						return SendErrorCode.ReceiveAckError;
					}
					if (readCount != 0)
					{
						received += readCount;
						if (received == ackLength)
						{
							break;
						}
					}
				}
				Common.Log.ConvertMessage(ack, Log.ConvertMessageTypeEnum.Receive);
				byte[] expectedAck;
				if (isGeneralJson)
				{
					expectedAck = new byte[] { Common.Ack };
				}
				else
				{
					expectedAck = new byte[16];
					// msg[1..15] is the 15-byte header after STX; header positions 5 to 10 hold
					// the six-digit length, which the expected reply replaces with a fixed digit
					// run.
					Array.Copy(msg, 1, expectedAck, 0, 15);
					Array.Copy(new byte[] { 48, 48, 48, 48, 48, 49 }, 0, expectedAck, 5, 6);
					// Position 14 holds the has-next flag in the 15-byte layout; the expected
					// reply carries 48 there.
					expectedAck[expectedAck.Length - 2] = 48;
					expectedAck[expectedAck.Length - 1] = Common.Ack;
				}
				// The last byte is judged first: zero or NAK resends, any other non-ACK fails, and
				// only a reply ending in ACK is compared in full.
				if (ack[ack.Length - 1] != Common.Ack)
				{
					if (ack[ack.Length - 1] != 0 && ack[ack.Length - 1] != Common.Nak)
					{
						return SendErrorCode.ReceiveAckError;
					}
					continue;
				}
				// A 16-byte reply that ends in ACK but differs elsewhere fails without a further
				// attempt.
				if (Encoding.UTF8.GetString(ack) == Encoding.UTF8.GetString(expectedAck))
				{
					return SendErrorCode.Ok;
				}
				return SendErrorCode.ReceiveAckError;
			}
			return SendErrorCode.ReceiveAckError;
		}

		/// <summary>
		/// Gathers frames of STX, data through ETX, and one LRC byte, verifying each LRC over the
		/// bytes after STX through ETX. A frame whose byte after STX is 49 is acknowledged and the
		/// next frame is appended to buffer. A frame with any other value there ends the call with
		/// Ok after its ACK. One timeout covers all the frames.
		/// </summary>
		public override ReceiveErrorCode Receive(out byte[] buffer, int timeout)
		{
			buffer = null;
			byte[] chunk = new byte[1];
			byte[] frame = null;
			bool hasStx = false;
			bool hasEtx = false;
			bool hasLrc = false;
			DateTime start = DateTime.Now;
			while (true)
			{
				TimeSpan elapsed = DateTime.Now - start;
				if (elapsed.TotalMilliseconds > timeout)
				{
					break;
				}
				// A pending Cancel becomes a cancel frame written to the device; a failed write is
				// only logged, and reading continues under the same timeout.
				if (this.isCanceled)
				{
					this.isCanceled = false;
					byte[] cancelMessage = this.packCancel(false);
					try
					{
						Common.Log.ConvertMessage(cancelMessage, Log.ConvertMessageTypeEnum.Send);
						this._customerCommSetting.Write(cancelMessage, 0, cancelMessage.Length);
					}
					catch (Exception ex)
					{
						Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
					}
				}
				int readCount = -1;
				try
				{
					// An exception from Read is reported as ConnectError, while a negative count
					// is reported as ReceiveDataError.
					readCount = this._customerCommSetting.Read(ref chunk, 0, 1);
				}
				catch (Exception ex)
				{
					Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
					return ReceiveErrorCode.ConnectError;
				}
				if (readCount < 0)
				{
					return ReceiveErrorCode.ReceiveDataError;
				}
				if (readCount <= 0)
				{
					continue;
				}
				// A frame must begin with STX; any other first byte is logged and rejected rather
				// than skipped.
				if (!hasStx)
				{
					if (chunk[0] != Common.Stx)
					{
						byte[] unexpected = new byte[readCount];
						Array.Copy(chunk, 0, unexpected, 0, readCount);
						Common.Log.ConvertMessage(unexpected, Log.ConvertMessageTypeEnum.Receive);
						return ReceiveErrorCode.ReceiveDataError;
					}
					hasStx = true;
				}
				if (hasStx && !hasEtx)
				{
					// The byte right after ETX is taken as the LRC, whatever its value.
					if (chunk[0] == Common.Etx)
					{
						hasEtx = true;
					}
				}
				else if (hasStx && hasEtx && !hasLrc)
				{
					hasLrc = true;
				}
				byte[] readBytes = new byte[readCount];
				Array.Copy(chunk, 0, readBytes, 0, readCount);
				frame = Common.ConcatArray(frame, readBytes);
				if (!hasStx || !hasEtx || !hasLrc)
				{
					continue;
				}
				Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Receive);
				// For example, a 10-byte frame checks indices 1 to 8 against frame[9].
				byte[] lrcData = new byte[frame.Length - 2];
				Array.Copy(frame, 1, lrcData, 0, frame.Length - 2);
				byte lrc = frame[frame.Length - 1];
				if (Common.CreateLrc(lrcData) != lrc)
				{
					return ReceiveErrorCode.LrcError;
				}
				if (buffer == null)
				{
					buffer = new byte[frame.Length];
					Array.Copy(frame, 0, buffer, 0, frame.Length);
				}
				else
				{
					// Joining frames: the previous buffer drops its last two bytes (ETX and LRC)
					// and the new frame contributes from index 3 up to its LRC. For example, 20
					// previous bytes and a 12-byte frame give a 27-byte buffer holding 18 plus 8
					// copied bytes.
					byte[] previous = new byte[buffer.Length];
					Array.Copy(buffer, 0, previous, 0, buffer.Length);
					buffer = new byte[previous.Length + frame.Length - 5];
					Array.Copy(previous, 0, buffer, 0, previous.Length - 2);
					Array.Copy(frame, 3, buffer, previous.Length - 2, frame.Length - 4);
				}
				string text = Encoding.GetEncoding("iso-8859-1").GetString(buffer);
				// Characters 3 to 5 of the decoded buffer are compared with "A35"; a match returns
				// Ok without sending an ACK.
				if (text.Substring(3, 3) == "A35")
				{
					return ReceiveErrorCode.Ok;
				}
				byte[] ack = new byte[] { Common.Ack };
				Common.Log.ConvertMessage(ack, Log.ConvertMessageTypeEnum.Send);
				try
				{
					this._customerCommSetting.Write(ack, 0, ack.Length);
				}
				catch (Exception)
				{
					return ReceiveErrorCode.SendAckError;
				}
				// When frame[1] is 49, the flags and frame are reset and the loop waits for the
				// next STX.
				if (frame[1] != 49)
				{
					return ReceiveErrorCode.Ok;
				}
				hasStx = false;
				hasEtx = false;
				hasLrc = false;
				frame = null;
			}
			return ReceiveErrorCode.ReceiveDataTimeout;
		}

		/// <summary>
		/// Reads one frame of STX, a 15-byte header (17 for general JSON), a body sized by the six
		/// ASCII digits at header offsets 5 to 10, then one LRC byte. After the LRC matches, buffer
		/// receives only the body. A ReportStatus body gets no reply; any other body is answered
		/// with ACK, or for non-general JSON with a 16-byte echoed header.
		/// </summary>
		public override ReceiveErrorCode ReceiveJson(out byte[] buffer, int timeout, bool isGeneralJson)
		{
			buffer = null;
			byte[] chunk = new byte[1];
			byte[] frame = null;
			bool hasStx = false;
			bool hasHeader = false;
			bool hasBody = false;
			bool hasLrc = false;
			// The sizes match the packers: PJ, three type digits, six length digits, three index
			// digits and one flag, plus 01 in the 17-byte form.
			byte[] header = new byte[15];
			if (isGeneralJson)
			{
				header = new byte[17];
			}
			int headerCount = 0;
			byte[] body = null;
			int bodyCount = 0;
			byte[] lrcByte = new byte[1];
			DateTime start = DateTime.Now;
			while (true)
			{
				TimeSpan elapsed = DateTime.Now - start;
				if (elapsed.TotalMilliseconds > timeout)
				{
					break;
				}
				if (this.isCanceled)
				{
					this.isCanceled = false;
					byte[] cancelMessage = this.packCancel(true);
					try
					{
						Common.Log.ConvertMessage(cancelMessage, Log.ConvertMessageTypeEnum.Send);
						this._customerCommSetting.Write(cancelMessage, 0, cancelMessage.Length);
					}
					catch (Exception ex)
					{
						Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
					}
				}
				int readCount = -1;
				try
				{
					readCount = this._customerCommSetting.Read(ref chunk, 0, 1);
				}
				catch (Exception ex)
				{
					Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
					return ReceiveErrorCode.ConnectError;
				}
				if (readCount < 0)
				{
					return ReceiveErrorCode.ReceiveDataError;
				}
				if (readCount > 0)
				{
					if (!hasStx)
					{
						if (chunk[0] != Common.Stx)
						{
							Common.Log.ConvertMessage(chunk, Log.ConvertMessageTypeEnum.Receive);
							return ReceiveErrorCode.ReceiveDataError;
						}
						hasStx = true;
					}
					else if (!hasHeader)
					{
						Array.Copy(chunk, 0, header, headerCount, readCount);
						// headerCount is tested before it advances, so this fires as the last
						// header byte lands; with 15 bytes, that is the byte copied to index 14.
						if (headerCount == header.Length - 1)
						{
							try
							{
								byte[] lengthField = new byte[6];
								Array.Copy(header, 5, lengthField, 0, lengthField.Length);
								// A non-numeric length makes int.Parse throw, which is logged and
								// returned as ReceiveDataError; for example, 000120 allocates a
								// 120-byte body.
								body = new byte[int.Parse(Encoding.ASCII.GetString(lengthField))];
							}
							catch (Exception ex)
							{
								Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
								return ReceiveErrorCode.ReceiveDataError;
							}
							hasHeader = true;
						}
						headerCount += readCount;
					}
					else if (!hasBody)
					{
						Array.Copy(chunk, 0, body, bodyCount, readCount);
						if (bodyCount == body.Length - 1)
						{
							hasBody = true;
						}
						bodyCount += readCount;
					}
					else if (!hasLrc)
					{
						Array.Copy(chunk, 0, lrcByte, 0, 1);
						hasLrc = true;
					}
					// The raw bytes are kept only for the log line; the frame is rebuilt from the
					// parsed parts before the LRC check.
					frame = Common.ConcatArray(frame, chunk);
				}
				if (!hasStx || !hasHeader || !hasBody || !hasLrc)
				{
					continue;
				}
				Common.Log.ConvertMessageJson(frame, Log.ConvertMessageTypeEnum.Receive);
				// STX + header + body + LRC, so the LRC is checked over header and body together,
				// the same span packHeadAndLrc covers when sending.
				frame = new byte[1 + header.Length + body.Length + 1];
				frame[0] = Common.Stx;
				Array.Copy(header, 0, frame, 1, header.Length);
				Array.Copy(body, 0, frame, 1 + header.Length, body.Length);
				Array.Copy(lrcByte, 0, frame, frame.Length - 1, 1);
				byte[] lrcData = new byte[frame.Length - 2];
				Array.Copy(frame, 1, lrcData, 0, frame.Length - 2);
				byte lrc = frame[frame.Length - 1];
				if (Common.CreateLrc(lrcData) != lrc)
				{
					return ReceiveErrorCode.LrcError;
				}
				buffer = new byte[body.Length];
				Array.Copy(body, 0, buffer, 0, buffer.Length);
				string text = Encoding.UTF8.GetString(buffer);
				if (text.Contains("\"command\":\"ReportStatus\""))
				{
					return ReceiveErrorCode.Ok;
				}
				byte[] ack;
				if (isGeneralJson)
				{
					ack = new byte[] { Common.Ack };
				}
				else
				{
					ack = new byte[16];
					// This builds the same 16-byte reply that SendJson expects: header bytes 0 to
					// 14 with the length field overwritten, position 14 set to 48, and ACK last.
					Array.Copy(frame, 1, ack, 0, 15);
					Array.Copy(new byte[] { 48, 48, 48, 48, 48, 49 }, 0, ack, 5, 6);
					ack[ack.Length - 2] = 48;
					ack[ack.Length - 1] = Common.Ack;
				}
				Common.Log.ConvertMessage(ack, Log.ConvertMessageTypeEnum.Send);
				try
				{
					this._customerCommSetting.Write(ack, 0, ack.Length);
				}
				catch (Exception)
				{
					return ReceiveErrorCode.SendAckError;
				}
				return ReceiveErrorCode.Ok;
			}
			return ReceiveErrorCode.ReceiveDataTimeout;
		}

		/// <summary>
		/// Waits up to one second for one byte and only logs it. An exception from Read leaves
		/// readCount at -1, which also ends the wait.
		/// </summary>
		public override void ReceiveEot()
		{
			DateTime start = DateTime.Now;
			byte[] eot = new byte[1];
			while (true)
			{
				TimeSpan elapsed = DateTime.Now - start;
				if (elapsed.TotalMilliseconds > 1000.0)
				{
					return;
				}
				int readCount = -1;
				try
				{
					readCount = this._customerCommSetting.Read(ref eot, 0, 1);
				}
				catch (Exception ex)
				{
					Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
				}
				if (readCount != 0)
				{
					break;
				}
			}
			Common.Log.ConvertMessage(eot, Log.ConvertMessageTypeEnum.Receive);
		}

		/// <summary>
		/// Accumulates 16 bytes, or 1 for general JSON, within one second; a negative count or the
		/// deadline stops early, and whatever arrived is logged. Exceptions from Read are not
		/// caught here.
		/// </summary>
		public override void ReceiveJsonEot(bool isGeneralJson)
		{
			int eotLength = 16;
			if (isGeneralJson)
			{
				eotLength = 1;
			}
			byte[] eot = new byte[eotLength];
			int received = 0;
			DateTime start = DateTime.Now;
			while (true)
			{
				TimeSpan elapsed = DateTime.Now - start;
				if (elapsed.TotalMilliseconds > 1000.0)
				{
					break;
				}
				int readCount = this._customerCommSetting.Read(ref eot, received, eotLength - received);
				if (readCount < 0)
				{
					break;
				}
				if (readCount != 0)
				{
					received += readCount;
					if (received == eotLength)
					{
						break;
					}
				}
			}
			Common.Log.ConvertMessage(eot, Log.ConvertMessageTypeEnum.Receive);
		}

		public override void Close()
		{
			if (this._customerCommSetting != null)
			{
				this._customerCommSetting.Close();
			}
		}

		public override void CloseJson()
		{
			if (this._customerCommSetting != null)
			{
				this._customerCommSetting.Close();
			}
		}

		/// <summary>
		/// Only raises the flag; if no receive is running, it stays set and the next Receive or
		/// ReceiveJson sends the cancel frame on its first pass.
		/// </summary>
		public override void Cancel()
		{
			this.isCanceled = true;
		}

		/// <summary>
		/// Plain form: STX, the nine ASCII characters of the fixed string, then an LRC over those
		/// nine, for 11 bytes in all. JSON form: an Abort request behind a 17-byte header with
		/// index 000, flag 0 and 01, framed like packHeadAndLrc.
		/// </summary>
		private byte[] packCancel(bool isJson = false)
		{
			if (!isJson)
			{
				byte[] message = new byte[11];
				string text = "A14\u001c1.65\u0003";
				byte lrc = Common.CreateLrc(Encoding.ASCII.GetBytes(text));
				text = "\u0002" + text;
				Encoding.ASCII.GetBytes(text).CopyTo(message, 0);
				message[10] = lrc;
				return message;
			}
			string json = "{\"version\":\"2.00\",\"request\":[{\"command\":\"Abort\"}]}";
			// json.Length serves as the byte count, which holds because this text is ASCII.
			json = "PJ" + "017" + json.Length.ToString("D6") + "000" + "001" + json;
			byte jsonLrc = Common.CreateLrc(Encoding.ASCII.GetBytes(json));
			byte[] bytes = Encoding.UTF8.GetBytes(json);
			byte[] jsonMessage = new byte[bytes.Length + 2];
			jsonMessage[0] = Common.Stx;
			Array.Copy(bytes, 0, jsonMessage, 1, bytes.Length);
			jsonMessage[jsonMessage.Length - 1] = jsonLrc;
			return jsonMessage;
		}

		/// <summary>
		/// Builds STX + header + payload + LRC, where the header is PJ, 017, the payload byte
		/// length as six digits, the index modulo 1000 as three digits, the has-next flag and 01.
		/// For example, a 52-byte package at index 1234 yields 000052, 234 and 0. The LRC excludes
		/// STX, and a null package returns null.
		/// </summary>
		internal static byte[] packHeadAndLrc(byte[] package, int index, bool hasPackageNext)
		{
			if (package == null)
			{
				return null;
			}
			string text = "";
			text += "PJ";
			text += "017";
			text += package.Length.ToString("D6");
			text += (index % 1000).ToString("D3");
			if (hasPackageNext)
			{
				text += "1";
			}
			else
			{
				text += "0";
			}
			text += "01";
			text += Encoding.UTF8.GetString(package);
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			byte lrc = Common.CreateLrc(bytes);
			byte[] result = new byte[bytes.Length + 2];
			result[0] = Common.Stx;
			Array.Copy(bytes, 0, result, 1, bytes.Length);
			result[result.Length - 1] = lrc;
			return result;
		}

		/// <summary>
		/// Same framing with 015 and no trailing 01, giving the 15-byte header that SendJson's echo
		/// check and ReceiveJson's non-general parser assume.
		/// </summary>
		internal byte[] packHeadAndLrcForUpdateResource(byte[] package, int index, bool hasPackageNext)
		{
			if (package == null)
			{
				return null;
			}
			string text = "";
			text += "PJ";
			text += "015";
			text += package.Length.ToString("D6");
			text += (index % 1000).ToString("D3");
			if (hasPackageNext)
			{
				text += "1";
			}
			else
			{
				text += "0";
			}
			text += Encoding.UTF8.GetString(package);
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			byte lrc = Common.CreateLrc(bytes);
			byte[] result = new byte[bytes.Length + 2];
			result[0] = Common.Stx;
			Array.Copy(bytes, 0, result, 1, bytes.Length);
			result[result.Length - 1] = lrc;
			return result;
		}
	}
}
