/*
 * Carries framed request and reply exchanges with a terminal over a TLS 1.2 connection on TCP.
 * Connect or ConnectJson opens the socket and runs the handshake. Send and SendJson then write a
 * message and poll for an acknowledgment, and Receive and ReceiveJson poll for a reply, check it
 * and answer it. Every read polls a BeginRead result against a wall-clock deadline instead of
 * blocking, and each loop keeps at most one read pending. The shared _sslStream and _tcpClient are
 * set by a connect call and must exist before any send or receive. Cancel only sets a flag, which
 * a running receive loop turns into a cancel packet on the same stream.
 */
using POSLinkCore.CommunicationSetting;
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;


namespace POSLinkCommon
{
  /// <summary>
  /// One instance holds one connection at a time; each connect call overwrites both connection
  /// fields.
  /// </summary>
  internal class PlSsl : PlCommunication
	{
		private TcpClient _tcpClient;
		private POSLinkCore.CommunicationSetting.SslSetting _commSetting;
    private SslStream _sslStream;
    /// <summary>
    /// Set by Cancel, and read and cleared only inside the polling loops of Receive and
    /// ReceiveJson, so a cancel takes effect only while one of them runs.
    /// </summary>
    private bool isCanceled = false;

		public PlSsl(POSLinkCore.CommunicationSetting.SslSetting commSetting)
		{
			this._commSetting = commSetting;
		}

    internal bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
      if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateNotAvailable)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Runs a TLS 1.2 client handshake with the configured IP as the target host, an empty client
    /// certificate collection and no revocation check. The async handshake is given at most 3000
    /// ms. A timeout is raised as an exception so that it takes the same cleanup path as a refused
    /// connection or a failed handshake: close whatever was created, log it, return Error.
    /// </summary>
    public override ConnectErrorCode Connect()
    {
      try
      {
        // This constructor connects at once, so an unreachable host or refused port throws here,
        // before _sslStream is assigned.
        _tcpClient = new TcpClient(_commSetting.Ip, _commSetting.Port);

        // Passing false means closing the SslStream also closes the network stream beneath it.
        _sslStream = new SslStream(_tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null, EncryptionPolicy.RequireEncryption);

        //Authenticate the server but don't require the client to authenticate.
        var targetHost = _commSetting.Ip;

        if (!_sslStream.AuthenticateAsClientAsync(targetHost,
        new X509CertificateCollection(),
        SslProtocols.Tls12,
        false).Wait(3000))
        {
          throw new TimeoutException("The TLS handshake did not finish within 3 seconds.");
        }
      }
      catch (Exception ex)
      {
        // The null checks matter because the exception can come before either object has been
        // created.
        if (_sslStream != null)
        {
          _sslStream.Close();
        }
        if (_tcpClient != null)
        {
          _tcpClient.Close();
        }
        // The console gets the full exception text, while the log gets only the message.
        Console.WriteLine("{0}", ex);
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
        return ConnectErrorCode.Error;
      }
      return ConnectErrorCode.Ok;
    }

    /// <summary>
    /// Works like Connect, except that the stream uses the default encryption policy, null is
    /// passed for client certificates and nothing is written to the console on failure.
    /// </summary>
    public override ConnectErrorCode ConnectJson()
    {
   
      try
      {
        _tcpClient = new TcpClient(_commSetting.Ip, _commSetting.Port);

        _sslStream = new SslStream(_tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);

        //Authenticate the server but don't require the client to authenticate.
        var targetHost = _commSetting.Ip;

        if (!_sslStream.AuthenticateAsClientAsync(targetHost,
          null,
          SslProtocols.Tls12,
          false).Wait(3000))
        {
          throw new TimeoutException("The TLS handshake did not finish within 3 seconds.");
        }
      }
      catch (Exception ex)
      {
        if (_sslStream != null)
        {
          _sslStream.Close();
        }
        if (_tcpClient != null)
        {
          _tcpClient.Close();
        }
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
        return ConnectErrorCode.Error;
      }
      return ConnectErrorCode.Ok;
    }

