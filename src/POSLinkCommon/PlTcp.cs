/*
 * Carries requests and replies to the device over one TCP connection in two framings: a frame that
 * starts with Common.Stx, ends with Common.Etx and is closed by an LRC byte, and a JSON body
 * behind a fixed ASCII head whose bytes 5 to 10 give the body length, built by packHead or
 * packUpdateResourceHead. Send and SendJson resend the message up to three times until an ACK
 * comes back, and Receive and ReceiveJson gather one full reply and answer it with an ACK. The
 * client and stream fields are shared by every step, and each send or receive returns a connect
 * error until Connect or ConnectJson has set up a connected client. The flag set by Cancel is
 * acted on only inside the two receive loops.
 */
namespace POSLinkCommon
{
  using System;
  using System.Net.Sockets;
  using POSLinkCore.CommunicationSetting;

  /// <summary>
  /// PlTcp.
  /// </summary>
  internal class PlTcp : PlCommunication
  {
    /// <summary>
    /// TCP client.
    /// </summary>
    private TcpClient _tcpClient;

    /// <summary>
    /// Network stream to server.
    /// </summary>
    private NetworkStream _streamToServer;

    /// <summary>
    /// Socket setting.
    /// </summary>
    private TcpSetting _commSetting;

    /// <summary>
    /// Is or not communication canceled.
    /// </summary>
    private bool isCanceled;

    /// <summary>
    /// Initializes a new instance of the <see cref="PlTcp"/> class.
    /// PlTcp.
    /// </summary>
    /// <param name="commSetting">TCP setting.</param>
    public PlTcp(TcpSetting commSetting)
    {
      // Only keeps the setting; no socket is opened until Connect or ConnectJson reads Ip and Port
      // from it.
      this._commSetting = commSetting;
    }

    /// <summary>
    /// Connect to IP/PORT.
    /// </summary>
    /// <returns>Connect error code.</returns>
    public override ConnectErrorCode Connect()
    {
      ConnectErrorCode result = ConnectErrorCode.Ok;
      // A new TcpClient replaces the field on every call, so each connect starts from a fresh
      // socket.
      this._tcpClient = new TcpClient();
      System.Net.IPAddress address;

      try
      {
        // IPAddress.Parse takes only a literal IPv4 or IPv6 address, not a host name; text it
        // cannot read is logged and reported as Error before any connect is tried.
        address = System.Net.IPAddress.Parse(this._commSetting.Ip);
      }
      catch (FormatException ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
        return ConnectErrorCode.Error;
      }

      try
      {
        // Any failure of the blocking connect, whether refused, unreachable or timed out, is
        // logged and reported as the same Error.
        this._tcpClient.Connect(address, this._commSetting.Port);
      }
      catch (Exception ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
        return ConnectErrorCode.Error;
      }

      return result;
    }

    /// <summary>
    /// Connect to IP/PORT in Json mode.
    /// </summary>
    /// <returns>Connect error code.</returns>
    public override ConnectErrorCode ConnectJson()
    {
      // Runs the same steps as Connect, with a new client, a literal-address parse and a blocking
      // connect, and gives the same Error results.
      ConnectErrorCode result = ConnectErrorCode.Ok;
      this._tcpClient = new TcpClient();
      System.Net.IPAddress address;

      try
      {
        address = System.Net.IPAddress.Parse(this._commSetting.Ip);
      }
      catch (FormatException ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
        return ConnectErrorCode.Error;
      }

      try
      {
        this._tcpClient.Connect(address, this._commSetting.Port);
      }
      catch (Exception ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
        return ConnectErrorCode.Error;
      }

      return result;
    }

