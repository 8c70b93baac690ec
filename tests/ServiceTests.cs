/*
 * Drives the background service in-process. RunUntilLogged writes a settings XML, points the
 * static currentDir at a fresh folder and calls the protected OnStart and OnStop through
 * reflection. Between those calls it polls event.log for a marker. InFiveSeconds sets a daily run
 * five seconds ahead so that the run falls within the 30-second wait. The data-layer test swaps
 * the private url field to capture the request on its own listener or to hit a closed port. The
 * schedule test calls NextRun and PreviousRun on fixed times.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using iServerExpress;
using iServerExpress.BLL;
using Xunit;
using Service = iServerExpress.iServerExpress;

namespace Tests
{
    public class ServiceTests
    {
        // Starts the service on a settings file, as mono-service does, and stops it once the event log holds the given text.
        private static void RunUntilLogged(string dir, string settings, string logged)
        {
            Cranberry.Start();
            // Weekname and FixName are always appended after the caller's elements.
            File.WriteAllText(Path.Combine(dir, "iServerExpress.xml"), "<InitClass>" + settings + "<Weekname>Sunday</Weekname><FixName>false</FixName></InitClass>");
            // currentDir is static and shared by all tests, so it is set before the constructor
            // for this run's folder.
            Service.currentDir = dir;
            Service service = new Service();
            // OnStart is protected in ServiceBase, so reflection calls it the way a service host
            // would, with an empty argument array.
            typeof(ServiceBase).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] });
            // SpinUntil returns false after 30 seconds instead of throwing. The service is then
            // stopped anyway, and the assert shows the whole log as its message.
            bool done = SpinWait.SpinUntil(() => ReadLog(dir).Contains(logged), TimeSpan.FromSeconds(30));
            typeof(ServiceBase).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
            Assert.True(done, ReadLog(dir));
        }

        // Reads the event log without keeping the service from writing it (Mono shares files as Windows does).
        private static string ReadLog(string dir)
        {
            using (FileStream stream = new FileStream(dir + "\\event.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private static string InFiveSeconds(out DateTime runAt)
        {
            // Only HH:mm:ss of runAt goes into the settings. For example, at 14:03:58 the Time is
            // 14:04:03, and the report file name later takes 1404 from the same runAt.
            runAt = DateTime.Now.AddSeconds(5);
            return "<UserName>admin</UserName><Location>Head Office</Location><Schedule>Daily</Schedule><Time>" + runAt.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "</Time>";
        }

        [Fact]
        public void ScheduledRun_WritesTheReportOfThePeriodSinceThePreviousRun()
        {
            DateTime runAt;
            string settings = InFiveSeconds(out runAt);
            string dir = SettingProgram.NewFolder();
            RunUntilLogged(dir, settings + "<SaveAsText>true</SaveAsText><SaveAsSQL>false</SaveAsSQL><ReportType>AccessLogWithEmployee</ReportType><FilePath>" + dir + "</FilePath>", "records written");

            // The name is the report type, then runAt's date and its hour and minute, so it
            // matches only if the run started in the minute that runAt predicts.
            string file = Path.Combine(dir, "AccessLogWithEmployee_" + runAt.ToString("yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".txt");
            string logTime = Cranberry.Started.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Exactly one line is expected: log 5. It is the only log in the period since the
            // previous daily run. The empty fields and the 0 status come from the log's unset
            // members.
            Assert.Equal(new[] { "5,E001," + logTime + ",Door1,,,0,,,Chan,Peter,,Sales" }, File.ReadAllLines(file));
            Assert.Contains("1 records written to " + file, ReadLog(dir));
        }

        [Fact]
        public void ScheduledRun_ToSqlServer_LogsAFailedConnection()
        {
            DateTime runAt;
            string settings = InFiveSeconds(out runAt);
            // The password is encrypted with Cipher, as the setting program stores it. Names under
            // .invalid never resolve, so the connection fails and the run logs "Scheduled run
            // failed".
            RunUntilLogged(SettingProgram.NewFolder(), settings + "<SaveAsText>false</SaveAsText><SaveAsSQL>true</SaveAsSQL><DBServerName>no-such-server.invalid</DBServerName><DBLoginID>sa</DBLoginID>" +
                "<DBPassword>" + Cipher.Encrypt("pass") + "</DBPassword><DBName>iGuard</DBName><iGuardPayrollOriServer>iGuardPayroll</iGuardPayrollOriServer>", "Scheduled run failed");
        }

        private static iServerExpressServices DataLayer(string url)
        {
            iServerExpressServices services = new iServerExpressServices();
            // url is a private instance field, set through reflection so the data layer talks to
            // the given address.
            typeof(iServerExpressServices).GetField("url", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(services, url);
            return services;
        }

        // The request that the data layer sends for a report, taken on a port of the test's own and answered with no logs.
        private static string ReportRequest()
        {
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:18091/");
                listener.Start();
                // The call runs on another task because GetContext blocks this thread until the
                // request arrives.
                Task report = Task.Run(() => DataLayer("http://localhost:18091/").GetCranBerryModelBySchemaAndDateTime("hq", DateTime.Today, DateTime.Now, "AccessLog", new InitClass()));
                HttpListenerContext context = listener.GetContext();
                string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                // An empty JSON array ends the call with no logs. Wait then rethrows any failure
                // of the report as an AggregateException.
                context.Response.Close(Encoding.UTF8.GetBytes("[]"), true);
                report.Wait();
                return request;
            }
        }

        [Fact]
        public void DataLayer_SendsTheLocalOffset_FreesTheRecordIDCalls_AndFailsWithoutTheServer()
        {
            Service.currentDir = SettingProgram.NewFolder();
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT+5"); // five hours west of UTC all year
            // ClearCachedData drops the cached local zone, so TimeZoneInfo.Local is read again
            // under the new TZ.
            TimeZoneInfo.ClearCachedData();
            try
            {
                Assert.Contains("\"Timezone\":\"-05:00\"", ReportRequest());
            }
            finally
            {
                // This is restored in finally, even if the assert fails, so later tests keep the
                // original zone. A null value removes the variable again.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }

            Cranberry.Start();
            iServerExpressServices services = new iServerExpressServices();
            // The three record-ID calls run on their own thread, so a call that never returns ends
            // in a failed Join after 30 seconds instead of a hung test.
            Thread updates = new Thread(() =>
            {
                for (int i = 0; i < 3; i++)
                    services.GetCranBerryModelBySchemaAndDateTime("hq", DateTime.Now, DateTime.Now, "UpdateCurrentRecordID", new InitClass(), "0");
            });
            updates.Start();
            Assert.True(updates.Join(TimeSpan.FromSeconds(30)), "a record-ID call waits for a connection");

            // Nothing listens on port 1, so the connection is refused and the call surfaces a
            // WebException.
            Assert.Throws<WebException>(() => DataLayer("http://localhost:1/").GetCranBerryModelBySchemaAndDateTime("hq", DateTime.Today, DateTime.Now, "AccessLog", new InitClass()));
        }

        [Fact]
        public void Schedule_NextAndPreviousRunOfEachKind()
        {
            Service service = new Service();
            DateTime wednesday = new DateTime(2026, 12, 9, 10, 0, 0);

            service.initClass = new InitClass { Schedule = "Daily", Time = "08:30:00" };
            // At 10:00 the 08:30 slot has passed, so the next run is tomorrow at 08:30 and the
            // previous run is today at 08:30.
            Assert.Equal(new DateTime(2026, 12, 10, 8, 30, 0), service.NextRun(wednesday));
            Assert.Equal(new DateTime(2026, 12, 9, 8, 30, 0), service.PreviousRun(wednesday));

            service.initClass = new InitClass { Schedule = "Weekly", Weekname = DayOfWeek.Monday };
            // Weekly without a Time runs at midnight, on the Monday after the Wednesday and on the
            // Monday before it.
            Assert.Equal(new DateTime(2026, 12, 14), service.NextRun(wednesday));
            Assert.Equal(new DateTime(2026, 12, 7), service.PreviousRun(wednesday));

            service.initClass = new InitClass { Schedule = "Monthly" };
            // Monthly runs at midnight on the first of the month: the next month for NextRun and
            // the current month for PreviousRun.
            Assert.Equal(new DateTime(2027, 1, 1), service.NextRun(wednesday));
            Assert.Equal(new DateTime(2026, 12, 1), service.PreviousRun(wednesday));

            service.initClass = new InitClass { Schedule = "Multiple", Time = "09:00:00", Time2 = "", Time3 = "12:00:00", Time8 = "18:00:00" };
            // The empty Time2 and the unset slots are skipped. At 10:00 the run after is 12:00 and
            // the run before is 09:00. At 19:00 every slot has passed, so the next run is 09:00
            // the next day.
            Assert.Equal(new DateTime(2026, 12, 9, 12, 0, 0), service.NextRun(wednesday));
            Assert.Equal(new DateTime(2026, 12, 9, 9, 0, 0), service.PreviousRun(wednesday));
            Assert.Equal(new DateTime(2026, 12, 10, 9, 0, 0), service.NextRun(wednesday.AddHours(9)));

            service.initClass = new InitClass();
            // With no schedule, NextRun gives DateTime.MaxValue, which never arrives.
            Assert.Equal(DateTime.MaxValue, service.NextRun(wednesday));
        }
    }
}
