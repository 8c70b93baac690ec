/*
 * Groups report kinds as string constants, each equal to its own name, for comparing with string
 * settings such as InitClass.ReportType.
 */
using System.Web;

namespace iServerExpressUI
{
    public class ReportType
    {
        public const string AccessLogByRCDID = "AccessLogByRCDID";
        public const string AccessLog = "AccessLog";
        public const string DailyInOut = "DailyInOut";
        public const string AccessLogWithEmployee = "AccessLogWithEmployee";
        public const string Employee = "Employee";
    }
}