    /// <summary>
    /// Send byte data to EDC.
    /// </summary>
    /// <param name="msg">Byte data which will be send.</param>
    /// <returns>Send error code.</returns>
    public override SendErrorCode Send(byte[] msg)
    {
      // Up to three attempts; each writes the whole message and waits up to 9000 ms for a one-byte
      // reply. The loop can only end normally through the ACK break, because the third pass (i ==
      // 2) returns on a timeout, a NAK, a zero byte or any other byte, so Ok means an ACK was
      // read.
      for (int i = 0; i < 3; i++)
      {
        // Checked on every attempt, so a link that drops between resends gives ConnectError
        // instead of a write exception.
        if (this._tcpClient == null || !this._tcpClient.Connected)
        {
          return SendErrorCode.ConnectError;
        }

        // Only a placeholder is logged, never the bytes of msg.
        Common.Log.ConvertMessage(System.Text.Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Send);

        #region translate to NetworkStream
        this._streamToServer = this._tcpClient.GetStream();
        // The 1000 ms ReadTimeout would bound a blocking Read, but the reads below run only when
        // DataAvailable is true, so the wait for the reply is governed by the 9000 ms clock.
        this._streamToServer.ReadTimeout = 1000;
        #endregion
        // A fresh one-byte buffer on each attempt; it stays zero if nothing is read into it.
        byte[] recvByte = new byte[1];

        try
        {
          this._streamToServer.Write(msg, 0, msg.Length);
        }
        catch (Exception ex)
        {
          Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
          return SendErrorCode.SendDataError;
        }

        #region receive ACK
        DateTime startTime;
        startTime = DateTime.Now;
        int realLen = -1;
        do
        {
          TimeSpan deltaTime;
          deltaTime = DateTime.Now - startTime;
          // On the last attempt a timeout ends the send. On earlier attempts recvByte is set to
          // null so the ACK check below is skipped and the loop writes the same msg again; realLen
          // is 0 here after the first pass, since the do-while repeats only on 0.
          if (deltaTime.TotalMilliseconds > 9000)
          {
            if (i == 2)
            {
              return SendErrorCode.ReceiveAckTimeout;
            }
            else if (realLen == 0)
            {
              recvByte = null;
            }

            break;
          }

          realLen = -1;

          try
          {
            // Poll(0, SelectRead) returns true at once when data is waiting or the peer has
            // closed; a peeked Receive of 0 bytes marks the closed case, so a dropped link ends
            // the wait as ReceiveAckError instead of running out the 9000 ms.
            if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
            {
              byte[] buff = new byte[1];
              if (this._tcpClient.Client.Receive(buff, SocketFlags.Peek) == 0)
              {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Disconnected.", Log.ConvertMessageTypeEnum.Empty, false);
                return SendErrorCode.ReceiveAckError;
              }
            }

            // DataAvailable guards the Read so it does not block; with no data realLen is 0 and
            // the do-while polls again.
            if (this._streamToServer.DataAvailable)
            {
              realLen = this._streamToServer.Read(recvByte, 0, 1);
            }
            else
            {
              realLen = 0;
            }
          }
          catch (Exception)
          {
            return SendErrorCode.ReceiveAckError;
          }

          if (realLen < 0)
          {
            return SendErrorCode.ReceiveAckError;
          }
        }
        while (realLen == 0);
        #endregion

        Common.Log.ConvertMessage(recvByte, Log.ConvertMessageTypeEnum.Receive);

        // ACK ends the retries; NAK or a zero byte leads to another send, or to an error on the
        // last pass; any other byte is an error.
        if (recvByte != null)
        {
          if (recvByte[0] == Common.Ack)
          {
            break;
          }
          else if (recvByte[0] != Common.Nak && recvByte[0] != 0x00)
          {
            return SendErrorCode.ReceiveAckError;
          }
          else if (i == 2)
          {
            return SendErrorCode.ReceiveAckError;
          }
        }
      }

      return SendErrorCode.Ok;
    }

