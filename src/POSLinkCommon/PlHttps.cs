/*
 * Carries terminal messages over TLS in two modes that share one HttpsSetting. The raw mode opens
 * a TcpClient wrapped in an SslStream. It writes each message as an https URL string whose query
 * is the Base64 payload, and reads back an HTTP-style reply framed by STX, ETX and an LRC byte.
 * The JSON mode posts bytes to the /POSLinkJSON path through an HttpClient that is built once,
 * then waits on the stored response task. Connect must succeed before Send and Receive, and
 * SendJson must run before ReceiveJson; Cancel only raises a flag that a running Receive picks up.
 */
using System;
using POSLinkCommon;
using System.Text;
using System.Net.Sockets;
using System.Net.Security;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using POSLinkCore.CommunicationSetting;

namespace POSLinkCommon
{
    internal class PlHttps : PlCommunication
    {
        TcpClient _tcpClient; //for non-json
        HttpsSetting _commSetting; //for non-json
        SslStream _sslStream; //for non-json

        HttpClient _httpClient; //for json
        /// <summary>
        /// Task of the POST started by SendJson; ReceiveJson polls it and CloseJson disposes it, so
        /// it lives across those two calls.
        /// </summary>
        System.Threading.Tasks.Task<HttpResponseMessage> _httpResponseMessage; //for json

        /// <summary>
        /// Set by Cancel and cleared by Receive right before it writes the cancel frame.
        /// </summary>
        bool isCanceled;

        public PlHttps(HttpsSetting commSetting)
        {
            _commSetting = commSetting;
        }

        internal bool ValidateServerCertificate(
          object sender,
          X509Certificate certificate,
          X509Chain chain,
          SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateNotAvailable)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the socket and runs a TLS 1.2 handshake with the configured Ip as the target host
        /// name; a handshake still running after 3000 ms becomes a TimeoutException. Any failure
        /// closes whatever was opened, logs the message and returns Error, so no exception reaches
        /// the caller.
        /// </summary>
        public override ConnectErrorCode Connect()
        {
            try
            {
                var ip = _commSetting.Ip;

                _tcpClient = new TcpClient(_commSetting.Ip, _commSetting.Port);
                _sslStream = new SslStream(_tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate), null);
                if (!_sslStream.AuthenticateAsClientAsync(ip, null, SslProtocols.Tls12, false).Wait(3000))
                {
                    throw new TimeoutException("The TLS handshake did not finish within 3 seconds.");
                }
            }
            catch (Exception e)
            {
                if (_sslStream != null)
                {
                    _sslStream.Close();
                }

                if (_tcpClient != null)
                {
                    _tcpClient.Close();
                }

                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, e.Message);

                return ConnectErrorCode.Error;
            }

