// Stand-in for the Cranberry web service (.../Cranberry/CranberryRequest), which can't be reached here.
// It answers the JSON POSTs of the setting program and the service from a data file:
//   mono iServerExpressStubs.exe DATAFILE [PORT]    (listens on http://localhost:PORT/, 8090 by default)
// The data file (JSON) holds the sites of each user ID and, per schema, the access logs, the employees
// and the current record ID; a log time without a date is a time of today.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace iServerExpressStubs
{
    public class CranberryData
    {
        public Dictionary<string, List<Site>> Sites = new Dictionary<string, List<Site>>();
        public Dictionary<string, Schema> Schemas = new Dictionary<string, Schema>();
    }

    public class Site
    {
        public string SiteName;
        public string Catalog;
    }

    public class Schema
    {
        public int CurrentRecordID;
        public List<Log> AccessLogs = new List<Log>();
        public List<Employee> Employees = new List<Employee>();
    }

    public class Log
    {
        public int ID;
        public string EmployeeID;
        public string LogTime;
        public string TerminalID;
        public int dwStatus;
    }

    public class Employee
    {
        public string EmployeeID;
        public string InternalID;
        public string LastName;
        public string FirstName;
        public string OtherName;
        public string Department;
    }

    public class Request
    {
        public string ID;
        public string Command;
        public string Schema;
        public DateTime? dtFrom;
        public DateTime? dtTo;
    }

    public class CranberryService : IDisposable
    {
        private readonly CranberryData data;
        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };

        public CranberryService(string dataFile, int port)
        {
            data = serializer.Deserialize<CranberryData>(File.ReadAllText(dataFile));
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public static void Main(string[] args)
        {
            using (new CranberryService(args[0], args.Length > 1 ? Int32.Parse(args[1]) : 8090))
            {
                Console.WriteLine("Cranberry stand-in listening; press Ctrl+C to stop.");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return; // closed
            }

            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            object answer;
            lock (data)
            {
                answer = Answer(serializer.Deserialize<Request>(body));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(serializer.Serialize(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Answer(Request request)
        {
            if (request.Command == "GetSiteList")
                return data.Sites.ContainsKey(request.ID) ? data.Sites[request.ID] : new List<Site>();

            Schema schema = data.Schemas[request.Schema];
            DateTime from = request.dtFrom.GetValueOrDefault().ToLocalTime();
            DateTime to = request.dtTo.GetValueOrDefault().ToLocalTime();
            IEnumerable<Log> inRange = schema.AccessLogs.Where(l => Time(l) >= from && Time(l) < to);

            switch (request.Command)
            {
                case "GetAccessLogList":
                    return inRange.Select(ToAccessLog).ToList();
                case "GetEmployeeList":
                    return schema.Employees;
                case "GetAccessLogListByRCDID":
                    return schema.AccessLogs.Where(l => l.ID > schema.CurrentRecordID).Select(ToAccessLog).ToList();
                case "UpdateCurrentRecordID":
                    schema.CurrentRecordID = Int32.Parse(request.ID);
                    return true;
                case "GetDailyInOutList":
                    return inRange.GroupBy(l => new { l.EmployeeID, Time(l).Date }).Select(day =>
                    {
                        List<Log> inOrder = day.OrderBy(Time).ToList();
                        Log first = inOrder.First();
                        Log last = inOrder.Last();
                        Employee employee = schema.Employees.FirstOrDefault(e => e.EmployeeID == day.Key.EmployeeID) ?? new Employee();
                        return new
                        {
                            ID = day.Key.EmployeeID,
                            IDDisplay = employee.InternalID,
                            Name = employee.LastName,
                            NameDisplay = employee.FirstName,
                            Date = day.Key.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            FirstIn = Time(first).ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                            TerminalIN = first.TerminalID,
                            lastOut = Time(last).ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                            TerminalOUT = last.TerminalID,
                            OtherName = employee.OtherName,
                            Dept = employee.Department
                        };
                    }).ToList();
                default:
                    throw new ArgumentException("Unknown command " + request.Command);
            }
        }

        private static DateTime Time(Log log)
        {
            return DateTime.Parse(log.LogTime, CultureInfo.InvariantCulture);
        }

        private static object ToAccessLog(Log log)
        {
            return new { log.ID, log.EmployeeID, LogTime = Time(log), log.TerminalID, log.dwStatus };
        }
    }
}