    /// <summary>
    /// Send byte data to EDC.
    /// </summary>
    /// <param name="msg">Byte data which will be send.</param>
    /// <param name="index">index.</param>
    /// <param name="isGeneralJson">Is it General Json or Admin Json mode switch.</param>
    /// <returns>Send error code.</returns>
    public override SendErrorCode SendJson(byte[] msg, int index, bool isGeneralJson)
    {
      // The head is added once, before the retry loop, so every resend repeats the same head and
      // index, with the flag for no following package.
      if (isGeneralJson)
      {
        msg = packHead(msg, index, false);
      }
      else
      {
        msg = packUpdateResourceHead(msg, index, false);
      }


      #region send data
      // Follows the same three-attempt pattern as Send, but the reply awaited is 1 byte for
      // general JSON and 16 bytes for admin JSON, which is the 15-byte admin head plus one byte.
      for (int i = 0; i < 3; i++)
      {
        if (this._tcpClient == null || !this._tcpClient.Connected)
        {
          return SendErrorCode.ConnectError;
        }

        // Unlike Send, the full framed message goes to the JSON logger.
        Common.Log.ConvertMessageJson(msg, Log.ConvertMessageTypeEnum.Send);

        #region translate to NetworkStream
        this._streamToServer = this._tcpClient.GetStream();
        #endregion

        try
        {
          this._streamToServer.Write(msg, 0, msg.Length);
        }
        catch (Exception ex)
        {
          Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
          return SendErrorCode.SendDataError;
        }
        #endregion
        #region receive ACK

        int recvLen = 16;
        if (isGeneralJson)
        {
          recvLen = 1;
        }
        byte[] recvACK = new byte[recvLen];
        int readLen = 0;
        DateTime startTime = DateTime.Now;
        TimeSpan deltaTime;
        int realLen;
        // Reads collect into recvACK at offset readLen until recvLen bytes are in, so a reply
        // split across segments is joined; for example, 10 bytes and then 6 bytes fill the 16-byte
        // admin reply.
        while (true)
        {
          deltaTime = DateTime.Now - startTime;
          // On timeout whatever arrived is logged. Before the last attempt the loop breaks into
          // the check below with a partly filled buffer, whose unfilled last byte is 0 and so
          // counts as a reason to resend.
          if (deltaTime.TotalMilliseconds > 9000)
          {
            Common.Log.ConvertMessage(recvACK, Log.ConvertMessageTypeEnum.Receive);
            if (i == 2)
            {
              return SendErrorCode.ReceiveAckTimeout;
            }

            break;
          }

          realLen = -1;

          try
          {
            // Uses the same closed-peer test as Send, so a disconnect gives ReceiveAckError at
            // once.
            if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
            {
              byte[] buff = new byte[1];
              if (this._tcpClient.Client.Receive(buff, SocketFlags.Peek) == 0)
              {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Disconnected.", Log.ConvertMessageTypeEnum.Empty, false);
                return SendErrorCode.ReceiveAckError;
              }
            }

            if (this._streamToServer.DataAvailable)
            {
              realLen = this._streamToServer.Read(recvACK, readLen, recvLen - readLen);
            }
            else
            {
              realLen = 0;
            }
          }
          catch (Exception ex)
          {
            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
            return SendErrorCode.ReceiveAckError;
          }

          if (realLen < 0)
          {
            return SendErrorCode.ReceiveAckError;
          }

          if (realLen != 0)
          {
            readLen += realLen;
            if (recvLen == readLen)
            {
              break;
            }
          }
        }
        #endregion
        Common.Log.ConvertMessage(recvACK, Log.ConvertMessageTypeEnum.Receive);

        #region check ACK
        byte[] normalACK;
        if (isGeneralJson)
        {
          normalACK = new byte[1];
          normalACK[0] = Common.Ack;
        }
        else
        {
          // The expected admin reply is the sent 15-byte head with bytes 5 to 10, the length
          // field, replaced by fixed bytes, byte 14 (the flag byte) set to a fixed value and the
          // ACK byte appended, so bytes 0 to 4 and the index in bytes 11 to 13 must echo what was
          // sent.
          normalACK = new byte[16];
          Array.Copy(msg, 0, normalACK, 0, 15);
          Array.Copy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x31 }, 0, normalACK, 5, 6);
          normalACK[normalACK.Length - 2] = 0x30;
          normalACK[normalACK.Length - 1] = Common.Ack;
        }

        // Only the last byte decides ACK or not; NAK or zero means try again until the last pass,
        // and any other value is an error.
        if (recvACK[recvACK.Length - 1] != Common.Ack)
        {
          Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "not receive ACK", Log.ConvertMessageTypeEnum.Empty, false);
          if (recvACK[recvACK.Length - 1] != Common.Nak && recvACK[recvACK.Length - 1] != 0x00)
          {
            return SendErrorCode.ReceiveAckError;
          }

