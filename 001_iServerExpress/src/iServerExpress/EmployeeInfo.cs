/*
 * Employee record deserialized from the service's employee list in the AccessLogWithEmployee case.
 */
namespace iServerExpress
{
    public class EmployeeInfo
    {
        public string EmployeeID;
        public string InternalID;
        public string LastName;
        public string FirstName;
        public string OtherName;
        public string Department;
    }
}
