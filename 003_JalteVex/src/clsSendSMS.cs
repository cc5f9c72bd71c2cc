/*
 * Sends one SMS through an HTTP gateway whose URL template is stored per campus in
 * ApplicationConfig. SendMessage reads that template through clsGlobal, decodes it with
 * TripleDESDecode, fills in the message and number, issues a GET request and returns the gateway's
 * raw reply. The Response property separately turns a gateway status code held in _response into
 * readable text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace JalteVex
{
    public class clsSendSMS
    {
        clsGlobal objclsGlobal;
        private string _smsMessage = "";
        private string _gatewayURL = "";
        private string _response = "";

        public clsSendSMS()
        {
        }

        public string smsMessage
        {
            get
            {
                return _smsMessage;
            }
            set
            {
                _smsMessage = value;
            }
        }


        /// <summary>
        /// Returns the readable meaning of the stored code rather than the raw value; with the
        /// initial empty value it returns an empty string.
        /// </summary>
        public string Response
        {
            get
            {
                return responseCodes(_response);
            }
            set
            {
                _response = value;
            }
        }

        public string GateWayURL
        {
            get
            {
                return _gatewayURL;
            }
            set
            {
                _gatewayURL = value;
            }
        }

        /// <summary>
        /// Trims before matching, so " 09 " gives "Insufficient credits."; any code not listed
        /// gives an empty string.
        /// </summary>
        private string responseCodes(string responseCode)
        {
            responseCode = responseCode.Trim();
            switch (responseCode)
            {
                case "01":
                    return "Username or password incorrect.";
                case "02":
                    return "smsTo missing.";
                case "03":
                    return "smsFrom missing.";
                case "04":
                    return "Smsmsg missing.";
                case "05":
                    return "Smstype invalid.";
                case "06":
                    return "Send Date greater that one month in the future.";
                case "07":
                    return "Invalid operator code.";
                case "08":
                    return "Operator required for Nokia logo.";
                case "09":
                    return "Insufficient credits.";
                case "10":
                    return "More than 100 mobile numbers in then smsTo field";
                case "11":
                    return "WAP Push combined field length greater than 90 characters";
                case "00":
                    return "Success";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The stored URL is a template: the literal tokens strMsg and strMobileNo are replaced
        /// with the URL-encoded message and the number as given.
        /// </summary>
        public string SendMessage(string MobileNumber, string Msg, int MsgCount)
        {
            string strURL = "";
            objclsGlobal = new clsGlobal();
            // ISNULL makes a missing gateway string come back as empty, which the check below
            // turns into the "SMS API Not Available" reply.
            strURL = objclsGlobal.GetSingleStringValueByQuery("Select ISNULL(cSMSGatewayString,'') AS SMSString From ApplicationConfig WHERE nCampusID=" + objclsGlobal.GetCurrentCampusID() + "", "My" + objclsGlobal.GetCurrentClientID() + "");
            // The stored template is encoded, so it must be decoded before the emptiness check and
            // the placeholder replacement.
            strURL = objclsGlobal.TripleDESDecode(strURL, "<TRIPLE_DES_KEY>");
            if (strURL.Trim() == string.Empty)
            {
                return "SMS API Not Available";
            }

            // Appending "" turns a null message into an empty one; EscapeDataString encodes spaces
            // and symbols, for example "Hi there" becomes "Hi%20there".
            strURL = strURL.Replace("strMsg", Uri.EscapeDataString(Msg + ""));
            // The mobile number goes into the URL as given, without encoding.
            strURL = strURL.Replace("strMobileNo", MobileNumber + "");

            GateWayURL = strURL;
            UTF8Encoding encoding = new UTF8Encoding();
            WebRequest request = WebRequest.Create(GateWayURL);
            // The timeout is in milliseconds, so the request is given 40 seconds.
            request.Timeout = 40000;
            // GetResponse throws a WebException on a timeout or an error status, so the credit
            // reduction below is reached only after a reply has been read.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream stream = response.GetResponseStream();
            StreamReader reader = new StreamReader(stream);
            string strResult = reader.ReadToEnd();
            response.Close();
            stream.Close();
            reader.Close();
            // Passes MsgCount to clsGlobal's credit reduction whatever the gateway body says, then
            // returns that body untranslated.
            objclsGlobal.gfnc_ReduceSMS_Cr(MsgCount);
            return strResult;

        }

    }
}
