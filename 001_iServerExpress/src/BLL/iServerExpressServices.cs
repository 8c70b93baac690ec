/*
 * Client for a remote JSON-over-HTTP service. Each call builds a CranberryRequestStruct, POSTs it
 * to the configured URL, optionally through the proxy named in InitClass, reads the whole reply
 * and deserializes it into lists on an iServerExpressModel. GetCranBerryModelBySchemaAndDateTime
 * is the report entry point: it maps a report type to one or two calls of
 * SendRequestToiGuardPayroll, which adds the command, schema, date range and local UTC offset.
 * GetCranBerryModelByUserID builds its own site-list request inline. Progress and errors go
 * through WriteEvent, which appends timestamped lines to a log file, and the methods share no
 * state beyond the url field.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Net;
using iServerExpress.Models;
using System.Web.Script.Serialization;
using System.Net.NetworkInformation;
using System.Globalization;

namespace iServerExpress.BLL
{
    class iServerExpressServices : BaseServices
    {
        /// <summary>
        /// Read once per instance from the CranberryURL app setting; the literal is used only when
        /// that setting is missing.
        /// </summary>
        private String url = ConfigurationManager.AppSettings["CranberryURL"] ?? "https://www.service.example/Cranberry/CranberryRequest";

        #region functions

        /// <summary>
        /// Returns a model with only the list for reportType filled in; an unrecognized reportType
        /// sends nothing and returns an empty model. recordID is passed on only for
        /// UpdateCurrentRecordID.
        /// </summary>
        public iServerExpressModel GetCranBerryModelBySchemaAndDateTime(String schema, DateTime dtFrom, DateTime dtTo, string reportType, InitClass initClass, String recordID = "")
        {
            String Content = "";
            iServerExpressModel returnVal = new iServerExpressModel();
            JavaScriptSerializer json_serializer = new JavaScriptSerializer();
            // Raises the serializer's default length cap so large log lists deserialize instead of
            // throwing.
            json_serializer.MaxJsonLength = Int32.MaxValue;
            switch (reportType)
            {

                // AccessLogByRCDID and AccessLog both fill accessLogList; they differ only in the
                // command SendRequestToiGuardPayroll picks for them.
                case "AccessLogByRCDID":

                    Content = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, reportType, initClass);
                    returnVal.accessLogList = json_serializer.Deserialize<List<AccessLog>>(Content);

                    break;

                case "AccessLog":

                    Content = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, reportType, initClass);
                    returnVal.accessLogList = json_serializer.Deserialize<List<AccessLog>>(Content);

                    break;

                case "DailyInOut":

                    Content = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, reportType, initClass);
                    returnVal.dailyInOutList = json_serializer.Deserialize<List<DailyInOut>>(Content);

                    break;

                // Two round trips with the same schema and dates: first the access log under the
                // AccessLog command, then the employee list, which SendRequestToiGuardPayroll maps
                // to GetEmployeeList.
                case "AccessLogWithEmployee":

                    Content = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, "AccessLog", initClass);
                    returnVal.accessLogList = json_serializer.Deserialize<List<AccessLog>>(Content);

                    Content = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, "AccessLogWithEmployee", initClass);
                    returnVal.employeeList = json_serializer.Deserialize<List<EmployeeInfo>>(Content);

                    break;

                // The update sends recordID and reads no body, so Content stays empty and the
                // model comes back with no lists set.
                case "UpdateCurrentRecordID":

                    Content = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, reportType, initClass, recordID );
                    break;
            }
            return returnVal;
        }

        #region function main help
        /// <summary>
        /// Posts one command and returns the raw response body as a single string; for
        /// UpdateCurrentRecordID it returns an empty string once a response has been received and
        /// closed.
        /// </summary>
        private String SendRequestToiGuardPayroll(String schema, DateTime dtFrom, DateTime dtTo, string reportType, InitClass initClass, String recordID = "")
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/json";

            // A ProxyURL that is not an absolute URI makes the Uri constructor throw here, outside
            // any try, so the exception reaches the caller.
            if (!String.IsNullOrEmpty(initClass.ProxyURL))
            {
                WebProxy proxy = new WebProxy();
                Uri newUri = new Uri(initClass.ProxyURL);
                proxy.Address = newUri;
                req.Proxy = proxy;

            }
            CranberryRequestStruct crs = new CranberryRequestStruct();

            // Maps the caller's report type to the service command name; a type not listed here
            // leaves Command null.
            switch (reportType)
            {
                case "DailyInOut":
                    crs.Command = "GetDailyInOutList";
                    break;
                case "AccessLog":
                    crs.Command = "GetAccessLogList";
                    break;
                case "AccessLogWithEmployee":
                    crs.Command = "GetEmployeeList";
                    break;
                case "AccessLogByRCDID":
                    crs.Command = "GetAccessLogListByRCDID";
                    break;
                case "UpdateCurrentRecordID":
                    crs.Command = "UpdateCurrentRecordID";
                    crs.ID = recordID;
                    break;
            }
            crs.Schema = schema;
            crs.dtFrom = dtFrom;
            crs.dtTo = dtTo;

            // Builds the local standard UTC offset as a sign plus hh:mm, because the hh\:mm format
            // prints no sign. For example, +08:00 gives "+08:00", and Substring(0, 6) keeps all of
            // it; -05:00 gives "-05:00". A zero offset yields "00:00" with no sign, so it is sent
            // as "#00:00".
            TimeZoneInfo z = TimeZoneInfo.Local;
            var tzLocal = (z.BaseUtcOffset < TimeSpan.Zero ? "-" : z.BaseUtcOffset > TimeSpan.Zero ? "+" : "") + z.BaseUtcOffset.ToString("hh\\:mm");
            var intPos = tzLocal.IndexOf("+");
            if (intPos == -1)
            {
                intPos = tzLocal.IndexOf("-");
                if (intPos == -1)
                {
                    crs.Timezone = "#00:00";
                }
                else
                {
                    crs.Timezone = tzLocal.Substring(intPos, 6);
                }
            }
            else
            {
                crs.Timezone = tzLocal.Substring(intPos, 6);
            }


            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                string sendRequest = serializer.Serialize(crs);
                // Set before GetRequestStream so the body size is fixed before the write below.
                req.ContentLength = sendRequest.Length;

                using (StreamWriter sw = new StreamWriter(req.GetRequestStream()))
                {
                    sw.Write(sendRequest);
                }
            }
            catch(WebException webExc)
            {
                // A send failure is only logged; the method still goes on to request the response.
                WriteEvent("Service Error sending request: " + webExc.Message + " (inner exc) " + (webExc.InnerException != null ? webExc.InnerException.Message : ""));
            }

            string Content = "";
            // Only data commands read a body; the update command just closes its response.
            if (crs.Command != "UpdateCurrentRecordID")
            {

                try
                {
                    WriteEvent("Start getting response...");
                    WebResponse response = req.GetResponse();
                    Stream stream = response.GetResponseStream();
                    WriteEvent("Read response data...");
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        while (!sr.EndOfStream)
                        {
                            // ReadLine drops line breaks, so a multi-line reply is joined into one
                            // string before deserialization.
                            Content += sr.ReadLine();
                        }
                    }
                    WriteEvent("Read response data success.");
                }
                catch (WebException webExc)
                {
                    WriteEvent("Service Error WebResponse : " + webExc.Message + " (inner ex) " + (webExc.InnerException != null ? webExc.InnerException.Message : ""));
                    // Response errors are logged and then rethrown to the caller, unlike send
                    // errors above.
                    throw;
                }
            }
            else
            {
                req.GetResponse().Close();
            }
            return Content;
            
        }

        #endregion

        /// <summary>
        /// Requests the site list for one user with only ID and Command set. Failures are logged
        /// and swallowed, so on error the caller gets a model whose cranberrySiteList was never
        /// assigned.
        /// </summary>
        public iServerExpressModel GetCranBerryModelByUserID(String userID, InitClass initClass)
        {
            iServerExpressModel returnVal = new iServerExpressModel();
            String Content = "";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/json";
            CranberryRequestStruct crs = new CranberryRequestStruct();
            crs.ID = userID;
            crs.Command = "GetSiteList";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string sendRequest = serializer.Serialize(crs);
            req.ContentLength = sendRequest.Length;
            try
            {
                // Unlike the report path, a bad ProxyURL here is caught and logged, and the
                // request goes out without this proxy.
                if (!String.IsNullOrEmpty(initClass.ProxyURL))
                {
                    WebProxy proxy = new WebProxy();
                    Uri newUri = new Uri(initClass.ProxyURL);
                    proxy.Address = newUri;
                    req.Proxy = proxy;

                }

            }
            catch (Exception ex)
            {
                WriteEvent("Error on proxy: " + ex.Message + " (inner) " + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }

            try
            {
                using (StreamWriter sw = new StreamWriter(req.GetRequestStream()))
                {
                    sw.Write(sendRequest);
                }

            }
            catch (WebException exc)
            {
                WriteEvent("Service Fail to send web request: " + exc.Message + " (Inner exc) " + (exc.InnerException != null ? exc.InnerException.Message : ""));
            }
            try
            {
                WebResponse response = req.GetResponse();
                Stream stream = response.GetResponseStream();
                try
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        while (!sr.EndOfStream)
                        {
                            Content += sr.ReadLine();
                        }
                    }
                }
                catch (WebException webExc)
                {
                    WriteEvent("Service WebReponse fail: " + webExc.Message + " (Inner exc) " + (webExc.InnerException != null ? webExc.InnerException.Message : ""));
                }
                JavaScriptSerializer json_serializer = new JavaScriptSerializer();
                // Runs after the inner catch, so after a read failure it parses whatever Content
                // was gathered before it.
                returnVal.cranberrySiteList = json_serializer.Deserialize<List<CranberryStruct>>(Content);
                
            }
            catch (Exception  ex)
            {
                WriteEvent("Service Fail To Get Site List: " + ex.Message + "(inner)" + (ex.InnerException != null ? ex.InnerException.Message : ""));
            }

            return returnVal;
        }

        #endregion


        /// <summary>
        /// Opens the log in append mode for each message and closes it at once; the en-US culture
        /// keeps the date and time separators from varying with the machine's culture.
        /// </summary>
        private void WriteEvent(string s)
        {
            DateTime dt = DateTime.Now;
            using (StreamWriter sw = new StreamWriter(iServerExpress.currentDir + "\\" + iServerExpress.eventLog, true))
            {
                CultureInfo usCulture = new CultureInfo("en-US");
                sw.WriteLine(dt.ToString("yyyy/MM/dd HH:mm:ss", usCulture) + " - " + s);
            }
        }
    }
}
