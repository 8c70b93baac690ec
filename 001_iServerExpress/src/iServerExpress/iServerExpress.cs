/*
 * A Windows service that reads its settings from an XML file next to the assembly when it starts.
 * It then checks once a second whether the next scheduled moment has arrived. When it has, it
 * exports the span from the previous scheduled moment to that one. The schedule becomes concrete
 * times within a month either side of a moment, and the next and previous runs are picked from
 * those times. A run finds the site's catalog through the service layer, then writes a text file
 * through TextReport, inserts new access logs into SQL Server, or both. Each step and each failure
 * is appended to event.log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Timers;
using System.Xml.Serialization;
using iServerExpress.BLL;
using iServerExpress.Models;

namespace iServerExpress
{
    public class iServerExpress : ServiceBase
    {
        #region Data Member

        /// <summary>
        /// The settings file and event.log are both resolved against this folder, so they sit
        /// beside the executable whatever the working directory is.
        /// </summary>
        public static string currentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string eventLog = "event.log";

        private string iniFile = "iServerExpress.xml";
        private string ACCESSLOGTABLE = "iGuardPayrollAccessLog";

        private iServerExpressServices services = new iServerExpressServices();
        internal InitClass initClass;
        private Timer timer;
        /// <summary>
        /// Set once in OnStart, then read and moved forward only in timer_Elapsed.
        /// </summary>
        private DateTime nextRun;

        #endregion

        public iServerExpress()
        {
            ServiceName = "iServerExpress";
        }

        #region Service Events

        protected override void OnStart(string[] args)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(InitClass));
            using (StreamReader sr = new StreamReader(Path.Combine(currentDir, iniFile)))
            {
                initClass = (InitClass)serializer.Deserialize(sr);
            }

            // Computed from now, so scheduled times that passed while the service was stopped are
            // not run afterwards.
            nextRun = NextRun(DateTime.Now);
            WriteEvent("Service started. Schedule: " + initClass.Schedule + ", next run at " + nextRun.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

            // A one-second poll means a run starts at most about a second after its scheduled
            // time.
            timer = new Timer(1000);
            timer.Elapsed += timer_Elapsed;
            timer.Start();
        }

        protected override void OnStop()
        {
            timer.Dispose();
            WriteEvent("Service stopped.");
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DateTime scheduled = nextRun;
            if (DateTime.Now < scheduled)
                return;

            // nextRun moves forward before the export starts, so ticks that fire during a long run
            // see the later time and skip. The range ends at the scheduled time, not at now.
            // Example with Daily at 08:00 and a tick at 08:00:00.4: nextRun becomes tomorrow
            // 08:00, and the range is yesterday 08:00 to today 08:00.
            nextRun = NextRun(scheduled);
            Run(PreviousRun(scheduled), scheduled);
        }

        #endregion

        #region Schedule

        // The scheduled times within a month before and after the given moment.
        private IEnumerable<DateTime> ScheduledTimes(DateTime moment)
        {
            // The window runs from 31 days before to 31 days after, 63 days in all, which always
            // holds the neighbouring weekly or monthly time. Weekly and Monthly times fall at
            // midnight. An unknown Schedule value yields nothing.
            for (DateTime day = moment.Date.AddDays(-31); day <= moment.Date.AddDays(31); day = day.AddDays(1))
            {
                switch (initClass.Schedule)
                {
                    case "Daily":
                        // TimeSpan.Parse throws on a value it cannot read, and here that happens
                        // inside OnStart.
                        yield return day.Add(TimeSpan.Parse(initClass.Time));
                        break;
                    case "Weekly":
                        if (day.DayOfWeek == initClass.Weekname)
                            yield return day;
                        break;
                    case "Monthly":
                        if (day.Day == 1)
                            yield return day;
                        break;
                    case "Multiple":
                        // Up to eight times a day; empty entries are skipped.
                        foreach (string time in new[] { initClass.Time, initClass.Time2, initClass.Time3, initClass.Time4, initClass.Time5, initClass.Time6, initClass.Time7, initClass.Time8 })
                        {
                            if (!String.IsNullOrEmpty(time))
                                yield return day.Add(TimeSpan.Parse(time));
                        }
                        break;
                }
            }
        }

        internal DateTime NextRun(DateTime after)
        {
            // Uses a strict comparison, so passing in the moment just reached gives the one after
            // it. If the window holds no time, it returns DateTime.MaxValue and the timer never
            // fires a run.
            return ScheduledTimes(after).Where(t => t > after).DefaultIfEmpty(DateTime.MaxValue).Min();
        }

        internal DateTime PreviousRun(DateTime before)
        {
            // Example with Multiple at 08:00 and 17:00: a value of 17:00 today gives 08:00 today.
            // With no earlier time it returns DateTime.MinValue.
            return ScheduledTimes(before).Where(t => t < before).DefaultIfEmpty(DateTime.MinValue).Max();
        }

        #endregion

        #region Export

        private void Run(DateTime dtFrom, DateTime dtTo)
        {
            WriteEvent("Scheduled run for " + initClass.Location + " from " + dtFrom.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            try
            {
                iServerExpressModel siteModel = services.GetCranBerryModelByUserID(initClass.UserName, initClass);
                // First throws when Location is missing from the site list; the catch below logs
                // it.
                string schema = siteModel.cranberrySiteList.First(a => a.SiteName == initClass.Location).Catalog;

                // Text is written first, so if it throws, the SQL step is skipped for this run.
                if (initClass.SaveAsText)
                    SaveAsText(schema, dtFrom, dtTo);
                if (initClass.SaveAsSQL)
                    SaveAsSQL(schema);
            }
            catch (Exception ex)
            {
                WriteEvent("Scheduled run failed: " + ex.Message);
            }
        }

        private void SaveAsText(string schema, DateTime dtFrom, DateTime dtTo)
        {
            iServerExpressModel model = services.GetCranBerryModelBySchemaAndDateTime(schema, dtFrom, dtTo, initClass.ReportType, initClass);
            // Daily in/out records are used when present, otherwise access logs; employee fields
            // are added to each line.
            List<string> lines = TextReport.ToLines(model.dailyInOutList ?? (IEnumerable)model.accessLogList, model.employeeList);

            // A dated name, ReportType_yyyyMMdd_HHmm.txt taken from the end of the range, gives
            // each run its own file. A fixed name is overwritten on every run.
            string fileName = initClass.FixName ? initClass.FileName : initClass.ReportType + "_" + dtTo.ToString("yyyyMMdd_HHmm") + ".txt";
            string fullPath = Path.Combine(initClass.FilePath, fileName);
            File.WriteAllLines(fullPath, lines);
            WriteEvent(lines.Count + " records written to " + fullPath);

            if (!String.IsNullOrEmpty(initClass.NetworkPath))
            {
                File.Copy(fullPath, Path.Combine(initClass.NetworkPath, fileName), true);
                WriteEvent("Copied to " + initClass.NetworkPath);
            }
        }

        private void SaveAsSQL(string schema)
        {
            // This query is keyed by record ID rather than by the scheduled range; the current
            // record ID is updated after the inserts.
            iServerExpressModel model = services.GetCranBerryModelBySchemaAndDateTime(schema, DateTime.Now, DateTime.Now, "AccessLogByRCDID", initClass);
            if (model.accessLogList == null || model.accessLogList.Count == 0)
            {
                WriteEvent("No new access log.");
                return;
            }

            // The iServer layout stores date and time as separate strings, the date in the
            // configured DateFormat. The other layout stores one datetime value.
            bool iServerFormat = initClass.iGuardPayrollOriServer == "iServer";
            string queryString = iServerFormat
                ? "INSERT INTO " + ACCESSLOGTABLE + " (Rcdid, EmployeeID, LogDate, LogTime, TerminalID, InOut) VALUES (@RCDID, @EmployeeID, @LogDate, @LogTime, @TerminalID, @InOut);"
                : "INSERT INTO " + ACCESSLOGTABLE + " (RCDID, EmployeeID, LogTime, TerminalID, InOut) VALUES (@RCDID, @EmployeeID, @LogTime, @TerminalID, @InOut);";
            string dbConnectionString = String.Format("Data Source={0};User ID={1};Password={2};Initial Catalog={3};", initClass.DBServerName, initClass.DBLoginID, Cipher.Decrypt(initClass.DBPassword), initClass.DBName);

            using (SqlConnection conn = new SqlConnection(dbConnectionString))
            {
                conn.Open();
                // All inserts share one transaction. If any insert throws, disposing the
                // connection before Commit discards every row, and the current record ID is not
                // advanced.
                SqlTransaction transaction = conn.BeginTransaction();
                foreach (AccessLog log in model.accessLogList)
                {
                    DateTime logTime = log.LogTime.ToLocalTime();
                    SqlCommand insertCommand = new SqlCommand(queryString, conn, transaction);
                    insertCommand.Parameters.AddWithValue("@RCDID", log.ID);
                    insertCommand.Parameters.AddWithValue("@EmployeeID", (object)log.EmployeeID ?? DBNull.Value);
                    if (iServerFormat)
                    {
                        insertCommand.Parameters.AddWithValue("@LogDate", logTime.ToString(initClass.DateFormat, CultureInfo.InvariantCulture));
                        insertCommand.Parameters.AddWithValue("@LogTime", logTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        insertCommand.Parameters.AddWithValue("@LogTime", logTime);
                    }
                    insertCommand.Parameters.AddWithValue("@TerminalID", (object)log.TerminalID ?? DBNull.Value);
                    insertCommand.Parameters.AddWithValue("@InOut", log.dwStatus);
                    insertCommand.ExecuteNonQuery();
                }
                transaction.Commit();
            }

            // The ID of the last list element is saved, so the order of the list decides where the
            // next run resumes.
            string lastRecordID = model.accessLogList.Last().ID.ToString();
            services.GetCranBerryModelBySchemaAndDateTime(schema, DateTime.Now, DateTime.Now, "UpdateCurrentRecordID", initClass, lastRecordID);
            WriteEvent(model.accessLogList.Count + " access logs saved to " + initClass.DBName + ", current record ID " + lastRecordID);
        }

        #endregion

        /// <summary>
        /// Opens the log in append mode on every call and stamps each line using en-US formatting.
        /// </summary>
        private void WriteEvent(string s)
        {
            DateTime dt = DateTime.Now;
            using (StreamWriter sw = new StreamWriter(currentDir + "\\" + eventLog, true))
            {
                sw.WriteLine(dt.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US")) + " - " + s);
            }
        }
    }
}
