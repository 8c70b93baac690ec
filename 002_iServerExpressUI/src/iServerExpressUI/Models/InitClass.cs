using System;
using System.Web;

namespace iServerExpressUI
{
    /// <summary>
    /// Settings holder with public fields and no initializers. Strings start null and bools start
    /// false.
    /// </summary>
    public class InitClass
    {
        public string     UserName;     //User name
        public string     Password;      //Password
        public byte[]                id;          //Cranberry
        public string                Schedule;    //Daily sched
        public string                Time;        //Time schedule1
        public string                Time2;       //Time schedule2
        public string                Time3;       //Time schedule3
        public string                Time4;       //Time schedule4
        public string                Time5;       //Time schedule5
        public string                Time6;       //Time schedule6
        public string                Time7;       //Time schedule7
        public string                Time8;       //Time schedule8
        /// <summary>
        /// If this is never set, it holds DayOfWeek.Sunday, the enum's zero value.
        /// </summary>
        public DayOfWeek Weekname;   //Weekly day
        public string                Location;    //Location
        public string                FilePath;    //File path
        public string                NetworkPath; //Network path
        public string      NetworkDomain;      //新增 7/19
        public string      NetworkLoginID;  //For Remote Acccess
        public string      NetworkPassword; //For Remote Access

        public bool         FixName;         //Fixname or not
        public string       FileName;        //File name if yes
        public string       ReportType;      //Access Mode?   與 ReportType.cs 相關



        /// <summary>
        /// SaveAsText and SaveAsSQL are separate flags. Both, one or neither may be true.
        /// </summary>
        public bool         SaveAsText;      //Text file?
        public bool         SaveAsSQL;       //SQL file?

        public string       MapDriveOrLogonAsService;
        public string       DBServerName;    //DB server name
        public string       DBLoginID;       //DB login User
        public string       DBPassword;      //DB login password
        public string       DBName;          //DB Name

        public string     iGuardPayrollOriServer; //Key6000 暫不用

        public string       DateFormat;      //Date format

        public string      ProxyURL;         //新增 7/19

    }
}