          if (i == 2)
          {
            return SendErrorCode.ReceiveAckError;
          }
        }
        else
        {
          // For admin JSON an ACK in the last byte is not enough: the whole reply must match
          // normalACK, compared as UTF-8 text, or the send fails without another attempt. For
          // general JSON both arrays are the single ACK byte.
          if (System.Text.Encoding.UTF8.GetString(recvACK) != System.Text.Encoding.UTF8.GetString(normalACK))
          {
            return SendErrorCode.ReceiveAckError;
          }

          break;
        }
        #endregion
      }

      return SendErrorCode.Ok;
    }

    /// <summary>
    /// Receive byte data from EDC.
    /// </summary>
    /// <param name="buffer">An empty byte array.</param>
    /// <param name="timeout">In milliseconds.</param>
    /// <returns>Receive error code.</returns>
    public override ReceiveErrorCode Receive(out byte[] buffer, int timeout)
    {
      // buffer stays null on every error return except SendAckError, which comes after buffer has
      // been filled.
      buffer = null;

      if (this._tcpClient == null || !this._tcpClient.Connected)
      {
        return ReceiveErrorCode.ConnectError;
      }

      // A stream left by an earlier call is reused; a new one is fetched only when the field is
      // empty, for example after Close.
      if (this._streamToServer == null)
      {
        this._streamToServer = this._tcpClient.GetStream();
      }

      #region receive data
      // Reads take up to 1000 bytes at a time. The flags track the frame: startFlag once the first
      // read began with STX, etxFlag once ETX was seen, and checkLrc once the byte after ETX is
      // in.
      int recvLen = 1000;
      byte[] tempBuffer = new byte[recvLen];
      byte[] buff = null;
      bool startFlag = false;
      bool etxFlag = false;
      bool checkLrc = false;

      DateTime startTime = DateTime.Now;
      TimeSpan deltaTime;
      while (true)
      {
        deltaTime = DateTime.Now - startTime;
        // The timeout covers the whole frame, counted from entry, not the gap between reads.
        if (deltaTime.TotalMilliseconds > timeout)
        {
          return ReceiveErrorCode.ReceiveDataTimeout;
        }

        // A pending Cancel is served here. The flag is cleared first so the cancel frame goes out
        // once, and a failed write is only logged while the wait for the reply goes on.
        if (this.isCanceled)
        {
          this.isCanceled = false;

          byte[] cancelMsg = this.packCancel();
          Common.Log.ConvertMessage(cancelMsg, Log.ConvertMessageTypeEnum.Send);
          try
          {
            this._streamToServer.Write(cancelMsg, 0, cancelMsg.Length);
          }
          catch (Exception ex)
          {
            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
          }
        }

        int realLen = -1;
        // A fresh buffer sized to recvLen on each pass, so after ETX ends a read, the next read
        // asks for exactly one byte.
        tempBuffer = new byte[recvLen];
        try
        {
          if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
          {
            byte[] buff1 = new byte[1];
            if (this._tcpClient.Client.Receive(buff1, SocketFlags.Peek) == 0)
            {
              Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Disconnected.", Log.ConvertMessageTypeEnum.Empty, false);
              return ReceiveErrorCode.ReceiveDataError;
            }
          }

          if (this._streamToServer.DataAvailable)
          {
            realLen = this._streamToServer.Read(tempBuffer, 0, recvLen);
          }
          else
          {
            realLen = 0;
          }
        }
        catch (Exception)
        {
          return ReceiveErrorCode.ReceiveDataError;
        }

        if (realLen < 0)
        {
          return ReceiveErrorCode.ReceiveDataError;
        }

        // A pass with no data just loops again; it is never reached with all three flags set,
        // because the loop breaks as soon as they are.
        if (realLen == 0)
        {
          if (startFlag == false)
          {
            continue;
          }

          if (etxFlag == false)
          {
            continue;
          }

          if (checkLrc == false)
          {
            continue;
          }
        }

        if (realLen > 0)
        {
          if (startFlag == false)
          {
            // Only the first read of a frame is checked for STX at index 0; if it starts with any
            // other byte, the bytes are logged and the receive ends with ReceiveDataError.
            if (tempBuffer[0] != Common.Stx)
            {
              byte[] msgError = new byte[realLen];
              Array.Copy(tempBuffer, 0, msgError, 0, realLen);
              Common.Log.ConvertMessage(msgError, Log.ConvertMessageTypeEnum.Receive);
              return ReceiveErrorCode.ReceiveDataError;
            }

            startFlag = true;
          }

          if (startFlag == true && etxFlag == false)
          {
            // The scan covers only the realLen bytes of this read. When ETX is followed by at
            // least one byte, realLen is cut to keep ETX plus the LRC byte.
            for (int i = 0; i < realLen; i++)
            {
              if (tempBuffer[i] == Common.Etx)
              {
                etxFlag = true;
                if (i != realLen - 1)
                {
                  checkLrc = true;
                  realLen = i + 2;
                  break;
                }
                else
                {
                  // When ETX is the last byte of this read, the next read asks for one byte only,
                  // the LRC.
                  recvLen = 1;
                }
              }
            }
          }
          else if (startFlag == true && etxFlag == true && checkLrc == false)
          {
            // The first read after an ETX that ended its read carries the LRC, which completes the
            // frame.
            checkLrc = true;
          }

          // Each read's kept bytes are appended. Example: a 20-byte read with STX at 0 and ETX at
          // index 18 keeps all 20 bytes, with the LRC at 19, and the loop then ends.
          byte[] bufferTemp = new byte[realLen];
          Array.Copy(tempBuffer, 0, bufferTemp, 0, realLen);
          buff = Common.ConcatArray(buff, bufferTemp);

          if (startFlag == true && etxFlag == true && checkLrc == true)
          {
            break;
          }
        }
      }

      Common.Log.ConvertMessage(System.Text.Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Receive);

      // The LRC is checked over everything between the leading STX and the trailing LRC, ETX
      // included. For a 12-byte frame, bytes 1 to 10 go to Common.CreateLrc and the result is
      // compared with byte 11.
      byte[] tempBuffer_no_lrc = new byte[buff.Length - 2];
      Array.Copy(buff, 1, tempBuffer_no_lrc, 0, buff.Length - 2);
      byte lrc = buff[buff.Length - 1];
      if (Common.CreateLrc(tempBuffer_no_lrc) != lrc)
      {
        return ReceiveErrorCode.LrcError;
      }

      // The caller gets the whole frame, with STX, ETX and LRC still in it.
      buffer = new byte[buff.Length];
      Array.Copy(buff, 0, buffer, 0, buff.Length);
      // ISO-8859-1 maps each byte to one character, so this tests bytes 3 to 5 of the frame; when
      // they read A35 the method returns Ok without sending an ACK.
      if (System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buff).Substring(3, 3) == "A35")
      {
        return ReceiveErrorCode.Ok;
      }
      #endregion ACK

      // Otherwise a single ACK byte confirms the frame; if that write fails, the frame is already
      // in buffer but SendAckError is returned.
      byte[] sendBuffer = { Common.Ack };
      Common.Log.ConvertMessage(sendBuffer, Log.ConvertMessageTypeEnum.Send);
      this._streamToServer = this._tcpClient.GetStream();
      try
      {
        this._streamToServer.Write(sendBuffer, 0, sendBuffer.Length);
      }
      catch (Exception ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
        return ReceiveErrorCode.SendAckError;
      }

      return ReceiveErrorCode.Ok;
    }

    /// <summary>
    /// Receive byte data from EDC in Json mode.
    /// </summary>
    /// <param name="buffer">An empty byte array.</param>
    /// <param name="timeout">In milliseconds.</param>
    /// <param name="isGeneralJson">Is it General Json or Admin Json mode switch.</param>
    /// <returns>Receive error code.</returns>
    public override ReceiveErrorCode ReceiveJson(out byte[] buffer, int timeout, bool isGeneralJson)
    {
      // buffer will hold only the body, without the head, and stays null on every error return
      // except SendAckError.
      buffer = null;

      if (this._tcpClient == null || !this._tcpClient.Connected)
      {
        return ReceiveErrorCode.ConnectError;
      }

      if (this._streamToServer == null)
      {
        this._streamToServer = this._tcpClient.GetStream();
      }

      #region receive data
      int recvLen = 1000;
      byte[] tempBuffer = new byte[recvLen];
      byte[] buff = null;

      bool startFlag = false;
      bool checkLrc = false;

      // headLength is the size of the sender's head: 17 bytes for general JSON, as built by
      // packHead, and 15 for admin JSON, as built by packUpdateResourceHead.
      int headLength = 15;
      if (isGeneralJson)
      {
        headLength = 17;
      }
      DateTime startTime = DateTime.Now;
      TimeSpan deltaTime;

      // data_length first holds the full frame size, head plus body, and then counts down by each
      // read until it reaches 0.
      int data_length = 0;
      while (true)
      {
        deltaTime = DateTime.Now - startTime;
        if (deltaTime.TotalMilliseconds > timeout)
        {
          return ReceiveErrorCode.ReceiveDataTimeout;
        }

        // Cancel is served as in Receive, but with the JSON abort frame from packCancel(true).
        if (this.isCanceled)
        {
          this.isCanceled = false;

          byte[] cancelMsg = this.packCancel(true);
          Common.Log.ConvertMessage(cancelMsg, Log.ConvertMessageTypeEnum.Send);
          try
          {
            this._streamToServer.Write(cancelMsg, 0, cancelMsg.Length);
          }
          catch (Exception ex)
          {
            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
          }
        }

        int realLen = -1;
        try
        {
          if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
          {
            byte[] buff1 = new byte[1];
            if (this._tcpClient.Client.Receive(buff1, SocketFlags.Peek) == 0)
            {
              Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Disconnected.", Log.ConvertMessageTypeEnum.Empty, false);
              return ReceiveErrorCode.ReceiveDataError;
            }
          }

          if (this._streamToServer.DataAvailable)
          {
            tempBuffer = new byte[recvLen];
            realLen = this._streamToServer.Read(tempBuffer, 0, recvLen);
          }
          else
          {
            realLen = 0;
          }
        }
        catch (Exception ex)
        {
          Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
          return ReceiveErrorCode.ReceiveDataError;
        }

        if (realLen < 0)
        {
          return ReceiveErrorCode.ReceiveDataError;
        }

        if (realLen == 0)
        {
          if (startFlag == false)
          {
            continue;
          }

          if (checkLrc == false)
          {
            continue;
          }
        }

        if (realLen > 0)
        {
          if (startFlag == false)
          {
            // Bytes 5 to 10 are parsed as the length only once the whole head has arrived; a short
            // read is kept and joined with the next one.
            if (buff != null)
            {
              // A head that came short on the previous read is joined with this read before the
              // length is parsed.
              byte[] headTemp = new byte[realLen];
              Array.Copy(tempBuffer, 0, headTemp, 0, realLen);
              tempBuffer = Common.ConcatArray(buff, headTemp);
              realLen = tempBuffer.Length;
              buff = null;
            }

            if (realLen >= headLength)
            {
              byte[] intLength = new byte[6];
              Array.Copy(tempBuffer, 5, intLength, 0, 6);
              string sLength = System.Text.Encoding.UTF8.GetString(intLength);
              try
              {
                // Bytes 5 to 10 are read as a decimal body length; text that is not a number ends
                // the receive with ReceiveDataError. Example for general JSON: a length field of
                // 000120 gives data_length 137, and a first read of 100 bytes leaves 37 to come.
                data_length = int.Parse(sLength) + headLength;
              }
              catch (Exception ex)
              {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
                return ReceiveErrorCode.ReceiveDataError;
              }

              startFlag = true;
            }
            else
            {
              buff = new byte[realLen];
              Array.Copy(tempBuffer, 0, buff, 0, realLen);
              continue;
            }
          }

          if (startFlag == true && checkLrc == false)
          {
            data_length = data_length - realLen;
            // The read size stays 1000 and is not trimmed to the frame, so if one read brings more
            // than is left, for example 40 bytes with 37 to come, the count goes negative and the
            // whole receive fails.
            if (data_length < 0)
            {
              return ReceiveErrorCode.ReceiveDataError;
            }

            if (data_length == 0)
            {
              checkLrc = true;
            }
          }

          byte[] bufferTemp = new byte[realLen];
          Array.Copy(tempBuffer, 0, bufferTemp, 0, realLen);
          buff = Common.ConcatArray(buff, bufferTemp);

          if (startFlag == true && checkLrc == true)
          {
            break;
          }
        }
      }

      // The head is cut off the returned body. A body holding the exact text
      // "command":"ReportStatus", with no space after the colon, returns Ok without any ACK.
      Common.Log.ConvertMessageJson(buff, Log.ConvertMessageTypeEnum.Receive);
      buffer = new byte[buff.Length - headLength];
      Array.Copy(buff, headLength, buffer, 0, buffer.Length);
      if (System.Text.Encoding.UTF8.GetString(buffer).Contains("\"command\":\"ReportStatus\""))
      {
        return ReceiveErrorCode.Ok;
      }

      #endregion ACK

      byte[] sendBuffer;
      if (isGeneralJson)
      {
        sendBuffer = new byte[1];
        sendBuffer[0] = Common.Ack;
      }
      else
      {
        // The admin ACK is built from the received head in the same way SendJson builds the reply
        // it expects: bytes 5 to 10 and byte 14 are replaced and the ACK byte is appended, so the
        // index in bytes 11 to 13 is echoed.
        sendBuffer = new byte[16];
        Array.Copy(buff, 0, sendBuffer, 0, 15);
        Array.Copy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x31 }, 0, sendBuffer, 5, 6);
        sendBuffer[sendBuffer.Length - 2] = 0x30;
        sendBuffer[sendBuffer.Length - 1] = Common.Ack;
      }

      Common.Log.ConvertMessage(sendBuffer, Log.ConvertMessageTypeEnum.Send);
      this._streamToServer = this._tcpClient.GetStream();
      try
      {
        // If this write fails, the body is already in buffer but SendAckError is returned.
        this._streamToServer.Write(sendBuffer, 0, sendBuffer.Length);
      }
      catch (Exception ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message, Log.ConvertMessageTypeEnum.Empty, false);
        return ReceiveErrorCode.SendAckError;
      }

      return ReceiveErrorCode.Ok;
    }

    /// <summary>
    /// Receive EOT from EDC.
    /// </summary>
    public override void ReceiveEot()
    {
      // Waits at most 1000 ms for one byte and logs it if one comes. Nothing is returned, and a
      // timeout, a closed peer or any exception just ends the wait.
      DateTime startTime = DateTime.Now;

      byte[] buff = new byte[1];
      while (true)
      {
        TimeSpan deltaTime;
        deltaTime = DateTime.Now - startTime;
        if (deltaTime.TotalMilliseconds > 1000)
        {
          break;
        }

        int realLen;
        try
        {
          if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
          {
            byte[] buff1 = new byte[1];
            if (this._tcpClient.Client.Receive(buff1, SocketFlags.Peek) == 0)
            {
              break;
            }
          }

          // Reads from the stream stored by an earlier send or receive; no new stream is fetched
          // here.
          if (this._streamToServer.DataAvailable)
          {
            realLen = this._streamToServer.Read(buff, 0, 1);
          }
          else
          {
            realLen = 0;
          }
        }
        catch (Exception)
        {
          break;
        }

        if (realLen < 0)
        {
          break;
        }
        else if (realLen == 0)
        {
          continue;
        }
        else
        {
          Common.Log.ConvertMessage(buff, Log.ConvertMessageTypeEnum.Receive);
          break;
        }
      }
    }

    /// <summary>
    /// Receive EOT from EDC in Json mode.
    /// </summary>
    /// <param name="isGeneralJson">Is it General Json or Admin Json mode switch.</param>
    public override void ReceiveJsonEot(bool isGeneralJson)
    {
      // Collects up to 16 bytes for admin JSON or 1 byte for general JSON within 1000 ms. The
      // buffer is logged even when only partly filled, and its content is neither checked nor
      // returned.
      int recvLen = 16;
      if (isGeneralJson)
      {
        recvLen = 1;
      }

      byte[] recvEOT = new byte[recvLen];
      int readLen = 0;
      DateTime startTime = DateTime.Now;
      TimeSpan deltaTime;
      int realLen;
      while (true)
      {
        deltaTime = DateTime.Now - startTime;
        if (deltaTime.TotalMilliseconds > 1000)
        {
          break;
        }

        realLen = -1;
        try
        {
          if (this._tcpClient.Client.Poll(0, SelectMode.SelectRead))
          {
            byte[] buff = new byte[1];
            if (this._tcpClient.Client.Receive(buff, SocketFlags.Peek) == 0)
            {
              break;
            }
          }

          if (this._streamToServer.DataAvailable)
          {
            realLen = this._streamToServer.Read(recvEOT, readLen, recvLen - readLen);
          }
          else
          {
            realLen = 0;
          }
        }
        catch (Exception)
        {
          break;
        }

        if (realLen < 0)
        {
          break;
        }

        if (realLen != 0)
        {
          readLen += realLen;
          if (recvLen == readLen)
          {
            break;
          }
        }
      }

      Common.Log.ConvertMessage(recvEOT, Log.ConvertMessageTypeEnum.Receive);
    }

    /// <summary>
    /// Close tcp client.
    /// </summary>
    public override void Close()
    {
      // The stream is released before the client it came from, and the stream field is cleared so
      // that Receive and ReceiveJson, which test it for null, would fetch a fresh one.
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

    /// <summary>
    /// Close tcp client on JSON mode.
    /// </summary>
    public override void CloseJson()
    {
      // Runs the same steps as Close.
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

    /// <summary>
    /// Abort ta.
    /// </summary>
    public override void Cancel()
    {
      // Only records the request. It takes effect at the next pass of a Receive or ReceiveJson
      // loop, which sends the cancel frame and clears the flag; if no receive is running, the flag
      // stays set and the next receive sends the cancel on its first pass.
      this.isCanceled = true;
    }

    /// <summary>
    /// Create CAN data.
    /// </summary>
    /// <param name="isJson">Is json mode flag.</param>
    /// <returns>byte[].</returns>
    private byte[] packCancel(bool isJson = false)
    {
      if (!isJson)
      {
        // The plain cancel frame is 11 bytes: a leading byte, the nine characters of argvs and the
        // LRC at index 10. The LRC is worked out over argvs before the leading byte is added,
        // matching the span Receive checks.
        byte[] result = new byte[11];
        string argvs = "A14\u001C1.65\u0003";
        byte sLRC = Common.CreateLrc(System.Text.Encoding.ASCII.GetBytes(argvs));
        argvs = "\u0002" + argvs;
        System.Text.Encoding.ASCII.GetBytes(argvs).CopyTo(result, 0);
        result[10] = sLRC;
        return result;
      }
      else
      {
        // The JSON abort is a fixed body behind a 17-character head made of PJ017, the body length
        // as six digits and six fixed characters that sit where packHead puts the index, the flag
        // and the trailing pair.
        string argvs = "{\"version\":\"2.00\",\"request\":[{\"command\":\"Abort\"}]}";
        argvs = "PJ017" + argvs.Length.ToString("D6") + "000001" + argvs;
        return System.Text.Encoding.UTF8.GetBytes(argvs);
      }
    }

    internal static byte[] packHead(byte[] package, int index, bool hasPackageNext)
    {
      // A null package yields null instead of a bare head.
      if (package == null)
      {
        return null;
      }

      // Builds the 17-byte general JSON head in front of the package. Example: a 42-byte package,
      // index 1234 and no next package give PJ017, 000042, 234, 0 and 01, and a 59-byte result.
      string packHead = null;
      packHead += "PJ";
      packHead += "017";
      // The length is a byte count, which is how ReceiveJson reads it back. D6 is only a minimum
      // width, so a package of 1,000,000 bytes or more gives a longer field and shifts the rest of
      // the head.
      packHead += package.Length.ToString("D6");

      // Only the last three digits of index are kept, so 1000 is written as 000.
      packHead += (index % 1000).ToString("D3");

      if (hasPackageNext)
      {
        packHead += "1";
      }
      else
      {
        packHead += "0";
      }

      packHead += "01";
      byte[] packageHeadBytes = System.Text.Encoding.UTF8.GetBytes(packHead);
      byte[] newbyte = new byte[package.Length + packageHeadBytes.Length];
      Array.Copy(packageHeadBytes, 0, newbyte, 0, packageHeadBytes.Length);
      Array.Copy(package, 0, newbyte, packageHeadBytes.Length, package.Length);
      return newbyte;
    }

    internal byte[] packUpdateResourceHead(byte[] package, int index, bool hasPackageNext)
    {
      if (package == null)
      {
        return null;
      }

      // Uses the same layout as packHead without the trailing 01, giving a 15-byte head that
      // matches headLength 15 and the 16-byte ACK built in SendJson and ReceiveJson.
      string packHead = null;
      packHead += "PJ";
      packHead += "015";
      packHead += package.Length.ToString("D6");

      packHead += (index % 1000).ToString("D3");
      if (hasPackageNext)
      {
        packHead += "1";
      }
      else
      {
        packHead += "0";
      }

      byte[] packageHeadBytes = System.Text.Encoding.UTF8.GetBytes(packHead);
      byte[] newbyte = new byte[package.Length + packageHeadBytes.Length];
      Array.Copy(packageHeadBytes, 0, newbyte, 0, packageHeadBytes.Length);
      Array.Copy(package, 0, newbyte, packageHeadBytes.Length, package.Length);
      return newbyte;
    }
  }
}
