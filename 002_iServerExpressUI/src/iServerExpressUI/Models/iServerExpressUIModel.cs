/*
 * Bundles the lists a view may need into one object. Each list stays null until assigned, and
 * count is set separately rather than derived from any list.
 */
using System.Collections.Generic;
using System.Web;

namespace iServerExpressUI.Models
{
    public class iServerExpressUIModel
    {
        public List<AccessLog> accessLogList { get; set; }
        public List<DailyInOut> dailyInOutList { get; set; }

        public int count { get; set; }

        public List<CranberryStruct> cranberrySiteList { get; set; }

        public List<EmployeeInfo> employeeList { get; set; }

    }
}
