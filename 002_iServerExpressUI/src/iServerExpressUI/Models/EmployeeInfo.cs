/*
 * Holds one employee's identifiers and name parts as public fields, with no validation or
 * defaults; any may be null.
 */
using System.Web;

namespace iServerExpressUI
{
    public class EmployeeInfo
    {        
        public string EmployeeID;          
        public string InternalID;    //EmployeeID for display
        public string LastName;      //EmployeeName
        public string FirstName;
        public string OtherName;
        public string Department;
    }
}
