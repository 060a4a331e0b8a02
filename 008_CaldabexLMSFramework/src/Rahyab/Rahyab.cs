/*
 * Sends SMS text to one or many phone numbers through an HTTP XML gateway. Local helpers classify
 * text as Persian or Latin, count how many SMS parts it needs, hex-encode Persian text and
 * normalise numbers to +98 form. The public Sender method hands the work to the SendWebService
 * client: its batch call for several recipients, its single call for one, each with the account
 * values stored by the constructor. The private send path builds a smsBatch XML document, posts it
 * with Basic authentication and reads the reply. SendSMS_Batch splits large recipient lists so
 * each request stays within 100 SMS parts, and all private sends hold one static lock.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;
using Caldabex.LMS.Framework.RahyabService;

namespace Caldabex.LMS.Framework.Rahyab
{
    /// <summary>
    /// Each instance is bound to one sender number, account and gateway address; the fields are
    /// only assigned in the constructor.
    /// </summary>
    public class Rahyab
    {

        /// <summary>
        /// Sender number and gateway account settings. Sender sends only when all five are
        /// non-null; the private send path uses IP_Send as the request URL and userName and
        /// password for the Basic authorization header.
        /// </summary>
        private string Number;
        private string userName;
        private string password;
        private string IP_Send;
        private string Company;

        /// <summary>
        /// Passed as the first two arguments of both SendWebService calls in Sender.
        /// </summary>
        private readonly string ServiceID = "YOUR_SERVICE_ID";
        private readonly string ServiceToken = "YOUR_SERVICE_TOKEN";


        /// <summary>
        /// Stores the values without checking them; a null here makes Sender return false instead
        /// of sending.
        /// </summary>
        public Rahyab(string GetNumber, string GetuserName, string Getpassword, string GetIP_Send, string GetCompanyName)
        {
            Number = GetNumber;
            userName = GetuserName;
            password = Getpassword;
            IP_Send = GetIP_Send;
            Company = GetCompanyName;

        }

        /// <summary>
        /// Static, so one lock is shared by every instance and the HTTP round trips of
        /// SendSMS_Batch_Devided and SendSMS_Single run one at a time within the process.
        /// </summary>
        private static readonly object syncLock = new object();

        /// <summary>
        /// Treats text as Persian when any character code is above 255, that is outside Latin-1.
        /// For example "Hello" gives false, while a single Persian letter anywhere gives true.
        /// Empty text also counts as Persian.
        /// </summary>
        private static bool FindTxtLanguage(string unicodeString)
        {
            bool IsPersian = true;
            if (unicodeString != string.Empty)
            {
                IsPersian = unicodeString.ToCharArray().Any(c => (c > 255));//if its 255 its means its english chracter
                return IsPersian; //persian
            }

            IsPersian = true;
            return IsPersian;

        }

        /// <summary>
        /// Returns both results through ref parameters. Persian text fits 70 characters in one SMS
        /// and 67 per part once split; other text fits 160, or 157 per part. Example: 140 Persian
        /// characters give ceil(140 / 67.0) = 3 parts, and 320 Latin characters give ceil(320 /
        /// 157.0) = 3 parts.
        /// </summary>
        private static void FindTxtLanguageAndcount(string unicodeString, ref bool IsPersian, ref int SMSCount)
        {
            // Counts each CRLF pair as one character before measuring; the replacement letter is
            // below 255, so it cannot change the language test.
            unicodeString = unicodeString.Replace("\r\n", "a");
            IsPersian = FindTxtLanguage(unicodeString);
            decimal result;
            int MsgLength = unicodeString.Length;
            if (IsPersian && MsgLength <= 70)
            {
                result = 1;
            }
            else if (IsPersian && MsgLength > 70)
            {
                result = Convert.ToInt32(Math.Ceiling(MsgLength / 67.0));

            }
            else if (!IsPersian && MsgLength <= 160)
            {
                result = 1;
            }
            else if (!IsPersian && MsgLength > 160)
            {
                result = Convert.ToInt32(Math.Ceiling(MsgLength / 157.0));
            }
            else
            {
                result = 0;
            }
            // Empty text lands in the Persian, at most 70 branch, so it is counted as one part.
            SMSCount = Convert.ToInt16(result);
        }


        /// <summary>
        /// Strips a leading international or trunk prefix and returns "+98" followed by the rest.
        /// The checks run in order on the progressively shortened text. "00989121234567" loses
        /// "0098" and becomes "+989121234567"; "09121234567" only loses its leading 0 and gives the
        /// same result. Text shorter than a check expects makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string Validate_Number(string Number)
        {
            string Text = Number.Trim();
            if (Text.Substring(0, 4) == "0098")
            {
                Text = Text.Remove(0, 4);
            }
            if (Text.Substring(0, 3) == "098")
            {
                Text = Text.Remove(0, 3);
            }
            if (Text.Substring(0, 3) == "+98")
            {
                Text = Text.Remove(0, 3);
            }
            if (Text.Substring(0, 2) == "98")
            {
                Text = Text.Remove(0, 2);
            }
            if (Text.Substring(0, 1) == "0")
            {
                Text = Text.Remove(0, 1);
            }
            return "+98" + Text;
        }

        /// <summary>
        /// Removes every carriage return and trims trailing newline characters when the text ends
        /// with Environment.NewLine, writing the cleaned text back through Message. Returns the
        /// C2Unicode hex form for Persian text and the cleaned text otherwise.
        /// </summary>
        private string Validate_Message(ref string Message, bool IsPersian)
        {
            char ch = '\r';
            Message = Message.Replace(ch.ToString(), string.Empty);
            if (Message.EndsWith(Environment.NewLine))
            {
                Message = Message.TrimEnd(Environment.NewLine.ToCharArray());
            }
            return IsPersian ? C2Unicode(Message) : Message;
        }

        /// <summary>
        /// Encodes each UTF-16 code unit as four upper-case hex digits and concatenates them, so
        /// "Ab" becomes "00410062". A character outside the basic plane comes out as its two
        /// surrogate units, eight digits in all.
        /// </summary>
        private string C2Unicode(string Message)
        {
            int i;
            string UnicodeString = "";
            string UnicodeChar = "";

            for (i = 0; i < Message.Length; i++)
            {
                UnicodeChar = string.Format("{0:X4}", (int)Message.Substring(i, 1)[0]);

                if (UnicodeChar.Length == 4)
                {
                    UnicodeString += UnicodeChar;
                }
            }
            return UnicodeString;
        }

        /// <summary>
        /// Posts one gateway request for all given recipients and returns a two-element status/id
        /// array. Success gives "CHECK_OK" with the generated batch id; a rejected request gives
        /// "False" with a fragment of the reply; a failed request or unparsable reply gives "False"
        /// and "0". The account parameters shadow the instance fields of the same names.
        /// </summary>
        private string[] SendSMS_Batch_Devided(string Message, string[] DestinationAddress, string Number, string userName,
            string password, string IP_Send, string Company, bool IsPersian, bool IsFlash)
        {
            string IsPersianInStr;
            string BatchID = string.Empty;
            string[] result = new string[2];
            result[0] = "False";
            result[1] = "0";
            // Only the ref side effect is used here, the cleanup of carriage returns and trailing
            // newlines; the hex encoding is applied on the next lines.
            Validate_Message(ref Message, IsPersian);
            if (IsPersian == true)
            {
                Message = C2Unicode(Message);
                IsPersianInStr = "true";
            }
            else
            {
                IsPersianInStr = "false";
            }
            lock (syncLock)
            {
                try
                {
                    // Seeded from a fresh Guid hash, so Random objects created in the same clock
                    // tick still draw different numbers.
                    Random rnd = new Random(Guid.NewGuid().GetHashCode());
                    // The id is local time to the millisecond (17 digits from yyyyMMddHHmmssfff)
                    // plus a random 000 to 999 suffix, 20 characters in all. The XML batchID
                    // attribute prefixes it with the company name and a plus sign.
                    BatchID = string.Format("{0:yyyyMMddHHmmssfff}", DateTime.Now) + string.Format("{0:000}", rnd.Next(1000));
                    // Data coding 8 accompanies the hex payload produced by C2Unicode and 0 plain
                    // text; message class 0 requests a flash SMS and 1 a normal one.
                    string dcs = IsPersian ? "8" : "0";
                    string msgClass = IsFlash ? "0" : "1";

                    System.Text.StringBuilder strXMLSend = new System.Text.StringBuilder();
                    strXMLSend.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<!DOCTYPE smsBatch PUBLIC \"-//PERVASIVE//DTD CPAS 1.0//EN\" \"http://www.ubicomp.ir/dtd/Cpas.dtd\">");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<smsBatch company=\"" + Company + "\" batchID=\"" + Company + "+" + BatchID + "\">");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<sms msgClass=\"" + msgClass + "\" binary=\"" + IsPersianInStr + "\" dcs=\"" + dcs + "\">");
                    strXMLSend.Append(Environment.NewLine);

                    // Each recipient gets its own destAddr element, normalised by Validate_Number.
                    // One number that makes Substring throw fails the whole request through the
                    // outer catch.
                    for (int i = 0; i < DestinationAddress.Length; i++)
                    {
                        strXMLSend.Append("<destAddr><![CDATA[" + Validate_Number(DestinationAddress[i]) + "]]></destAddr>");
                        strXMLSend.Append(Environment.NewLine);
                    }
                    strXMLSend.Append("<origAddr><![CDATA[" + Validate_Number(Number) + "]]></origAddr>");
                    strXMLSend.Append(Environment.NewLine);

                    strXMLSend.Append("<message><![CDATA[" + Message + "]]></message>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("</sms>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("</smsBatch>");
                    string strmyrequest = strXMLSend.ToString();
                    byte[] smsRequestBytes = Encoding.UTF8.GetBytes(strXMLSend.ToString());

                    WebRequest myRequest = WebRequest.Create(IP_Send);
                    myRequest.Method = "POST";
                    myRequest.ContentType = "text/xml";

                    // Basic authentication: the UTF-8 bytes of "userName:password", Base64-encoded
                    // into the authorization header.
                    byte[] arrUserNameAndPasswordBytes = Encoding.UTF8.GetBytes(userName + ":" + password);
                    myRequest.Headers.Add("authorization", "Basic " + Convert.ToBase64String(arrUserNameAndPasswordBytes));

                    // StreamWriter writes UTF-8 by default, matching the encoding stated in the
                    // XML declaration.
                    Stream mystream = myRequest.GetRequestStream();
                    StreamWriter myStreamWriter = new StreamWriter(mystream);
                    myStreamWriter.Write(strmyrequest);
                    myStreamWriter.Flush();
                    myStreamWriter.Close();
                    mystream.Close();

                    // Blocks until the gateway replies; an error status raises WebException, which
                    // the outer catch turns into the default "False" and "0" result.
                    WebResponse myResponse = myRequest.GetResponse();

                    Stream myStream1 = myResponse.GetResponseStream();

                    StreamReader sr = new StreamReader(myStream1);
                    string responseStr = sr.ReadToEnd();
                    sr.Close();
                    myStream1.Close();
                    myResponse.Close();

                    // Success needs CHECK_OK somewhere after the first character of the reply. The
                    // returned id is the locally generated one, not one read from the reply.
                    if (responseStr.IndexOf("CHECK_OK") > 0)
                    {
                        result[0] = "CHECK_OK";
                        result[1] = BatchID;
                    }
                    else
                    {
                        try
                        {
                            string strBatch;
                            int startindex, endindex;

                            // Takes text from the start of the first "CDATA[" marker up to the
                            // first "]", so the marker is kept: a reply containing
                            // "<![CDATA[ERR]]>" yields "CDATA[ERR". If either marker is missing or
                            // "]" comes first, Substring throws, the empty catch swallows it and
                            // "False" and "0" are returned.
                            startindex = responseStr.IndexOf("CDATA[");

                            endindex = responseStr.IndexOf("]");

                            strBatch = responseStr.Substring(startindex, (endindex - startindex));

                            result[1] = strBatch;
                            return result;
                        }
                        catch { }
                    }
                }
                catch (Exception)
                {
                    return result;
                }

            }

            return result;
        }

        /// <summary>
        /// Builds the same request as the batch method for a single address.
        /// </summary>
        private string[] SendSMS_Single(string Message, string DestinationAddress, bool IsFlash)
        {
            string IsPersianInStr;
            string BatchID = string.Empty;
            string[] result = new string[2];
            result[0] = "False";
            result[1] = "0";
            // Unlike the batch path, this method detects the language itself and takes the sender
            // settings from the instance fields.
            bool IsPersian = FindTxtLanguage(Message);
            Validate_Message(ref Message, IsPersian);
            if (IsPersian == true)
            {
                Message = C2Unicode(Message);
                IsPersianInStr = "true";
            }
            else
            {
                IsPersianInStr = "false";
            }
            lock (syncLock)
            {
                try
                {
                    Random rnd = new Random();
                    BatchID = string.Format("{0:yyyyMMddHHmmssfff}", DateTime.Now) + string.Format("{0:000}", rnd.Next(1000));
                    string dcs = IsPersian ? "8" : "0";
                    string msgClass = IsFlash ? "0" : "1";

                    System.Text.StringBuilder strXMLSend = new System.Text.StringBuilder();
                    strXMLSend.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<!DOCTYPE smsBatch PUBLIC \"-//PERVASIVE//DTD CPAS 1.0//EN\" \"http://www.ubicomp.ir/dtd/Cpas.dtd\">");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<smsBatch company=\"" + Company + "\" batchID=\"" + Company + "+" + BatchID + "\">");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<sms msgClass=\"" + msgClass + "\" binary=\"" + IsPersianInStr + "\" dcs=\"" + dcs + "\">");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<destAddr><![CDATA[" + Validate_Number(DestinationAddress) + "]]></destAddr>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<origAddr><![CDATA[" + Validate_Number(Number) + "]]></origAddr>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("<message><![CDATA[" + Message + "]]></message>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("</sms>");
                    strXMLSend.Append(Environment.NewLine);
                    strXMLSend.Append("</smsBatch>");
                    string strmyrequest = strXMLSend.ToString();
                    byte[] smsRequestBytes = Encoding.UTF8.GetBytes(strXMLSend.ToString());

                    WebRequest myRequest = WebRequest.Create(IP_Send);
                    myRequest.Method = "POST";
                    myRequest.ContentType = "text/xml";

                    byte[] arrUserNameAndPasswordBytes = Encoding.UTF8.GetBytes(userName + ":" + password);
                    myRequest.Headers.Add("authorization", "Basic " + Convert.ToBase64String(arrUserNameAndPasswordBytes));

                    Stream mystream = myRequest.GetRequestStream();
                    StreamWriter myStreamWriter = new StreamWriter(mystream);
                    myStreamWriter.Write(strmyrequest);
                    myStreamWriter.Flush();
                    myStreamWriter.Close();
                    mystream.Close();

                    WebResponse myResponse = myRequest.GetResponse();

                    Stream myStream1 = myResponse.GetResponseStream();

                    StreamReader sr = new StreamReader(myStream1);
                    string responseStr = sr.ReadToEnd();
                    sr.Close();
                    myStream1.Close();
                    myResponse.Close();

                    // Reply handling matches SendSMS_Batch_Devided: CHECK_OK with the local batch
                    // id, else the CDATA fragment, else "False" and "0".
                    if (responseStr.IndexOf("CHECK_OK") > 0)
                    {
                        result[0] = "CHECK_OK";
                        result[1] = BatchID;
                    }
                    else
                    {
                        try
                        {
                            string strBatch;
                            int startindex, endindex;

                            startindex = responseStr.IndexOf("CDATA[");

                            endindex = responseStr.IndexOf("]");

                            strBatch = responseStr.Substring(startindex, (endindex - startindex));

                            result[1] = strBatch;
                            return result;
                        }
                        catch { }
                    }
                }
                catch (Exception)
                {
                    return result;
                }
                return result;
            }

        }


        /// <summary>
        /// Splits recipients so that recipients times parts per message stays at or below 100 per
        /// request. Example: 250 numbers and a 3-part message give 750 &gt; 100, so play = 100 / 3
        /// = 33 per request. Then whole = 250 / 33 = 7 full chunks cover 231 numbers, and a last
        /// request carries the remaining 19.
        /// </summary>
        private string[] SendSMS_Batch(string Message, string[] DestinationAddress, bool IsFlash)
        {
            int sendearray = 0;
            int SMSCount = 0;
            int Count = 0;
            string[] result = new string[2];
            result[0] = "False";
            result[1] = "0";
            bool IsPersian = false;
            FindTxtLanguageAndcount(Message, ref IsPersian, ref SMSCount);
            // A list whose total part count is 100 or less goes out in one request.
            if (DestinationAddress.Length * SMSCount > 100)
            {
                int play = 100 / SMSCount;
                int whole = DestinationAddress.Length / play;
                int sample = 0;
                var destadd = new string[DestinationAddress.Length - (whole * play)];
                // One buffer is reused for every full chunk; each send finishes before the next
                // chunk overwrites it.
                var destaddnew = new string[play];
                for (int k = 0; k < whole; k++)
                {
                    for (int j = 0; j < play; j++)
                    {
                        destaddnew[j] = DestinationAddress[sample + j];
                        Count += 1;
                    }
                    // result is replaced by every chunk, so afterwards result[1] holds the id or
                    // fragment of the last request sent.
                    result = SendSMS_Batch_Devided(Message, destaddnew, Number, userName, password, IP_Send, Company, IsPersian, IsFlash);
                    sample = sample + play;
                    if (result[0] == "CHECK_OK")
                    {
                        // sendearray counts recipients whose chunk came back CHECK_OK.
                        sendearray = sendearray + play;
                    }
                }
                var remainder = DestinationAddress.Length - Count;
                for (int l = 0; l < remainder; l++)
                {
                    destadd[l] = DestinationAddress[Count + l];
                }
                result = SendSMS_Batch_Devided(Message, destadd, Number, userName, password, IP_Send, Company, IsPersian, IsFlash);
                if (result[0] == "CHECK_OK")
                {
                    sendearray = sendearray + remainder;
                }
                // Overall success needs more than 90% of recipients in accepted chunks. In the
                // example, 231 of 250 is 0.924 and passes; 217 of 250 is 0.868 and keeps whatever
                // status the last request returned.
                double BatchSmSLength = sendearray * 1.0 / DestinationAddress.Length;
                if (BatchSmSLength > 0.9)
                {
                    result[0] = "CHECK_OK";
                }
            }
            else
            {
                result = SendSMS_Batch_Devided(Message, DestinationAddress, Number, userName, password, IP_Send, Company, IsPersian, IsFlash);
            }
            return result;
        }

        /// <summary>
        /// Returns false without sending when any constructor value is null. Several recipients go
        /// to the service's batch call and one to its single call; both receive ServiceID,
        /// ServiceToken and the stored account values. MessageResponse is passed through by
        /// reference.
        /// </summary>
        public bool Sender(string Message, string[] DestinationAddress, ref string MessageResponse)
        {
            var service = new SendWebService();
            if (Number != null && userName != null && password != null && IP_Send != null && Company != null)
            {
                if (DestinationAddress.Length > 1)
                {
                    // Buffer sized to the recipient count and passed by reference to the batch
                    // call.
                    var output = new string[DestinationAddress.Length];
                    bool isSend = service.SendSMS_Batch_Normal(ServiceID, ServiceToken, Message, DestinationAddress, Number, userName,
                        password, Company, ref output, ref MessageResponse);
                    return isSend;
                }
                return service.SendSMS_Single(ServiceID, ServiceToken, Message, DestinationAddress[0], Number, userName, password, Company, IP_Send, ref MessageResponse);
            }
            return false;
        }
    }
}