            return ConnectErrorCode.Ok;
        }

        public override ConnectErrorCode ConnectJson()
        {
            //Not neccessary for https
            return ConnectErrorCode.Ok;
        }

        /// <summary>
        /// Returns ConnectError without writing anything unless Connect left a connected socket.
        /// </summary>
        public override SendErrorCode Send(byte[] msg)
        {
            if (_tcpClient == null || !_tcpClient.Connected)
            {
                return SendErrorCode.ConnectError;
            }

            // Only a placeholder text is logged, so the payload itself never reaches the log.
            Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Send); //重要資訊此處不log

            try
            {
                var ip = _commSetting.Ip;
                var port = _commSetting.Port.ToString();
                // The payload travels as text after the question mark, for example msg bytes
                // {1,2,3} become AQID, and the whole string is written as UTF-8 over the TLS
                // stream.
                string message = "https://" + ip + ":" + port + "?" + Convert.ToBase64String(msg);
                byte[] outb = Encoding.UTF8.GetBytes(message);

                _sslStream.Write(outb);
            }
            catch (Exception e)
            {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, e.Message);

                return SendErrorCode.SendDataError;
            }

            return SendErrorCode.Ok;
        }

        /// <summary>
        /// Starts the POST without waiting for it and stores the task, so the reply is collected
        /// later by ReceiveJson; index and isGeneralJson are not used here.
        /// </summary>
        public override SendErrorCode SendJson(byte[] msg, int index, bool isGeneralJson)
        {
            try
            {
                Common.Log.ConvertMessageJson(msg, Log.ConvertMessageTypeEnum.Send);

                HttpContent httpContent = new ByteArrayContent(msg);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                // The handler and client are built only on the first send after construction or
                // CloseJson, and reused after that; the process-wide ServicePointManager protocol
                // is set to TLS 1.2 at that moment.
                if (_httpClient == null)
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    HttpClientHandler httpClientHandler = new HttpClientHandler();
                    httpClientHandler.ServerCertificateCustomValidationCallback = (requestMessage, certificate, chain, sslPolicyErrors) =>
                    {
                        return ValidateServerCertificate(requestMessage, certificate, chain, sslPolicyErrors);
                    };

                    _httpClient = new HttpClient(httpClientHandler);
                }
                _httpResponseMessage = _httpClient.PostAsync("https://" + _commSetting.Ip + ":" + _commSetting.Port.ToString() + "/POSLinkJSON", httpContent);
            }
            catch (Exception e)
            {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, e.Message);

                return SendErrorCode.SendDataError;
            }

            return SendErrorCode.Ok;
        }

        /// <summary>
        /// Reads one framed reply within timeout milliseconds: the HTTP status must show 200, then
        /// bytes are gathered from STX through ETX plus the following LRC byte. The LRC is checked
        /// before the whole frame, STX and LRC included, is copied to buffer.
        /// </summary>
        public override ReceiveErrorCode Receive(out byte[] buffer, int timeout)
        {
            buffer = null;
            if (_tcpClient == null || !_tcpClient.Connected)
            {
                return ReceiveErrorCode.ConnectError;
            }

            // Each read asks for up to 1000 bytes; when an ETX ends a chunk this drops to 1 so the
            // next read fetches only the LRC.
            int recvBuffLen = 1000;
            byte[] recvBuff = new byte[recvBuffLen];
            byte[] recv = null;

            bool stxOk = false;
            bool etxOk = false;
            bool lrcOk = false;

            bool finishReceiveHttpHeader = false;

            _sslStream.ReadTimeout = 1000;

            // isNeedToRead marks an outstanding BeginRead, so the loop polls IsCompleted instead
            // of blocking and still checks the timeout and the cancel flag on every pass.
            bool isNeedToRead = false;
            IAsyncResult asyncRet = null;

            DateTime startTime = DateTime.Now;

            while (true)
            {
                TimeSpan ts = DateTime.Now - startTime;
                if (ts.TotalMilliseconds > timeout)
                {
                    return ReceiveErrorCode.ReceiveDataTimeout;
                }

                // A pending Cancel is answered with the cancel frame in the same URL and Base64
                // form that Send uses; a write failure is only logged and reading goes on.
                if (isCanceled)
                {
                    isCanceled = false;
                    byte[] cancelMsg = packCancel();
                    Common.Log.ConvertMessage(cancelMsg, Log.ConvertMessageTypeEnum.Send);
                    try
                    {
                        string message = "https://" + _commSetting.Ip + ":" + _commSetting.Port.ToString() + "?" + Convert.ToBase64String(cancelMsg);
                        byte[] outb = Encoding.UTF8.GetBytes(message);

                        _sslStream.Write(outb);
                    }
                    catch (Exception e)
                    {
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, e.Message);
                    }
                }

                int numberOfBytesReceived = -1;
                try
                {
                    if (isNeedToRead == false)
                    {
                        recvBuff = new byte[recvBuffLen];
                        asyncRet = _sslStream.BeginRead(recvBuff, 0, recvBuffLen, null, recvBuff);
                        isNeedToRead = true;
                    }

                    if (isNeedToRead == true && asyncRet != null && asyncRet.IsCompleted == true)
                    {
                        numberOfBytesReceived = _sslStream.EndRead(asyncRet);
                        isNeedToRead = false;
                    }
                    else
                    {
                        numberOfBytesReceived = 0;
                    }

                }
                catch (Exception e)
                {
                    // Exceptions carrying error code 10060 count as zero bytes read and the loop
                    // polls again; any other read error ends the receive.
                    if (!Common.ExceptionContainsErrorCode(e, 10060)) //非常重要的condition,正常應判斷 <= 0
                    {
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, e.Message);
                        return ReceiveErrorCode.ReceiveDataError;
                    }
                    else
                    {
                        numberOfBytesReceived = 0;
                    }
                }

                if (numberOfBytesReceived < 0)
                {
                    return ReceiveErrorCode.ReceiveDataError;
                }
                else if (numberOfBytesReceived == 0)
                {
                    // While any stage is unfinished and nothing new arrived, the loop simply polls
                    // again.
                    if (!finishReceiveHttpHeader)
                    {
                        continue;
                    }
                    else if (!stxOk)
                    {
                        continue;
                    }
                    else if (!etxOk)
                    {
                        continue;
                    }
                    else if (!lrcOk)
                    {
                        continue;
                    }
                }

                if (numberOfBytesReceived > 0)
                {
                    // The first chunk must hold the status: the bytes in byteHTTP200 must sit
                    // right after the space that ByteIndexOf finds, as in "HTTP/1.1 200 OK" with
                    // the space at 8 and 200 at 9. Either one missing is a data error, and any
                    // other gap is ExceptionalHttpStatusCode.
                    if (!finishReceiveHttpHeader)
                    {
                        byte[] byteForSP = { 0x20 };
                        byte[] byteHTTP200 = { 0x32, 0x30, 0x30 };

                        int indexOfSP = Common.ByteIndexOf(recvBuff, byteForSP);
                        int indexOfHTTP200 = Common.ByteIndexOf(recvBuff, byteHTTP200);

                        if ((indexOfSP == -1) || (indexOfHTTP200 == -1))
                        {
                            return ReceiveErrorCode.ReceiveDataError;
                        }

                        if (indexOfHTTP200 - indexOfSP != 1)
                        {
                            return ReceiveErrorCode.ExceptionalHttpStatusCode;
                        }

                        finishReceiveHttpHeader = true;
                    }

                    // Bytes before STX, the HTTP header among them, are dropped by moving STX to
                    // index 0 and reducing the count; STX at index 40 in a 100-byte chunk leaves
                    // 60 bytes.
                    if (finishReceiveHttpHeader && !stxOk)
                    {
                        for (int i = 0; i < recvBuff.Length; i++)
                        {
                            if (recvBuff[i] == Common.Stx)
                            {
                                if (i != recvBuff.Length - 1)
                                {
                                    byte[] backup = new byte[numberOfBytesReceived - i];
                                    Array.Copy(recvBuff, i, backup, 0, numberOfBytesReceived - i);
                                    recvBuff = new byte[backup.Length];
                                    Array.Copy(backup, 0, recvBuff, 0, backup.Length);
                                    numberOfBytesReceived -= i;
                                    stxOk = true;
                                }
                                else
                                {
                                    //ignore : find <stx> but it's last char
                                }
                                break;
                            }
                        }
                    }

                    // If ETX is not the last byte received, the next byte is taken as the LRC and
                    // the count is cut to i + 2, dropping anything after it; ETX at index 20 keeps
                    // 22 bytes.
                    if (finishReceiveHttpHeader && stxOk && !etxOk)
                    {
                        for (int i = 0; i < recvBuff.Length; i++)
                        {
                            if (recvBuff[i] == Common.Etx)
                            {
                                etxOk = true;

                                if (i != numberOfBytesReceived - 1)
                                {
                                    lrcOk = true;
                                    numberOfBytesReceived = i + 2;
                                    break;
                                }
                                else
                                {
                                    recvBuffLen = 1;//For read lrc
                                    break;
                                }
                            }
                        }
                    }
                    else if (finishReceiveHttpHeader && stxOk && etxOk && !lrcOk)
                    {
                        lrcOk = true;
                    }

                    byte[] buffTemp = new byte[numberOfBytesReceived];
                    Array.Copy(recvBuff, 0, buffTemp, 0, numberOfBytesReceived);
                    recv = Common.ConcatArray(recv, buffTemp);

                    if (finishReceiveHttpHeader && stxOk && etxOk && lrcOk)
                    {
                        break;
                    }
                }
            }

            Common.Log.ConvertMessage(Encoding.UTF8.GetBytes("<Masked Data>"), Log.ConvertMessageTypeEnum.Receive);

            // recv holds STX, body, ETX and LRC; the LRC is computed over everything between STX
            // and the LRC, ETX included, the same span packCancel uses.
            byte[] msg = new byte[recv.Length - 2];
            Array.Copy(recv, 1, msg, 0, recv.Length - 2);
            byte LRC = recv[recv.Length - 1];

            if (Common.CreateLrc(msg) != LRC)
            {
                return ReceiveErrorCode.LrcError;
            }

            buffer = new byte[recv.Length];
            Array.Copy(recv, 0, buffer, 0, recv.Length);

            return ReceiveErrorCode.Ok;
        }

        /// <summary>
        /// Polls the task stored by SendJson until it completes or timeout milliseconds pass, then
        /// returns the body bytes only when the reason phrase is exactly "OK".
        /// </summary>
        public override ReceiveErrorCode ReceiveJson(out byte[] buffer, int timeout, bool isGeneralJson)
        {
            buffer = null;
            if (_httpResponseMessage == null)
            {
                return ReceiveErrorCode.ReceiveDataError;
            }

            DateTime dtStart = DateTime.Now;
            do
            {
                TimeSpan ts = DateTime.Now - dtStart;
                if (ts.TotalMilliseconds > timeout)
                {
                    return ReceiveErrorCode.ReceiveDataTimeout;
                }
            }
            while (!_httpResponseMessage.IsCompleted);

            // Faulted and canceled tasks are checked first, so Result is read only from a task
            // that ran to completion.
            if (_httpResponseMessage.IsFaulted || _httpResponseMessage.IsCanceled || _httpResponseMessage.Result.ReasonPhrase != "OK")
            {
                return ReceiveErrorCode.ReceiveDataError;
            }

            buffer = _httpResponseMessage.Result.Content.ReadAsByteArrayAsync().Result;

            Common.Log.ConvertMessageJson(buffer, Log.ConvertMessageTypeEnum.Receive);

            return ReceiveErrorCode.Ok;
        }

        /// <summary>
        /// Neither mode has an end-of-transmission step here.
        /// </summary>
        public override void ReceiveEot() { }

        public override void ReceiveJsonEot(bool isGeneralJson) { }

        /// <summary>
        /// Closes the raw-mode stream and socket; each is checked for null because Connect may have
        /// failed before creating it.
        /// </summary>
        public override void Close()
        {
            if (_sslStream != null)
            {
                _sslStream.Close();
            }

            if (_tcpClient != null)
            {
                _tcpClient.Close();
            }
        }

        /// <summary>
        /// Disposes the response task only once it has completed, then always clears both
        /// references so the next SendJson builds a fresh HttpClient.
        /// </summary>
        public override void CloseJson()
        {
            if (_httpResponseMessage != null && _httpResponseMessage.IsCompleted)
            {
                _httpResponseMessage.Dispose();
            }
            _httpResponseMessage = null;

            if (_httpClient != null)
            {
                _httpClient.Dispose();
            }
            _httpClient = null;
        }

        /// <summary>
        /// Only sets the flag; the cancel frame goes out on Receive's next loop pass, so nothing is
        /// sent while no Receive is running.
        /// </summary>
        public override void Cancel()
        {
            isCanceled = true;
        }

        private byte[] packCancel()
        {
            byte[] send = new byte[2 + 8 + 1];
            string msgAfter = "A14\u001C1.65\u0003";
            byte LRC = Common.CreateLrc(Encoding.ASCII.GetBytes(msgAfter));
            string msg = "\u0002" + msgAfter;
            Encoding.ASCII.GetBytes(msg).CopyTo(send, 0);
            send[send.Length - 1] = LRC;

            return send;
        }
    }
}
