/*
 * Bundles lists of access logs, daily in/out records, sites and employees with a count; each list
 * stays null until assigned.
 */
using System.Collections.Generic;

namespace iServerExpress.Models
{
    public class iServerExpressModel
    {
        public List<AccessLog> accessLogList { get; set; }
        public List<DailyInOut> dailyInOutList { get; set; }

        public int count { get; set; }

        public List<CranberryStruct> cranberrySiteList { get; set; }

        public List<EmployeeInfo> employeeList { get; set; }

    }
}
