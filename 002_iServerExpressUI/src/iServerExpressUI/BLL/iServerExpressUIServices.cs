/*
 * Fetches report data from a remote service and turns its JSON replies into an
 * iServerExpressUIModel. GetCranBerryModelBySchemaAndDateTime maps a report type to one or two
 * calls of SendRequestToiGuardPayroll. That method posts a serialized CranberryRequestStruct
 * carrying the schema, the date range and the local UTC offset, and returns the raw response text.
 * Each reply is then deserialized into the matching list on the model. GetCranBerryModelByUserID
 * makes the same kind of post inline to get the site list. Request failures on the report path are
 * appended with a timestamp to an event log file by WriteEvent.
 */
using iServerExpressUI.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Web;
using System.Web.Script.Serialization;

namespace iServerExpressUI.BLL
{
    internal class iServerExpressUIServices : BaseServices
    {
        /// <summary>
        /// Read once per instance. When the CranberryURL setting is absent, the built-in address is
        /// used, and every request from this class posts to this one endpoint.
        /// </summary>
        private string url = ConfigurationManager.AppSettings["CranberryURL"] ?? "https://timesheet-service.example/Cranberry/CranberryRequest";

        public iServerExpressUIModel GetCranBerryModelBySchemaAndDateTime(string schema, DateTime dtFrom, DateTime dtTo, string reportType)
        {
            iServerExpressUIModel cranberryModel = new iServerExpressUIModel();

            JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
            // The serializer's default length limit would throw on large report replies, so it is
            // raised to the maximum.
            jsonSerializer.MaxJsonLength = Int32.MaxValue;

            string respFromiGuardPayroll = "";

            // Any other reportType sends no request and returns a model with every list left
            // unset.
            switch (reportType)
            {
                case "DailyInOut":
                    respFromiGuardPayroll = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, reportType);
                    cranberryModel.dailyInOutList = jsonSerializer.Deserialize<List<DailyInOut>>(respFromiGuardPayroll);
                    break;
                case "AccessLog":
                    respFromiGuardPayroll = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, reportType);
                    cranberryModel.accessLogList = jsonSerializer.Deserialize<List<AccessLog>>(respFromiGuardPayroll);
                    break;
                // Needs two round trips, the access log first and then the employee list, and both
                // lists end up on the same model.
                case "AccessLogWithEmployee":
                    respFromiGuardPayroll = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, "AccessLog");
                    cranberryModel.accessLogList = jsonSerializer.Deserialize<List<AccessLog>>(respFromiGuardPayroll);
                    respFromiGuardPayroll = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, "AccessLogWithEmployee");
                    cranberryModel.employeeList = jsonSerializer.Deserialize<List<EmployeeInfo>>(respFromiGuardPayroll);
                    break;
                // Passes AccessLogWithEmployee because that is the report type
                // SendRequestToiGuardPayroll maps to the employee-list command.
                case "Employee":
                    respFromiGuardPayroll = SendRequestToiGuardPayroll(schema, dtFrom, dtTo, "AccessLogWithEmployee");
                    cranberryModel.employeeList = jsonSerializer.Deserialize<List<EmployeeInfo>>(respFromiGuardPayroll);
                    break;
                default:
                    break;
            }

            return cranberryModel;
        }

        private string SendRequestToiGuardPayroll(string schema, DateTime dtFrom, DateTime dtTo, string reportType)
        {
            string ret = "";

            WebRequest request = WebRequest.Create(url);

            request.Method = "POST";
            request.ContentType = "application/json";

            CranberryRequestStruct crs = new CranberryRequestStruct();

            // Only three report types map to a command. Any other leaves Command unset, and the
            // request is still sent.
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
                default:
                    break;
            }
            crs.Schema = schema;
            crs.dtFrom = dtFrom;
            crs.dtTo = dtTo;
            // The offset is read from the time zone's display name rather than computed. The code
            // takes the first '+' (or, if there is none, the first '-') plus the next five
            // characters, so "(UTC+09:00) ..." gives "+09:00".
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            string localZoneOffset = localZone.DisplayName;
            int pos = localZoneOffset.IndexOf("+");
            if (pos == -1)
            {
                pos = localZoneOffset.IndexOf("-");
                if (pos == -1)
                {
                    // When the display name holds neither sign, a fixed fallback string is sent
                    // instead of an offset.
                    crs.Timezone = "#00:00";
                }
                else
                {
                    crs.Timezone = localZoneOffset.Substring(pos, 6);
                }
            }
            else
            {
                crs.Timezone = localZoneOffset.Substring(pos, 6);
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            try
            {
                string json = js.Serialize(crs);

                request.ContentLength = json.Length;
                using (var swc = new StreamWriter(request.GetRequestStream()))
                {
                    swc.Write(json);
                }

            }
            catch (Exception ex)
            {
                // A failure while writing the body is only logged. Execution still goes on to
                // GetResponse, whose own errors are rethrown.
                WriteEvent("Error sending request: " + ex.Message);
            }

            try
            {
                WebResponse response = request.GetResponse();

                Stream strm = response.GetResponseStream();

                using (StreamReader reader = new StreamReader(strm))
                {
                    // Lines are joined without separators. JSON cannot hold raw line breaks inside
                    // strings, so breaks can only be whitespace between tokens and the text still
                    // parses.
                    while (!reader.EndOfStream)
                    {
                        ret += reader.ReadLine();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteEvent("Error getting response: " + ex.Message);
                // Rethrown after logging, so the exception propagates out of
                // GetCranBerryModelBySchemaAndDateTime and no model is returned.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Unlike the report path, nothing here is caught, so serialization, network and
        /// deserialization errors all reach the caller without being logged.
        /// </summary>
        public iServerExpressUIModel GetCranBerryModelByUserID(string userID)
        {
            iServerExpressUIModel cranberryModel = new iServerExpressUIModel();

            string value = "";

            WebRequest request = WebRequest.Create(url);

            request.Method = "POST";
            request.ContentType = "application/json";

            CranberryRequestStruct crs = new CranberryRequestStruct();
            // Only ID and Command are set; schema, dates and time zone are left unset.
            crs.ID = userID;
            crs.Command = "GetSiteList";

            JavaScriptSerializer js = new JavaScriptSerializer();
            string json = js.Serialize(crs);

            request.ContentLength = json.Length;

            using (var swc = new StreamWriter(request.GetRequestStream()))
            {
                swc.Write(json);
            }

            WebResponse response = request.GetResponse();

            Stream strm = response.GetResponseStream();

            using (StreamReader reader = new StreamReader(strm))
            {
                while (!reader.EndOfStream)
                {
                    value += reader.ReadLine();
                }
            }

            JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
            cranberryModel.cranberrySiteList = jsonSerializer.Deserialize<List<CranberryStruct>>(value);

            return cranberryModel;
        }

        private void WriteEvent(string s)
        {
            DateTime now = DateTime.Now;

            // Opens the file in append mode for each message, so the log grows across runs and
            // nothing stays open between calls.
            using (StreamWriter sw = new StreamWriter(iServerExpressUI.currentDir + "\\" + iServerExpressUI.eventlog, true))
            {
                // The en-US culture fixes the '/' date separator, which the format string would
                // otherwise take from the current culture.
                sw.WriteLine(now.ToString("yyyy/MM/dd HH:mm:ss", new System.Globalization.CultureInfo("en-US")) + " - " + s);
            }
        }
    }
}
