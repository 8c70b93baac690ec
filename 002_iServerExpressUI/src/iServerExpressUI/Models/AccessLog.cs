using System;
using System.Web;

namespace iServerExpressUI
{
    /// <summary>
    /// One access record. EmployeeID and TerminalID may be blank, and TerminalSN, JobCode and
    /// SmartCardSN may be null, so check them before use.
    /// </summary>
    public class AccessLog
    {
        public int         ID;          //Primary key - Integer
        public string      EmployeeID;  //Employee ID (can be blank)
        public DateTime    LogTime;     //DateTime 
        public string      TerminalID;  //Terminal ID (can be BLANK), for display only.
        public int?        TerminalSN; //Terminal Serial Number (can be NULL), for retrieve info only.
        public int?        JobCode;     //For IDMS use only
        public int         dwStatus; //For New 8.5 (1000/8.5),it's reason code of access.  For Old 8.5 (7000/8.3),it is reference code
        public long?       SmartCardSN; //Smart card Sn (can be NULL (A)/or not (B)), when scan smart card, this attribute has the value (A)

        // -- New 7000 / 8.5
        public string      ByWhat;      //What mode of data verification (7000 only)      
    }
}
