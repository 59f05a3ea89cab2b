/*
 * Sends request messages through a transport chosen from a communication setting (TCP, SSL, HTTP,
 * HTTPS, a custom transport or AIDL) and gathers the replies into a list, reporting the outcome
 * through one shared InternalExecutionResult. The constructor picks the transport once. DoProcess,
 * DoJsonProcess and DoMultiCmdProcess then run connect, send, receive, end-of-transmission and
 * close on it, log each stage and return at the first failing step with a matching error code.
 * While receiving, interim status reports are kept out of the replies and stored in fields, which
 * GetReportStatus hands back once per report. IsCommSettingLegal checks a setting's address
 * without building an instance, and SetCancelFlag and AbortTransAidl forward cancel and abort
 * calls to the active transport.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using POSLinkCore;
using CommunicationSetting = POSLinkCore.CommunicationSetting;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;

namespace POSLinkCommon
{
    /// <summary>
    /// Holds one transport per instance and reuses it for every Do call. Because the result object,
    /// the report status and the transport connection all live in fields, overlapping calls on one
    /// instance share them.
    /// </summary>
    class Communication
    {
        // Communication Setting
        private CommunicationSetting.CommunicationSetting _commSetting;

        // Execute Result
        private InternalExecutionResult _executionResult;

        // Timeout
        private int _timeout;

        // PL communication
        private PlCommunication _plCommunication;

        //AIDL
        private AidlCommunication _aidlCommunication;

        // Report Status
        private int _reportStatus;
        /// <summary>
        /// Set when a status report is captured during a receive and cleared by the first
        /// GetReportStatus call that reads it, so each report is handed out once. Both
        /// GetReportStatus overloads read and clear this same flag.
        /// </summary>
        private bool _isReportStatusReturn;
        /// <summary>
        /// Filled only by DoJsonProcess from a ReportStatus reply; DoProcess stores its numeric
        /// status in _reportStatus instead.
        /// </summary>
        private ReportStatusRsp _reportStatusJson;

        // Communication Type
        private enum CommTypeEnum
        {
            TCP = 0,
            SSL = 1,
            HTTP = 2,
            HTTPS = 3,
            CustomerComm = 4,
            AIDL = 5
        }

        /// <summary>
        /// Chooses the connection lifetime in DoJsonProcess. Long opens one connection before the
        /// first message and finishes it after the last. Short connects before, and reads the
        /// end-of-transmission and closes after, every single message.
        /// </summary>
        internal enum ConnectType
        {
            Short = 0,
            Long
        }

        // Variable Initialization
        private void initVar()
        {
            // Resets the per-instance fields to their empty state, with -1 in _reportStatus and
            // _timeout meaning no report and no timeout. The transport fields are not touched
            // here; the constructor sets them.
            _commSetting = null;
            _reportStatus = -1;
            _reportStatusJson = new ReportStatusRsp();
            _isReportStatusReturn = false;
            // One result object is created per instance and changed by every Do call through
            // SetErrorCode, so a result returned by an earlier call shows the code of the latest
            // call.
            _executionResult = new InternalExecutionResult();

            // A timeout left at -1, as for AIDL settings, which never set it, makes the Do methods
            // wait with int.MaxValue instead.
            _timeout = -1;
        }

        // Stop communication
        internal void SetCancelFlag(bool cancelFlag)
        {
            // Only the network transport can be cancelled here; for an AIDL setting
            // _plCommunication is null and the call does nothing.
            if (_plCommunication != null)
            {
                _plCommunication.Cancel();
            }
        }

        // Stop communication in aidl for PUP
        internal void AbortTransAidl()
        {
            // Forwards the abort to the AIDL transport; for network and custom settings
            // _aidlCommunication is null and nothing happens.
            if (_aidlCommunication != null)
            {
                _aidlCommunication.AbortTransAidl();
            }
        }

        // Constructor
        internal Communication(CommunicationSetting.CommunicationSetting commSetting)
        {
            // initVar runs first so every field starts from its default before the setting decides
            // which transport is built.
            initVar();

            _commSetting = commSetting;
            Common.Log.SetCommSetting(commSetting);

            // Network settings are matched by exact runtime type, so a class derived from
            // TcpSetting, SslSetting, HttpSetting or HttpsSetting matches none of these branches;
            // custom and AIDL settings are matched by their direct base type. A setting matching
            // nothing leaves both transports null, and a null setting throws no later than this
            // GetType call.
            if (_commSetting.GetType() == typeof(CommunicationSetting.TcpSetting))
            {
                // The as cast cannot yield null here because the runtime type was just matched
                // exactly.
                CommunicationSetting.TcpSetting tcpSetting_ = _commSetting as CommunicationSetting.TcpSetting;

                _plCommunication = new PlTcp(tcpSetting_);

                // This timeout is later passed to every receive call; a value of 0 or below makes
                // the Do methods wait up to int.MaxValue instead.
                _timeout = tcpSetting_.Timeout;
            }
            else if (_commSetting.GetType() == typeof(CommunicationSetting.SslSetting))
            {
                CommunicationSetting.SslSetting sslSetting_ = _commSetting as CommunicationSetting.SslSetting;

                _plCommunication = new PlSsl(sslSetting_);

                _timeout = sslSetting_.Timeout;
            }
            else if (_commSetting.GetType() == typeof(CommunicationSetting.HttpSetting))
            {
                CommunicationSetting.HttpSetting httpSetting_ = _commSetting as CommunicationSetting.HttpSetting;

                _plCommunication = new PlHttp(httpSetting_);

                _timeout = httpSetting_.Timeout;
            }
            else if (_commSetting.GetType() == typeof(CommunicationSetting.HttpsSetting))
            {
                CommunicationSetting.HttpsSetting httpsSetting_ = _commSetting as CommunicationSetting.HttpsSetting;

                _plCommunication = new PlHttps(httpsSetting_);

                _timeout = httpsSetting_.Timeout;
            }
            else if (_commSetting.GetType().BaseType == typeof(CommunicationSetting.CustomerCommunicationSetting))
            {
                // The custom transport receives the whole setting; the cast on the next line only
                // reads its Timeout.
                _plCommunication = new PlExtraCommunication(_commSetting);

                _timeout = (_commSetting as CommunicationSetting.CustomerCommunicationSetting).Timeout;
            }
            else if (_commSetting.GetType().BaseType == typeof(CommunicationSetting.AidlSetting))
            {
                // AIDL gets no _plCommunication and no timeout; DoProcess sends AIDL settings
                // through DoTrans instead of connect, send and receive.
                _aidlCommunication = new AidlCommunication(_commSetting);
            }
        }

        // get Report Status
        internal int GetReportStatus()
        {
            // Returns the numeric status captured by DoProcess once: the first call after a report
            // returns it and clears the flag, and later calls return -1 until another report
            // arrives. Example: a report carrying 42 gives 42, then -1.
            if (_isReportStatusReturn)
            {
                _isReportStatusReturn = false;
                return _reportStatus;
            }
            else
            {
                return -1;
            }
        }
        internal void GetReportStatus(out int statusCode, out string statusMessage)
        {
            // Reads the JSON report stored by DoJsonProcess but shares the flag with the int
            // overload, so whichever overload is called first consumes the report for both.
            if (_isReportStatusReturn)
            {
                _isReportStatusReturn = false;
                // The flag is already cleared at this point, so a StatusCode that int.TryParse
                // rejects, such as "OK" or an empty string, yields -1 and an empty message even
                // though a report had arrived.
                if (!int.TryParse(_reportStatusJson.StatusCode, out statusCode))
                {
                    statusCode = -1;
                    statusMessage = "";
                    return;
                }
                else
                {
                    statusMessage = _reportStatusJson.StatusMessage;
                }
            }
            else
            {
                statusCode = -1;
                statusMessage = "";
            }
        }
        // CommSetting is legal
        internal static bool IsCommSettingLegal(CommunicationSetting.CommunicationSetting setting)
        {
            string ip = "";
            int port = -1;
            // A null setting is illegal. For settings without an address, ip and port keep their
            // initial empty and -1 values.
            if (setting == null)
            {
                return false;
            }

            // The network checks match the exact type, as the constructor does, or the direct base
            // type; the custom and AIDL checks match the direct base type. A setting that matches
            // none of them leaves ip empty and is accepted as legal.
            if (setting.GetType().BaseType == typeof(CommunicationSetting.AidlSetting))
            {
                // An AIDL setting is legal exactly when its PackageName is non-empty; nothing else
                // about it is checked.
                if (string.IsNullOrEmpty((setting as CommunicationSetting.AidlSetting).PackageName))
                {
                    return false;
                }

                return true;
            }
            else if (setting.GetType().BaseType == typeof(CommunicationSetting.CustomerCommunicationSetting))
            {
                // Custom settings are accepted with no check at all.
                return true;
            }
            else if (setting.GetType() == typeof(CommunicationSetting.TcpSetting) || setting.GetType().BaseType == typeof(CommunicationSetting.TcpSetting))
            {
                CommunicationSetting.TcpSetting tcpSetting_ = setting as CommunicationSetting.TcpSetting;
                ip = tcpSetting_.Ip;
                port = tcpSetting_.Port;
            }
            else if (setting.GetType() == typeof(CommunicationSetting.SslSetting) || setting.GetType().BaseType == typeof(CommunicationSetting.SslSetting))
            {
                CommunicationSetting.SslSetting sslSetting_ = setting as CommunicationSetting.SslSetting;
                ip = sslSetting_.Ip;
                port = sslSetting_.Port;
            }
            else if (setting.GetType() == typeof(CommunicationSetting.HttpSetting) || setting.GetType().BaseType == typeof(CommunicationSetting.HttpSetting))
            {
                CommunicationSetting.HttpSetting httpSetting_ = setting as CommunicationSetting.HttpSetting;
                ip = httpSetting_.Ip;
                port = httpSetting_.Port;
            }
            else if (setting.GetType() == typeof(CommunicationSetting.HttpsSetting) || setting.GetType().BaseType == typeof(CommunicationSetting.HttpsSetting))
            {
                CommunicationSetting.HttpsSetting httpsSetting_ = setting as CommunicationSetting.HttpsSetting;
                ip = httpsSetting_.Ip;
                port = httpsSetting_.Port;
            }

            // The address checks run only for a non-empty ip and a port of 0 or more; otherwise
            // the method falls through to true.
            if (!string.IsNullOrEmpty(ip) && port >= 0)
            {
                // Splitting on dots chooses between a numeric four-part form and a host name; any
                // ip without exactly four parts, such as "localhost", must pass Dns.GetHostEntry.
                string[] ipArray = ip.Split('.');
                if (ipArray.Length != 4)
                {
                    try
                    {
                        // The lookup is synchronous and can wait on name resolution. Any failure,
                        // including an empty AddressList, makes the setting illegal.
                        ip = Dns.GetHostEntry(ip).AddressList[0].ToString();
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    bool isUseDns = true;
                    try
                    {
                        // A five-second match timeout bounds each regex check, and a timeout makes
                        // the setting illegal.
                        TimeSpan oTs = TimeSpan.FromSeconds(5);
                        RegexOptions oRo = RegexOptions.None;

                        // IP Check
                        for (int i = 0; i < 4; i++)
                        {
                            // The pattern requires one or more digits starting with an ASCII digit
                            // and does not bound the value, so a part such as "300" also counts as
                            // numeric.
                            Regex re = new Regex("^[0-9]\\d*$", oRo, oTs);
                            if (!re.IsMatch(ipArray[i]))
                            {
                                isUseDns = false;
                                break;
                            }
                        }
                    }
                    catch (RegexMatchTimeoutException)
                    {
                        return false;
                    }

                    if (!isUseDns)
                    {
                        try
                        {
                            // A four-part ip with any non-numeric part is treated as a host name
                            // and must resolve, or the setting is illegal.
                            ip = Dns.GetHostEntry(ip).AddressList[0].ToString();
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached for addresses that passed, and also for settings that no branch recognised.
            return true;
        }

        // Process
        internal InternalExecutionResult DoProcess(List<byte[]> requestMessage, out List<byte[]> responseMessage)
        {
            // Each Do method begins with the same log housekeeping and header lines, so the log
            // shows one Start and End block per call.
            Common.Log.RemoveLogAsDays();

            // Version Number
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------Start---------------------------", Log.ConvertMessageTypeEnum.Empty, true);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "POSLink dll version: V2.03.00", Log.ConvertMessageTypeEnum.Empty);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "Timeout: " + _timeout.ToString(), Log.ConvertMessageTypeEnum.Empty);

            // Response
            responseMessage = new List<byte[]>(0);

            // Receive waits use the configured timeout only when it is positive. Example: a
            // Timeout of 60000 is passed through unchanged, while -1 or 0 becomes 2147483647.
            int mAndMTimeout = int.MaxValue;
            if (_timeout > 0)
            {
                mAndMTimeout = _timeout;
            }

            // Request
            if (requestMessage == null)
            {
                // Only a null list is rejected here; an empty list skips the loop and still ends
                // with Ok and no responses.
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Pack Request Error", Log.ConvertMessageTypeEnum.Empty);
                Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                _executionResult.SetErrorCode(InternalExecutionResult.Code.PackRequestError);

                return _executionResult;
            }

            // Send - Receive
            for (int i = 0; i < requestMessage.Count; i++)
            {
                // Message Convert
                Common.Log.ConvertMessage(requestMessage[i], Log.ConvertMessageTypeEnum.Send);

                // Each request is handled on its own: AIDL settings use one DoTrans call, the
                // others a fresh connect, send, receive and close. The loop stops early once a
                // reply's six characters at offset 12 are not "000000".
                byte[] receivedData;

                if (_commSetting.GetType().BaseType == typeof(CommunicationSetting.AidlSetting))
                {
                    try
                    {
                        // The request is read as UTF-8 text for DoTrans, while the reply goes back
                        // to bytes with ISO-8859-1, one byte per character, so the offsets checked
                        // later count characters and bytes alike.
                        string strReq = System.Text.Encoding.UTF8.GetString(requestMessage[i]);
                        string recvData = _aidlCommunication.DoTrans(strReq);
                        receivedData = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(recvData);

                        Common.Log.ConvertMessage(receivedData, Log.ConvertMessageTypeEnum.Receive);

                        if (receivedData == null)
                        {
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataError);
                            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                            _plCommunication.Close();

                            return _executionResult;
                        }

                        // Replies over 8 bytes are split on the FS character. One whose second
                        // field is "A35" and that has at least five fields is handled as a status
                        // report.
                        if (receivedData != null && receivedData.Length > 8)
                        {
                            string[] aidlSplit = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(receivedData).Split(new char[] { POSLinkConstant.FS });
                            if (aidlSplit.Length >= 5 && aidlSplit[1] == "A35")
                            {
                                // A report of five fields has no status field and is invalid.
                                if (aidlSplit.Length == 5)
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                    continue;
                                }
                                // The last two characters of field 5 are cut off before the number
                                // is read. Example: "12345" becomes "123". A field shorter than
                                // two characters makes Substring throw, which the catch below
                                // turns into UnknownError.
                                aidlSplit[5] = aidlSplit[5].Substring(0, aidlSplit[5].Length - 2);
                                if (string.IsNullOrEmpty(aidlSplit[5]))
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                }
                                else if (aidlSplit[5].Length > 9)
                                {
                                    // More than nine characters is refused so that int.Parse
                                    // cannot overflow: the largest accepted value, 999999999, is
                                    // below int.MaxValue, 2147483647.
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                }
                                else if (IsStringCanChangeToInt(aidlSplit[5]))
                                {
                                    // IsStringCanChangeToInt has already ensured plain digits, so
                                    // Parse succeeds here; the value waits in _reportStatus for
                                    // GetReportStatus.
                                    _reportStatus = int.Parse(aidlSplit[5]);
                                    _isReportStatusReturn = true;
                                }
                                else
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                }
                                // A status report, valid or not, is never added to the responses,
                                // and continue moves on to the next request without another
                                // DoTrans call for this one.
                                continue;
                            }
                        }

                        // Ordinary replies are kept in the order of their requests.
                        responseMessage.Add(receivedData);

                        // No | 000000 | Bypass Response
                        if (receivedData.Length >= 18 && (Encoding.GetEncoding("iso-8859-1").GetString(receivedData).Substring(12, 6) != "000000"))
                        {
                            // The 18-byte minimum makes offsets 12 to 17 safe to read, and a
                            // shorter reply never stops the loop. Example: a 20-byte reply whose
                            // characters 12 to 17 read "000001" ends the loop, and later requests
                            // are not sent.
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from the AIDL round trip, the decoding or the field
                        // parsing ends the whole call with UnknownError; replies already added
                        // stay in responseMessage.
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Unknown Error: AIDL communication error.", Log.ConvertMessageTypeEnum.Empty);
                        Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.UnknownError);

                        return _executionResult;
                    }

                }
                else
                {
                    // Communication
                    Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "================Start Communication================", Log.ConvertMessageTypeEnum.Empty);

                    // Connect
                    if (_plCommunication.Connect() != ConnectErrorCode.Ok)
                    {
                        // Every network request gets a new connection; a failed connect returns
                        // ConnectError without calling Close.
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                        Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);

                        return _executionResult;
                    }

                    // Send
                    SendErrorCode sendResultCode_ = _plCommunication.Send(requestMessage[i]);
                    // Send error codes map one-to-one onto result codes. A non-Ok code without a
                    // case here returns the result with whatever code it already held.
                    switch (sendResultCode_)
                    {
                        case SendErrorCode.ConnectError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);
                            break;

                        case SendErrorCode.SendDataError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Send Data Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.SendDataError);
                            break;

                        case SendErrorCode.ReceiveAckTimeout:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Ack Timeout", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvAckTimeout);
                            break;

                        case SendErrorCode.ReceiveAckError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Ack Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvAckError);
                            break;

                        default:
                            break;
                    }

                    // Every send failure closes the connection before returning, unlike a failed
                    // connect.
                    if (sendResultCode_ != SendErrorCode.Ok)
                    {
                        Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                        _plCommunication.Close();

                        return _executionResult;
                    }

                    // Reading repeats on the same connection while status reports arrive, so a
                    // report never counts as the answer; the first other message ends the loop and
                    // becomes the response.
                    while (true)
                    {
                        ReceiveErrorCode code = _plCommunication.Receive(out receivedData, mAndMTimeout);
                        // Mapped like the send codes, except that SendAckError is reported as
                        // SendDataError.
                        switch (code)
                        {
                            case ReceiveErrorCode.ConnectError:
                                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                                _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);
                                break;

                            case ReceiveErrorCode.SendAckError:
                                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Send Data Error", Log.ConvertMessageTypeEnum.Empty);
                                _executionResult.SetErrorCode(InternalExecutionResult.Code.SendDataError);
                                break;

                            case ReceiveErrorCode.ReceiveDataTimeout:
                                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Timeout", Log.ConvertMessageTypeEnum.Empty);
                                _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataTimeout);
                                break;

                            case ReceiveErrorCode.ReceiveDataError:
                                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Error", Log.ConvertMessageTypeEnum.Empty);
                                _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataError);
                                break;

                            case ReceiveErrorCode.LrcError:
                                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Lrc Error", Log.ConvertMessageTypeEnum.Empty);
                                _executionResult.SetErrorCode(InternalExecutionResult.Code.LrcError);
                                break;

                            case ReceiveErrorCode.ExceptionalHttpStatusCode:
                                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Exceptional Http Status Code", Log.ConvertMessageTypeEnum.Empty);
                                _executionResult.SetErrorCode(InternalExecutionResult.Code.ExceptionalHttpStatusCode);
                                break;

                            default:
                                break;
                        }

                        if (code != ReceiveErrorCode.Ok)
                        {
                            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                            _plCommunication.Close();

                            return _executionResult;
                        }

                        // An Ok receive that yields no data is still treated as a receive failure
                        // and closes the connection.
                        if (receivedData == null)
                        {
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataError);
                            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                            _plCommunication.Close();

                            return _executionResult;
                        }

                        // Report Status
                        if (receivedData != null && receivedData.Length > 8)
                        {
                            // Uses the same status-report test as the AIDL branch, but here
                            // continue reads another message from the same connection instead of
                            // moving to the next request.
                            string[] codeRspSplit_ = Encoding.GetEncoding("iso-8859-1").GetString(receivedData).Split(new char[] {POSLinkConstant.FS});
                            if (codeRspSplit_.Length >= 5 && codeRspSplit_[1] == "A35")
                            {
                                // A report of five fields has no status field and is invalid.
                                if (codeRspSplit_.Length == 5)
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                    continue;
                                }
                                codeRspSplit_[5] = codeRspSplit_[5].Substring(0, codeRspSplit_[5].Length - 2);
                                if (string.IsNullOrEmpty(codeRspSplit_[5]))
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                    continue;
                                }
                                else if (codeRspSplit_[5].Length > 9)
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                    continue;
                                }
                                else if (IsStringCanChangeToInt(codeRspSplit_[5]))
                                {
                                    // A valid status is stored, and reading goes on for the actual
                                    // reply to this request.
                                    _reportStatus = int.Parse(codeRspSplit_[5]);
                                    _isReportStatusReturn = true;
                                    continue;
                                }
                                else
                                {
                                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Report Status is invalid.", Log.ConvertMessageTypeEnum.Empty);
                                    continue;
                                }
                            }
                        }
                        // Reached only for a message that is not a status report.
                        break;
                    }

                    // The end-of-transmission step runs before the reply's code field is checked,
                    // so every successful exchange finishes it before the connection is closed.
                    _plCommunication.ReceiveEot();

                    responseMessage.Add(receivedData);
                    // No | 000000 | Bypass Response
                    if (receivedData.Length >= 18 && (Encoding.GetEncoding("iso-8859-1").GetString(receivedData).Substring(12, 6) != "000000"))
                    {
                        // The connection is closed on both paths: here before leaving the loop
                        // early, and below before the next request reconnects.
                        _plCommunication.Close();
                        break;
                    }
                    _plCommunication.Close();
                }
            }
            // Written only on the success path; every early return skips this line.
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "================End Communication==================", Log.ConvertMessageTypeEnum.Empty);
            
            // Replies are logged after the exchange finishes, in the order they were kept.
            for (int i = 0; i < responseMessage.Count; i++)
            {
                Common.Log.ConvertMessage(responseMessage[i], Log.ConvertMessageTypeEnum.Receive);
            }

            // Communication Success
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "Process Success", Log.ConvertMessageTypeEnum.Empty);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
            // Ok is set only here, after every request was handled or the loop stopped on a reply.
            _executionResult.SetErrorCode(InternalExecutionResult.Code.Ok);

            return _executionResult;
        }


        // Json Process
        internal InternalExecutionResult DoJsonProcess(List<byte[]> requestMessages, out List<byte[]> responseMessages, ConnectType connectType = ConnectType.Long, bool isGeneralJson = false)
        {
            // Uses the same log header and timeout rule as DoProcess, but goes through the JSON
            // calls of the network transport.
            Common.Log.RemoveLogAsDays();

            // Version Number
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------Start---------------------------", Log.ConvertMessageTypeEnum.Empty, true);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "POSLink dll version: V2.03.00", Log.ConvertMessageTypeEnum.Empty);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "Timeout: " + _timeout.ToString(), Log.ConvertMessageTypeEnum.Empty);

            // Response
            responseMessages = new List<byte[]>();

            int mAndMTimeout = int.MaxValue;
            if (_timeout > 0)
            {
                mAndMTimeout = _timeout;
            }

            // Request
            if (requestMessages == null || requestMessages.Count == 0)
            {
                // Unlike DoProcess, an empty list is refused here as well as a null one.
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Pack Request Error", Log.ConvertMessageTypeEnum.Empty);
                Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                _executionResult.SetErrorCode(InternalExecutionResult.Code.PackRequestError);

                return _executionResult;
            }
            
            // Connect
            if (connectType == ConnectType.Long && (_plCommunication.ConnectJson() != ConnectErrorCode.Ok))
            {
                // With ConnectType.Long the single connection is opened here, before any message,
                // and reused for all of them.
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);

                return _executionResult;
            }

            // Send - Receive
            for (int i = 0; i < requestMessages.Count; i++)
            {
                // A null entry stops sending; messages before it keep their replies, the Long
                // connection is still finished below, and the call ends with Ok.
                if (requestMessages[i] == null)
                {
                    break;
                }
                // Connect
                if (connectType == ConnectType.Short && (_plCommunication.ConnectJson() != ConnectErrorCode.Ok))
                {
                    // With ConnectType.Short every message opens its own connection here.
                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                    Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                    _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);

                    return _executionResult;
                }

                // Send
                SendErrorCode sendResultCode_ = _plCommunication.SendJson(requestMessages[i], i, isGeneralJson);
                // SendJson receives the message's position in the list and the isGeneralJson flag
                // along with its bytes; the error mapping below matches DoProcess.
                switch (sendResultCode_)
                {
                    case SendErrorCode.ConnectError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);
                        break;

                    case SendErrorCode.SendDataError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Send Data Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.SendDataError);
                        break;

                    case SendErrorCode.ReceiveAckTimeout:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Ack Timeout", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvAckTimeout);
                        break;

                    case SendErrorCode.ReceiveAckError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Ack Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvAckError);
                        break;

                    default:
                        break;
                }

                if (sendResultCode_ != SendErrorCode.Ok)
                {
                    Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                    // A send failure closes the connection in either connect mode.
                    _plCommunication.Close();

                    return _executionResult;
                }

                byte[] receiveData;
                while (true)
                {
                    // The same isGeneralJson flag goes to ReceiveJson, and the wait uses the
                    // timeout worked out above.
                    ReceiveErrorCode receiveResultCode_ = _plCommunication.ReceiveJson(out receiveData, mAndMTimeout, isGeneralJson);
                    switch (receiveResultCode_)
                    {
                        case ReceiveErrorCode.ConnectError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);
                            break;

                        case ReceiveErrorCode.SendAckError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Send Data Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.SendDataError);
                            break;

                        case ReceiveErrorCode.ReceiveDataTimeout:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Timeout", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataTimeout);
                            break;

                        case ReceiveErrorCode.ReceiveDataError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataError);
                            break;

                        case ReceiveErrorCode.LrcError:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Lrc Error", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.LrcError);
                            break;

                        case ReceiveErrorCode.ExceptionalHttpStatusCode:
                            Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Exceptional Http Status Code", Log.ConvertMessageTypeEnum.Empty);
                            _executionResult.SetErrorCode(InternalExecutionResult.Code.ExceptionalHttpStatusCode);
                            break;

                        default:
                            break;
                    }

                    if (receiveResultCode_ != ReceiveErrorCode.Ok)
                    {
                        Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                        _plCommunication.Close();

                        return _executionResult;
                    }

                    if (receiveData == null)
                    {
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataError);
                        Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                        _plCommunication.Close();

                        return _executionResult;
                    }

                    // Report Status
                    if (Encoding.UTF8.GetString(receiveData).Contains("\"command\":\"ReportStatus\""))
                    {
                        // A report is recognised by the exact text "command":"ReportStatus" in the
                        // UTF-8 reply, with no spaces around the colon. A fresh ReportStatusRsp
                        // replaces any earlier report, and reading continues for the real reply.
                        _reportStatusJson = new ReportStatusRsp();
                        _reportStatusJson.UnPackJson(receiveData);
                        _isReportStatusReturn = true;
                        continue;
                    }

                    // Receive check
                    break;
                }

                // Exactly one reply is kept per message sent, in order.
                responseMessages.Add(receiveData);
                if (connectType == ConnectType.Short)
                {
                    // In Short mode each message's connection is finished and closed right after
                    // its reply.
                    _plCommunication.ReceiveJsonEot(isGeneralJson);
                    _plCommunication.Close();
                }
            }
            // In Long mode the shared connection is finished and closed once, after the last
            // message or after a null entry ended the loop.
            if (connectType == ConnectType.Long)
            {
                _plCommunication.ReceiveJsonEot(isGeneralJson);
                _plCommunication.Close();
            }

            // Communication Success
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "Process Success", Log.ConvertMessageTypeEnum.Empty);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
            _executionResult.SetErrorCode(InternalExecutionResult.Code.Ok);

            return _executionResult;
        }

        // MultiCmd
        internal InternalExecutionResult DoMultiCmdProcess(List<byte[]> requestMessage, out List<byte[]> responseMessage)
        {
            // Packs every request into one combined message, splits it into numbered pages and
            // sends them. It then reads reply pages until the last one and splits the joined reply
            // into fields.
            Common.Log.RemoveLogAsDays();

            // Version Number
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------Start---------------------------", Log.ConvertMessageTypeEnum.Empty, true);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "POSLink dll version: V2.03.00", Log.ConvertMessageTypeEnum.Empty);
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "Timeout: " + _timeout.ToString(), Log.ConvertMessageTypeEnum.Empty);

            // Response
            responseMessage = new List<byte[]>(0);

            int mAndMTimeout = int.MaxValue;
            if (_timeout > 0)
            {
                mAndMTimeout = _timeout;
            }

            // Request
            if (requestMessage == null || requestMessage.Count == 0)
            {
                Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Pack Request Error", Log.ConvertMessageTypeEnum.Empty);
                Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                _executionResult.SetErrorCode(InternalExecutionResult.Code.PackRequestError);

                return _executionResult;
            }

            // Generate Data
            List<byte[]> sendMessageList = new List<byte[]>();
            // The combined message begins with the fixed fields "M00" and "1.65", followed by one
            // FS-separated Base64 field per request.
            string sendMessageString = "M00" + POSLinkConstant.FS + "1.65";
            for (int i = 0; i < requestMessage.Count; i++)
            {
                sendMessageString = sendMessageString + POSLinkConstant.FS;
                // Every byte of a request except its last is Base64-encoded. Example: a 10-byte
                // request contributes the Base64 of its first 9 bytes, which is 12 characters.
                byte[] commandBytes = new byte[requestMessage[i].Length - 1];
                Array.Copy(requestMessage[i], 0, commandBytes, 0, commandBytes.Length);

                string requestMessageStrBase64 = Convert.ToBase64String(commandBytes);
                sendMessageString = sendMessageString + requestMessageStrBase64;

                Common.Log.ConvertMessage(requestMessage[i], Log.ConvertMessageTypeEnum.MultiCommandSend);
            }

            // Page size in characters is 4000 by default and 3000 when the setting is exactly
            // HttpSetting or HttpsSetting.
            int messageLength = 4000;
            if ((_commSetting.GetType() == typeof(CommunicationSetting.HttpSetting))
                || (_commSetting.GetType() == typeof(CommunicationSetting.HttpsSetting)))
            {
                messageLength = 3000;
            }
            int pageTotal = -1;
            // pageTotal is the length divided by the page size, rounded up. Example: 8500
            // characters at 4000 give 3 pages, and 8000 give 2.
            if ((sendMessageString.Length % messageLength) == 0)
            {
                pageTotal = sendMessageString.Length / messageLength;
            }
            else
            {
                pageTotal = (sendMessageString.Length / messageLength) + 1;
            }
            // Pages are cut from the front, and the counter is decremented before it is written,
            // so the first page carries the highest number and the last carries "000". Example:
            // 8500 characters become pages 002, 001 and 000 holding 4000, 4000 and 500 characters.
            while (pageTotal > 0)
            {
                pageTotal = pageTotal - 1;
                int cutLen = messageLength;
                if (sendMessageString.Length < cutLen)
                {
                    cutLen = sendMessageString.Length;
                }
                string cutMessage = sendMessageString.Substring(0, cutLen);
                // Each page is wrapped as STX, a three-digit counter, FS, the chunk and ETX, then
                // passed through Common.AddStxAndLrc to produce the bytes sent.
                cutMessage = POSLinkConstant.STX + pageTotal.ToString("D3") + POSLinkConstant.FS + cutMessage + POSLinkConstant.ETX;
                byte[] messageByte = Common.AddStxAndLrc(cutMessage);

                sendMessageList.Add(messageByte);
                // The sent chunk is removed so the next pass starts at the following character;
                // after the last page the string is empty.
                sendMessageString = sendMessageString.Substring(cutLen);
            }

            // Communication
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "================Start Communication================", Log.ConvertMessageTypeEnum.Empty);

            // Connect is called before each page, and Close only when a step fails; replies are
            // read only after the last page has been sent.
            for (int i = 0; i < sendMessageList.Count; i++)
            {
                // Connect
                if (_plCommunication.Connect() != ConnectErrorCode.Ok)
                {
                    Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                    Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                    _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);

                    return _executionResult;
                }

                // Send
                SendErrorCode sendResultCode_ = _plCommunication.Send(sendMessageList[i]);
                // The error mapping matches DoProcess, and any send failure closes the connection
                // and ends the call.
                switch (sendResultCode_)
                {
                    case SendErrorCode.ConnectError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);
                        break;

                    case SendErrorCode.SendDataError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Send Data Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.SendDataError);
                        break;

                    case SendErrorCode.ReceiveAckTimeout:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Ack Timeout", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvAckTimeout);
                        break;

                    case SendErrorCode.ReceiveAckError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Ack Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvAckError);
                        break;

                    default:
                        break;
                }

                if (sendResultCode_ != SendErrorCode.Ok)
                {
                    Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                    _plCommunication.Close();

                    return _executionResult;
                }
            }


            // Reply pages are read until one whose second byte is the character '0'; that page and
            // every page before it are kept. Example: pages with second bytes '1' then '0' give
            // two entries.
            List<byte[]> responseMessageList = new List<byte[]>();
            do
            {
                byte[] receiveMessage;
                ReceiveErrorCode receiveResultCode_ = _plCommunication.Receive(out receiveMessage, mAndMTimeout);
                switch (receiveResultCode_)
                {
                    case ReceiveErrorCode.ConnectError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Connect Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.ConnectError);
                        break;

                    case ReceiveErrorCode.SendAckError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Send Data Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.SendDataError);
                        break;

                    case ReceiveErrorCode.ReceiveDataTimeout:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Timeout", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataTimeout);
                        break;

                    case ReceiveErrorCode.ReceiveDataError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Recv Data Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.RecvDataError);
                        break;

                    case ReceiveErrorCode.LrcError:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Lrc Error", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.LrcError);
                        break;

                    case ReceiveErrorCode.ExceptionalHttpStatusCode:
                        Common.Log.WriteLog(Log.LogTypeEnum.ERROR, "Exceptional Http Status Code", Log.ConvertMessageTypeEnum.Empty);
                        _executionResult.SetErrorCode(InternalExecutionResult.Code.ExceptionalHttpStatusCode);
                        break;

                    default:
                        break;
                }

                if (receiveResultCode_ != ReceiveErrorCode.Ok)
                {
                    Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
                    _plCommunication.Close();

                    return _executionResult;
                }
                // Each reply page is kept whole, framing included, for the reassembly below.
                responseMessageList.Add(receiveMessage);

                if (receiveMessage[1] == '0')
                    break;

            } while (true);
            
            // The end-of-transmission step and Close run once, after the last reply page.
            _plCommunication.ReceiveEot();
            _plCommunication.Close();

            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "================End Communication==================", Log.ConvertMessageTypeEnum.Empty);

            // Communication Success
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "Process Success", Log.ConvertMessageTypeEnum.Empty);
            if (responseMessageList != null)
            {
                // Each page contributes its text from index 3 up to two characters before its end,
                // and the pieces are joined in arrival order. Example: a 20-character page
                // contributes characters 3 to 17, 15 in all.
                string responseMessageStr = "";
                for (int i = 0; i < responseMessageList.Count; i++)
                {
                    string messageStr_ = Encoding.GetEncoding("iso-8859-1").GetString(responseMessageList[i]);
                    responseMessageStr += messageStr_.Substring(3, messageStr_.Length - 5);
                }

                // The joined text is split on FS. Fields from index 4 on are Base64-decoded only
                // for the log, and a field that is not valid Base64 makes Convert.FromBase64String
                // throw a FormatException.
                string[] messageArray_ = responseMessageStr.Split(POSLinkConstant.FS);
                if (messageArray_.Length > 4)
                {
                    for (int j = 4; j < messageArray_.Length; j++)
                    {
                        byte[] originalData_ = Convert.FromBase64String(messageArray_[j]);
                        Common.Log.ConvertMessage(originalData_, Log.ConvertMessageTypeEnum.MultiCommandReceive);
                    }
                }
                // Every field, including the first four, is returned as ISO-8859-1 bytes, so the
                // caller receives the Base64 fields still in their text form.
                for (int k = 0; k < messageArray_.Length; k++)
                {
                    byte[] cutPageMessage = Encoding.GetEncoding("iso-8859-1").GetBytes(messageArray_[k]);
                    responseMessage.Add(cutPageMessage);
                }
            }
            Common.Log.WriteLog(Log.LogTypeEnum.DEBUG, "----------------------------End---------------------------", Log.ConvertMessageTypeEnum.Empty);
            _executionResult.SetErrorCode(InternalExecutionResult.Code.Ok);

            return _executionResult;
        }

        // Is String can change int
        private bool IsStringCanChangeToInt(string str)
        {
            // Accepts only a non-empty string of ASCII digits 0 to 9: "007" gives true, while
            // "-7", "7a" and "" give false. Together with the nine-character limit in DoProcess
            // this keeps int.Parse from failing.
            bool isTrue = true;
            if (str.Length <= 0)
            {
                return false;
            }
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] < '0' || str[i] > '9')
                {
                    isTrue = false;
                    break;
                }
            }

            return isTrue;
        }

        // Is Response Format Right
        private bool IsResponseFormatRight(ref byte[] response)
        {
            // Checks the framing of a received message: at least five bytes, with Stx first and
            // Etx second to last, leaving the last byte itself unchecked. On success the array may
            // be replaced through ref.
            if (response == null || response.Length < 5)
            {
                return false;
            }

            if (response[0] != Common.Stx)
            {
                return false;
            }

            if (response[response.Length - 2] != Common.Etx)
            {
                return false;
            }

            // Find STX
            int stxNumber = 0;
            // Counts Stx bytes in every position but the last, so a message with only its leading
            // Stx gives a count of 1.
            for (int i = 0; i < response.Length - 1; i++)
            {
                if (response[i] == Common.Stx)
                {
                    stxNumber += 1;
                }
            }

            // More Than One STX
            if (stxNumber > 1)
            {
                // With extra Stx bytes, the array is cut to start at the last Stx, found by
                // scanning back from the Etx position. Example: Stx a Stx b c Etx x, 7 bytes,
                // becomes Stx b c Etx x, 5 bytes.
                for (int i = response.Length - 2; i >= 0; i--)
                {
                    if (response[i] == Common.Stx)
                    {
                        byte[] data = new byte[response.Length - i];
                        Array.Copy(response, i, data, 0, response.Length - i);

                        response = new byte[data.Length];
                        data.CopyTo(response, 0);

                        break;
                    }
                }
            }

            // Returns true whether or not the array was trimmed; the caller sees any trimmed array
            // through the ref argument.
            return true;
        }
    }
}
