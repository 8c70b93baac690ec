/*
 * Data shapes for the remote service: CranberryStruct receives one site from the GetSiteList
 * reply, and CranberryRequestStruct is the object JavaScriptSerializer turns into the JSON request
 * body. Public property names become the JSON keys, so renaming one changes what the service
 * receives. Properties left unset serialize as null.
 */
using System;

namespace iServerExpress
{
    /// <summary>
    /// Each item of the site-list reply becomes one of these in
    /// iServerExpressModel.cranberrySiteList.
    /// </summary>
    public class CranberryStruct
    {
        private string _siteName;
        private string _catalog;
        public string SiteName
        {
            get
            {
                return _siteName;
            }
            set
            {
                _siteName = value;
            }
        }
        public string Catalog
        {
            get
            {
                return _catalog;
            }
            set
            {
                _catalog = value;
            }
        }
    }

    /// <summary>
    /// Report calls set Command, Schema, dtFrom, dtTo and Timezone, plus ID for
    /// UpdateCurrentRecordID; the site-list call sets only ID and Command. The service methods do
    /// not set ReportType, EmployeeID or TerminalID.
    /// </summary>
    public class CranberryRequestStruct
    {
        private string _ID;
        private string _command;
        private string _schema;
        private DateTime? _dtfrom;
        private DateTime? _dtto;
        private string _timezone;
        private string _reportType;
        private string _employeeID;
        private string _terminalID ;
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public string Command{
            get { 
                return _command;
            }
            set{
                _command= value;
            }
        }
        public string Schema
        {
            get
            {
                return _schema;
            }
            set
            {
                _schema = value;
            }
        }
        /// <summary>
        /// Nullable so that the site-list request can leave the range out; JavaScriptSerializer
        /// writes a set value in its \/Date(milliseconds)\/ form.
        /// </summary>
        public DateTime? dtFrom
        {
            get
            {
                return _dtfrom;
            }
            set
            {
                _dtfrom = value;
            }
        }
        public DateTime? dtTo
        {
            get
            {
                return _dtto;
            }
            set
            {
                _dtto = value;
            }
        }
        /// <summary>
        /// Carries the sender's standard UTC offset, such as "+08:00" or "-05:00", or "#00:00" when
        /// the offset is zero.
        /// </summary>
        public string Timezone
        {
            get
            {
                return _timezone;
            }
            set
            {
                _timezone = value;
            }
        }
        public string ReportType
        {
            get
            {
                return _reportType;
            }
            set
            {
                _reportType = value;
            }
        }

        public string EmployeeID
        {
            get
            {
                return _employeeID;
            }
            set
            {
                _employeeID = value;
            }
        }
        public string TerminalID
        {
            get
            {
                return _terminalID;
            }
            set
            {
                _terminalID = value;
            }
        }
    }
}
