/*
 * Holds settings as public fields with no defaults or validation. Of these, the request methods in
 * iServerExpressServices read only ProxyURL, which they parse into a WebProxy for the outgoing
 * request when it is not null or empty.
 */
using System;

namespace iServerExpress
{
    public class InitClass
    {
        public String UserName;
        public String Password;
        public byte[] id;
        public String Schedule;
        public String Time, Time2, Time3, Time4, Time5, Time6, Time7, Time8;
        public DayOfWeek Weekname;
        public String Location;
        public String FilePath;
        public String NetworkPath;
        public String NetworkDomain;
        public String NetworkLoginID;
        public String NetworkPassword;
        public bool FixName;
        public String FileName;
        public String ReportType;
        public bool SaveAsText;
        public bool SaveAsSQL;
        public String MapDriveOrLogonAsService;
        public String DBServerName;
        public String DBLoginID;
        public String DBPassword;
        public String DBName;
        public String iGuardPayrollOriServer;
        public String DateFormat;
        /// <summary>
        /// Null or empty means no explicit proxy; any other value must parse as an absolute Uri, or
        /// the Uri constructor throws.
        /// </summary>
        public String ProxyURL;
    }
}
