/*
 * Plain record of one access log entry, filled by JSON deserialization of the service's access log
 * lists; nullable fields accept null values.
 */
using System;
using System.Data.SqlClient;
using System.ServiceProcess;

namespace iServerExpress
{
    public class AccessLog
    {
        public int ID;
        public String EmployeeID; 
        public DateTime LogTime;
        public String TerminalID;
        public int? TerminalSN;
        public int? JobCode;
        public int dwStatus;
        public long? SmartCardSN;
        public string ByWhat;
    }
}