    /// <summary>
    /// Writes the message and waits for a one-byte reply, over up to three tries of 9000 ms each.
    /// An ACK byte ends with Ok. A zero byte or NAK writes the message again, or returns
    /// ReceiveAckError on the third try. Any other byte returns ReceiveAckError at once.
    /// </summary>
    public override SendErrorCode Send(byte[] msg)
    {
      // The tries are retryTime 0, 1 and 2; only retryTime 2 can return a timeout or a NAK error.
      const int RETRY = 3;
      // A read still pending when a try times out goes on into the next try, as the stream takes
      // one read at a time; it fills the buffer that it carries as its state.
      bool bReadState = false;
      IAsyncResult ar = null;
      for (int retryTime = 0; retryTime < RETRY; retryTime++)  // Fail to receive ACK, then retry
      {
        // Checked before each write, so a connection found closed between tries ends with
        // ConnectError.
        if (_tcpClient == null || _tcpClient.Connected == false) return SendErrorCode.ConnectError;

        // A fixed placeholder is logged in place of msg, so the outgoing content does not reach
        // the log here.
        Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Send);
        try
        {
          _sslStream.Write(msg);
        }
        catch (Exception ex)
        {
          Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
          return SendErrorCode.SendDataError;
        }

        // A fresh array for each try. A read left pending from an earlier try still fills that
        // try's array, and its byte reaches this try only through AsyncState.
        byte[] buffer = new byte[1];
        int read = -1;
        var beforeDT = System.DateTime.Now;
        do
        {
          // The deadline runs from this try's write and is checked before each poll. The loop
          // spins without sleeping while it waits.
          if((System.DateTime.Now - beforeDT).TotalMilliseconds > 9000)
          {
            if(retryTime == RETRY - 1) //Last try
            {
              return SendErrorCode.ReceiveAckTimeout;
            }
            else
            {
              if (read != 0)
              {
                  break;
              }
              else
              {
                  // A null buffer skips the byte checks after the loop, so the for loop goes on to
                  // write the message again.
                  buffer = null;
              }
              break;
            }
          }
          read = -1;
          try
          {
            if (!bReadState)
            {
              // Only one read is started at a time. Later passes just poll IsCompleted, so read
              // stays 0 until a byte arrives.
              ar = _sslStream.BeginRead(buffer, 0, 1, null, buffer);
              bReadState = true;
            }

            if (bReadState && null != ar && ar.IsCompleted)
            {
              read = _sslStream.EndRead(ar);
              buffer = (byte[])ar.AsyncState;
              bReadState = false;
            }
            else
            {
              read = 0;
            }
          }
          catch (Exception ex)
          {
            // An exception carrying error code 10060 counts as no data yet and polling goes on;
            // any other exception ends the send with ReceiveAckError.
            if (Common.ExceptionContainsErrorCode(ex, 10060))
            {
              // nothing to do for current polling method
              read = 0;
            }
            else
            {

              Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
              return SendErrorCode.ReceiveAckError;
            }
          }
          if (read < 0)
          {
            return SendErrorCode.ReceiveAckError;
          }
        } while (read == 0);

        Common.Log.ConvertMessage(buffer, Log.ConvertMessageTypeEnum.Receive);
        if (buffer != null)
        {
            // On the first two tries a zero byte or Common.Nak falls through, so the for loop
            // writes the message again.
            if (buffer[0] == Common.Ack)
            {
                // Is ACK?
                break;
            }
            else if (buffer[0] != 0x00 && buffer[0] != Common.Nak)
            {
                return SendErrorCode.ReceiveAckError;
            }
            else if (retryTime == RETRY - 1)
            {
                return SendErrorCode.ReceiveAckError;
            }
        }
      }
      return SendErrorCode.Ok;
    }

    /// <summary>
    /// Frames msg with a head, then writes it and waits for an acknowledgment over up to three 9000
    /// ms tries, as Send does. General JSON expects a single ACK byte. The other format expects a
    /// 16-byte reply that must equal an acknowledgment built from the first 15 bytes of the framed
    /// message.
    /// </summary>
    public override SendErrorCode SendJson(byte[] msg, int index, bool isGeneralJson)
    {
      if (isGeneralJson)
      {
        // hasPackageNext is false in both branches, so each message sent here is framed as the
        // last package.
        msg = packHead(msg, index, false);
      }
      else
      {
        msg = packUpdateResourceHead(msg, index, false);
      }
      const int RETRY = 3;
      // As in Send, a read still pending from a try that timed out goes on into the next try.
      bool bReadState = false;
      IAsyncResult ar = null;
      for (int retryTime = 0; retryTime < RETRY; retryTime++)  // Fail to receive ACK, then retry
      {
        if (_tcpClient == null || _tcpClient.Connected == false) return SendErrorCode.ConnectError;

        Common.Log.ConvertMessageJson(msg, Log.ConvertMessageTypeEnum.Send);
        try
        {
          _sslStream.Write(msg);
        }
        catch (Exception ex)
        {
          Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
          return SendErrorCode.SendDataError;
        }

        // The reply size is 1 byte for general JSON and 16 bytes otherwise. The read loop fills
        // the same array at a growing offset until exactly len bytes are in.
        int len = 16;
        if (isGeneralJson)
        {
          len = 1;
        }
        byte[] buffer = new byte[len];
        int read = 0;
        int offset = 0;
        var beforeDT = DateTime.Now;
        while (true)
        {
          TimeSpan t = DateTime.Now - beforeDT;
          // On an earlier try a timeout logs whatever partial reply arrived and breaks. The checks
          // below then see the untouched last byte, still 0 if the reply is incomplete, and that 0
          // sends the message again.
          if (t.TotalMilliseconds > 9000)
          {
            if (retryTime == RETRY - 1)//Last try
            {
              return SendErrorCode.ReceiveAckTimeout;
            }
            else
            {
                Common.Log.ConvertMessage(buffer, Log.ConvertMessageTypeEnum.Receive);
            }
            break;
          }
          read = -1;
          try
          {
            if (!bReadState)
            {
              // Only the bytes still missing are requested, so a reply split over several reads
              // ends exactly at len.
              ar = _sslStream.BeginRead(buffer, offset, len - offset, null, buffer);
              bReadState = true;
            }

            if (bReadState && null != ar && ar.IsCompleted)
            {
              read = _sslStream.EndRead(ar);
              buffer = (byte[])ar.AsyncState;
              bReadState = false;
            }
            else
            {
              read = 0;
            }
          }
          catch (Exception ex)
          {
            // Unlike Send, every read exception here ends with ReceiveAckError; no error code is
            // treated as a poll with no data.
            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
            return SendErrorCode.ReceiveAckError;
          }

          if (read < 0)
          {
            return SendErrorCode.ReceiveAckError;
          }
          // Zero means the pending read has not finished, and the loop polls again without delay.
          if (read == 0)
          {
            continue;
          }

          offset += read;
          if (len == offset)
          {
            break;
          }
        }
        Common.Log.ConvertMessage(buffer, Log.ConvertMessageTypeEnum.Receive);

        byte[] ackPackage;
        if (isGeneralJson)
        {
          ackPackage = new byte[1];
          ackPackage[0] = Common.Ack;
        }
        else
        {
          // The template is overwritten. Bytes 0 to 14 come from the framed message, which always
          // has a head of at least 15 bytes. Bytes 5 to 10 are replaced by six fixed bytes. The
          // last two bytes are set explicitly. The expected reply therefore echoes the head of the
          // sent message.
          ackPackage = new byte[16]{ 0x02, 0x50, 0x4A, 0x30,
          0x31, 0x35, 0x30, 0x30,
          0x30, 0x30, 0x30, 0x31,
          0x30, 0x30, 0x31, 0x06};

          Array.Copy(msg, 0, ackPackage, 0, 15);
          Array.Copy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x31 }, 0, ackPackage, 5, 6);
          ackPackage[ackPackage.Length - 2] = 0x30;
          ackPackage[ackPackage.Length - 1] = Common.Ack;
        }

        // If the last byte is not ACK, a zero (reply incomplete) or NAK retries unless this is the
        // third try; any other value fails at once.
        if (buffer[buffer.Length - 1] != Common.Ack)
        {
          if (buffer[buffer.Length - 1] == 0x00 || buffer[buffer.Length - 1] == Common.Nak)
          {
            // retry, unless this was the last try
            if (retryTime == RETRY - 1)
            {
              return SendErrorCode.ReceiveAckError;
            }
          }
          else
          {
            return SendErrorCode.ReceiveAckError;
          }
        }
        else
        {
          // If the last byte is ACK, the whole reply must also match ackPackage byte for byte,
          // compared as UTF-8 strings, or the send fails without retrying.
          var ackRestored = Encoding.UTF8.GetString(buffer);
          var ackOriginal = Encoding.UTF8.GetString(ackPackage);
          if (ackRestored != ackOriginal) {
            return SendErrorCode.ReceiveAckError;
          }
          break;
        }
      }
      return SendErrorCode.Ok;
    }

    /// <summary>
    /// Polls for up to timeout ms for one frame made of STX, data, ETX and an LRC byte, and checks
    /// the LRC. It returns the whole frame, STX through LRC, in buffer and answers with one ACK
    /// byte unless the frame is one of the "A35" frames. A pending Cancel is sent from inside this
    /// loop.
    /// </summary>
    public override ReceiveErrorCode Receive(out byte[] buffer, int timeout)
    {
      buffer = null;
      if (_tcpClient == null || _tcpClient.Connected == false)
        return ReceiveErrorCode.ConnectError;
      // Reads take up to 1000 bytes each. When ETX is the last byte of a read, len drops to 1, so
      // the next read fetches only the LRC.
      int len = 1000;
      byte[] reads = new byte[len];
      byte[] total = null;
      bool bSTX = false;
      bool bEtx = false;
      bool bLrc = false;
      bool bReadState = false;
      IAsyncResult ar = null;
      var beforeDT = DateTime.Now;
      while (true)
      {
        TimeSpan t = DateTime.Now - beforeDT;
        if (t.TotalMilliseconds > timeout)
        {
          return ReceiveErrorCode.ReceiveDataTimeout;
        }
        if(isCanceled)
        {
          // Cleared before the write, so one Cancel call sends one cancel packet. A failed write
          // is only logged and receiving goes on.
          isCanceled = false;
          var cancelPk = packCancel();
          Common.Log.ConvertMessage(cancelPk, Log.ConvertMessageTypeEnum.Send);        
          try
          {
            _sslStream.Write(cancelPk);
          }
          catch (Exception ex)
          {
            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
          }
        }
        int read = -1;
        try
        {
          if (!bReadState)
          {
            ar = _sslStream.BeginRead(reads, 0, len, null, reads);
            bReadState = true;
          }

          if (bReadState && null != ar && ar.IsCompleted)
          {
            read = _sslStream.EndRead(ar);
            bReadState = false;
          }
          else
          {
            read = 0;
          }
        }
        catch (Exception ex)
        {
          if (Common.ExceptionContainsErrorCode(ex, 10060))
          {
            // nothing to do for current polling method
            read = 0;
          }
          else
          {

            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
            return ReceiveErrorCode.ReceiveDataError;
          }
        }

        if (read < 0)
        {
          return ReceiveErrorCode.ReceiveDataError;
        }
        if (read == 0)
        {
          // A pass with no new bytes breaks only if a whole frame was already seen; otherwise
          // polling continues until the timeout.
          if (bSTX)
          {
            if (bEtx)
            {
              if (bLrc)
              {
                break;
              }
            }
          }
          continue;
        }   
        {
          // The first byte of the first nonempty read must be STX. Otherwise the bytes read are
          // logged and ReceiveDataError is returned without any ACK.
          if (bSTX == false)
          {
            if (reads[0] != Common.Stx)
            {
              byte[] b = new byte[read];
              Array.Copy(reads, 0, b, 0, read);
              Common.Log.ConvertMessage(b, Log.ConvertMessageTypeEnum.Receive);

              return ReceiveErrorCode.ReceiveDataError;
            }
            bSTX = true;
          }

          if (bSTX && !bEtx)
          {
            // Scans for ETX. For example, a 12-byte read with ETX at index 9 sets read to 11,
            // keeping ETX and the following LRC byte and dropping byte 11. With ETX at index 11,
            // the last byte, the LRC is still missing and len becomes 1.
            for (int i = 0; i < read; i++)
            {
              if (reads[i] == Common.Etx)
              {
                bEtx = true;
                if (i != read - 1)
                {
                  bLrc = true;
                  read = i + 2;
                  break;
                }
                else
                {
                  len = 1;
                }
              }
            }
          }
          else if (bSTX && bEtx && !bLrc)
          {
            // This nonempty read follows a read that ended in ETX, so its byte is taken as the
            // LRC.
            bLrc = true;
          }

          byte[] b2 = new byte[read];
          Array.Copy(reads, 0, b2, 0, read);
          total = Common.ConcatArray(total, b2);
          if (bSTX && bEtx && bLrc)
          {
            break;
          }
        }
      }

      Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Receive);
      // data runs from the byte after STX through ETX; the LRC is checked against this range.
      byte[] data = new byte[total.Length - 2];
      Array.Copy(total, 1, data, 0, total.Length - 2);
      byte checkLrc = total[total.Length - 1];
      if (Common.CreateLrc(data) != checkLrc)
      {
        return ReceiveErrorCode.LrcError;
      }

      buffer = new byte[total.Length];
      Array.Copy(total, 0, buffer, 0, total.Length);
      // Decodes one byte per character and compares the characters at indexes 3 to 5. Frames
      // matching "A35" return without an ACK; every other frame with a valid LRC gets one.
      if (Encoding.GetEncoding("iso-8859-1").GetString(total).Substring(3, 3) == "A35")
      {
        return ReceiveErrorCode.Ok;
      }

      byte[] Ack = new byte[1] { Common.Ack };
      Common.Log.ConvertMessage(Ack, Log.ConvertMessageTypeEnum.Send);
      try
      {
        _sslStream.Write(Ack);
      }
      catch (Exception ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
        return ReceiveErrorCode.SendAckError;
      }

      return ReceiveErrorCode.Ok;
    }

    /// <summary>
    /// Polls for one framed JSON reply: a head of version_len bytes whose bytes 5 to 10 give the
    /// body length as six decimal digits, followed by the body. Only the body is returned in
    /// buffer. An acknowledgment is sent unless the body contains a ReportStatus command.
    /// </summary>
    public override ReceiveErrorCode ReceiveJson(out byte[] buffer, int timeout, bool isGeneralJson)
    {

      buffer = null;
      if (_tcpClient == null || _tcpClient.Connected == false)
        return ReceiveErrorCode.ConnectError;
      int len = 1000;
      byte[] reads = new byte[len];
      byte[] total = null;
      // The head is 15 bytes for the update-resource framing and 17 for general JSON, matching the
      // heads that packUpdateResourceHead and packHead build.
      int version_len = 15;
      if (isGeneralJson)
      {
        version_len = 17;
      }
      int length = 0;
      bool bHead = false;
      bool bData = false;
      bool bReadState = false;
      IAsyncResult ar = null;
      var beforeDT = DateTime.Now;
      while (true)
      {
        TimeSpan t = DateTime.Now - beforeDT;
        if (t.TotalMilliseconds > timeout)
        {
          return ReceiveErrorCode.ReceiveDataTimeout;
        }
        if (isCanceled)
        {
          isCanceled = false;
          var cancelPk = packCancel(true);
          Common.Log.ConvertMessage(cancelPk, Log.ConvertMessageTypeEnum.Send);

          try
          {
            _sslStream.Write(cancelPk);
          }
          catch (Exception ex) {
            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
          }
        }
        int read = -1;
        if (!bReadState)
        {
          ar = _sslStream.BeginRead(reads, 0, len, null, reads);
          bReadState = true;
        }

        if (bReadState && null != ar && ar.IsCompleted)
        {
          read = _sslStream.EndRead(ar);
          bReadState = false;
        }
        else
        {
          read = 0;
        }

        if (read < 0)
        {
          return ReceiveErrorCode.ReceiveDataError;
        }
        if (read == 0)
        {
          if (bHead)
          {
            if (bData)
            {
              break;
            }
          }
          continue;
        }
        {
          if (!bHead)
          {
            // A short head is kept in total and joined with the next read.
            byte[] head = new byte[read];
            Array.Copy(reads, 0, head, 0, read);
            head = Common.ConcatArray(total, head);
            if (head.Length >= version_len) //get header
            {
              byte[] header = new byte[6];
              Array.Copy(head, 5, header, 0, 6);//Change for general PIN pad. 5 is PJ017 length
              // int.Parse throws on bytes that are not digits, which returns ReceiveDataError.
              string headerStr = Encoding.UTF8.GetString(header);
              try
              {
                // The bytes kept from earlier reads are already in total.
                length = int.Parse(headerStr) + version_len - (head.Length - read);
              }
              catch (Exception ex)
              {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
                return ReceiveErrorCode.ReceiveDataError;
              }

              bHead = true;
            }
            else
            {
              total = head;
              continue;
            }
          }

          if (bHead && !bData)
          {
            length = length - read;
            // A read carrying more bytes than the head announced, such as the start of a following
            // message, makes length negative and returns ReceiveDataError.
            if (length < 0)
            {
              return ReceiveErrorCode.ReceiveDataError;
            }
            if (length == 0)
            {
              bData = true;
            }
          }

          byte[] b2 = new byte[read];
          Array.Copy(reads, 0, b2, 0, read);
          total = Common.ConcatArray(total, b2);
          if (bHead && bData)
          {
            break;
          }
        }
      }

      //Remove version
      Common.Log.ConvertMessageJson(total, Log.ConvertMessageTypeEnum.Receive);
      // Drops the head, so buffer holds only the JSON body; the head in total is still used below
      // to build the reply.
      buffer = new byte[total.Length - version_len];
      Array.Copy(total, version_len, buffer, 0, buffer.Length);
      // ReportStatus replies are returned without sending an acknowledgment.
      if (Encoding.UTF8.GetString(buffer).Contains("\"command\":\"ReportStatus\"")) // Return for Report Status
      {
        return ReceiveErrorCode.Ok;
      }

      byte[] ackPackage;
      if (isGeneralJson)
      {
        ackPackage = new byte[1];
        ackPackage[0] = Common.Ack;
      }
      else
      {
        ackPackage = new byte[16]{ 0x02, 0x50, 0x4A, 0x30,
          0x31, 0x35, 0x30, 0x30,
          0x30, 0x30, 0x30, 0x31,
          0x30, 0x30, 0x31, 0x06};

        // Built the same way as in SendJson, but echoing the head of the received frame.
        Array.Copy(total, 0, ackPackage, 0, 15);
        Array.Copy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x31 }, 0, ackPackage, 5, 6);
        ackPackage[ackPackage.Length - 2] = 0x30;
        ackPackage[ackPackage.Length - 1] = Common.Ack;
      }

      Common.Log.ConvertMessage(ackPackage, Log.ConvertMessageTypeEnum.Send);
      try
      {
        _sslStream.Write(ackPackage);
      }
      catch (Exception ex)
      {
        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, ex.Message);
        return ReceiveErrorCode.SendAckError;
      }

      return ReceiveErrorCode.Ok;
    }

    /// <summary>
    /// Waits up to 1000 ms for one byte and logs it if it arrives. Nothing is returned, and the
    /// byte's value is not checked.
    /// </summary>
    public override void ReceiveEot()
    {
      byte[] eot = new byte[1];

      bool bReadState = false;
      IAsyncResult ar = null;
      var beforeDT = DateTime.Now;
      while (true)
      {
        TimeSpan t = DateTime.Now - beforeDT;
        if (t.TotalMilliseconds > 1000) break;//Time to wait

        if (!bReadState)
        {
          ar = _sslStream.BeginRead(eot, 0, 1, null, eot);
          bReadState = true;
        }

        int read;
        if (ar != null && ar.IsCompleted)
        {
          read = _sslStream.EndRead(ar);
        }
        else
        {
          read = 0;
        }

        if (read < 0) break;

        if (read > 0)
        {
          Common.Log.ConvertMessage(eot, Log.ConvertMessageTypeEnum.Receive);
          break;
        }
      }
      
    }

    /// <summary>
    /// Like ReceiveEot, but collects 1 byte for general JSON or 16 otherwise at a growing offset.
    /// The buffer is logged after the loop whether or not it filled within 1000 ms.
    /// </summary>
    public override void ReceiveJsonEot(bool isGeneralJson)
    {
      int len = 16;
      if (isGeneralJson)
      {
        len = 1;
      }

      byte[] eot = new byte[len];
      int read, offset=0;

      bool bReadState = false;
      IAsyncResult ar = null;
      var beforeDT = DateTime.Now;
      while (true)
      {
        TimeSpan t = DateTime.Now - beforeDT;
        if (t.TotalMilliseconds > 1000) break;

        if (!bReadState)
        {
          ar = _sslStream.BeginRead(eot, offset, len - offset, null, eot);
          bReadState = true;
        }

        if (ar != null && ar.IsCompleted)
        {
          read = _sslStream.EndRead(ar);
          bReadState = false;
        }
        else
        {
          read = 0;
        }

        if (read < 0) break;

        if (read > 0)
        {
          offset += read;
          if (len == offset)
          {
            break;
          }
        }
        
      }

      Common.Log.ConvertMessage(eot, Log.ConvertMessageTypeEnum.Receive);
    }

    /// <summary>
    /// Closes the stream first, then the socket. The fields keep their references, so a connect
    /// call is needed before the instance is used again.
    /// </summary>
    public override void Close()
    {
      if (_sslStream != null)
        _sslStream.Close();

      if (_tcpClient != null)
        _tcpClient.Close();
    }

    /// <summary>
    /// Does the same work as Close.
    /// </summary>
    public override void CloseJson()
    {
        if (_sslStream != null)
            _sslStream.Close();

        if (_tcpClient != null)
            _tcpClient.Close();
    }

    public override void Cancel()
    {
      // The cancel packet goes out on the next poll of a running Receive or ReceiveJson; with
      // neither running, the flag stays set until the first poll of the next one.
      this.isCanceled = true;
    }


    //The cancel json not responding immediately. So DO NOT think the json receiving stream is over when cancel.
    private byte[] packCancel(bool isJson = false) 
    {
      // The LRC is computed over the text after STX, ETX included, and then STX is prepended. STX
      // plus 9 characters fill bytes 0 to 9, and the LRC goes into byte 10.
      if (!isJson)
      {
        byte[] cancel = new byte[11];
        string cancelPackage;
        cancelPackage = "A14\u001C1.65\u0003";
        byte resLrc = Common.CreateLrc(Encoding.ASCII.GetBytes(cancelPackage));
        cancelPackage = "\x02" + cancelPackage;
        Encoding.ASCII.GetBytes(cancelPackage).CopyTo(cancel, 0);
        cancel[10] = resLrc;
        return cancel;
      }
      else
      {
        // The body is 50 characters, so the head is "PJ017000050000001": 17 characters, the size
        // ReceiveJson expects for general JSON.
        var jsonString = "{\"version\":\"2.00\",\"request\":[{\"command\":\"Abort\"}]}";
        string head = "PJ017" + jsonString.Length.ToString("D6") + "000001";
        var cancel = string.Concat(head, jsonString);
        return Encoding.UTF8.GetBytes(cancel);
      }
    }
    /// <summary>
    /// Builds a 17-character head: "PJ017", the package length as six digits, index modulo 1000 as
    /// three digits, a next-package flag and "01". For example, a 120-byte package with index 1234
    /// and no next package gives "PJ017000120234001". A length above 999999 would give more digits
    /// and a longer head.
    /// </summary>
    internal static byte[] packHead(byte[] package, int index, bool hasPackageNext)
    {
      if (package == null) return null;

      string head = "";
      head += "PJ";
      head += "017";
      head += package.Length.ToString("D6");
      head += (index % 1000).ToString("D3");
      if (hasPackageNext)
        head += "1";//there is package next
      else
        head += "0";//this is last package
      head += "01";

      byte[] headBytes = Encoding.UTF8.GetBytes(head);
      byte[] data = new byte[package.Length + headBytes.Length];
      Array.Copy(headBytes, 0, data, 0, headBytes.Length);
      Array.Copy(package, 0, data, headBytes.Length, package.Length);
      return data;
    }

    /// <summary>
    /// Uses the same layout without the trailing "01", giving a 15-character head that starts
    /// "PJ015". SendJson's acknowledgment check relies on this 15-byte size.
    /// </summary>
    internal byte[] packUpdateResourceHead(byte[] package, int index, bool hasPackageNext)
    {
      if (package == null) return null;

      string head = "";
      head += "PJ";
      head += "015";
      head += package.Length.ToString("D6");
      head += (index % 1000).ToString("D3");
      if (hasPackageNext)
        head += "1";//there is package next
      else
        head += "0";//this is last package

      byte[] headBytes = Encoding.UTF8.GetBytes(head);
      byte[] data = new byte[package.Length + headBytes.Length];
      Array.Copy(headBytes, 0, data, 0, headBytes.Length);
      Array.Copy(package, 0, data, headBytes.Length, package.Length);
      return data;
    }

  }
}
