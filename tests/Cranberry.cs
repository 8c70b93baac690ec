using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Script.Serialization;
using iServerExpressStubs;

namespace Tests
{
    /// <summary>
    /// The Cranberry stand-in on the port of the tests' config, with the tests' data:
    /// two days in January 2020 at the head office, and two logs relative to the time the tests start.
    /// </summary>
    public static class Cranberry
    {
        /// <summary>
        /// This is set when the class is first used. Logs 5 and 6 are placed relative to it, and
        /// ServiceTests rebuilds log 5's time from it with the same format string, so the two texts
        /// match.
        /// </summary>
        public static readonly DateTime Started = DateTime.Now;
        private static CranberryService service;

        public static void Start()
        {
            // A second call keeps the running service, so the data file and port stay those of the
            // first call.
            if (service != null)
                return;

            Schema hq = new Schema();
            hq.Employees.Add(new Employee { EmployeeID = "E001", InternalID = "001", LastName = "Chan", FirstName = "Peter", Department = "Sales" });
            hq.Employees.Add(new Employee { EmployeeID = "E002", InternalID = "002", LastName = "Wong", FirstName = "Mary", Department = "Accounts" });
            hq.AccessLogs.Add(NewLog(1, "E001", "2020-01-06 08:55:10", "Door1"));
            hq.AccessLogs.Add(NewLog(2, "E002", "2020-01-06 09:02:41", "Door1"));
            hq.AccessLogs.Add(NewLog(3, "E001", "2020-01-06 18:05:00", "Door2"));
            hq.AccessLogs.Add(NewLog(4, "E002", "2020-01-07 08:40:00", "Door1"));
            // Log 5 is an hour before the start, so a daily run scheduled a few seconds later
            // covers it. Log 6 is three days back and falls outside that period, as do the fixed
            // logs 1 to 4.
            hq.AccessLogs.Add(NewLog(5, "E001", Started.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "Door1"));
            hq.AccessLogs.Add(NewLog(6, "E002", Started.AddDays(-3).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "Door1"));

            CranberryData data = new CranberryData();
            data.Sites["admin"] = new List<Site> { new Site { SiteName = "Head Office", Catalog = "hq" }, new Site { SiteName = "Warehouse", Catalog = "wh" } };
            data.Schemas["hq"] = hq;

            string file = Path.Combine(SettingProgram.NewFolder(), "cranberry-data.json");
            // The data goes through a file because the service's constructor takes only a path.
            File.WriteAllText(file, new JavaScriptSerializer().Serialize(data));
            service = new CranberryService(file, 18090);
        }

        private static Log NewLog(int id, string employeeID, string logTime, string terminalID)
        {
            return new Log { ID = id, EmployeeID = employeeID, LogTime = logTime, TerminalID = terminalID };
        }
    }
}
