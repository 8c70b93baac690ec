using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace iServerExpress
{
    /// <summary>
    /// The text lines of a report: one line a record, its fields in the order its class declares them,
    /// comma-separated; with employees, each log line carries the employee's names and department.
    /// The service's scheduled text files and the setting program's manual export write the same lines.
    /// </summary>
    internal static class TextReport
    {
        private static readonly string[] employeeFields = { "LastName", "FirstName", "OtherName", "Department" };

        public static List<string> ToLines(IEnumerable records, IEnumerable employees)
        {
            List<string> lines = new List<string>();
            if (records == null)
                return lines;

            foreach (object record in records)
            {
                Type type = record.GetType();
                IEnumerable<object> values = type.GetFields().Select(f => f.GetValue(record))
                    .Concat(type.GetProperties().Select(p => p.GetValue(record, null)));

                if (employees != null)
                {
                    object employeeID = type.GetField("EmployeeID").GetValue(record);
                    object employee = employees.Cast<object>()
                        .FirstOrDefault(e => Equals(e.GetType().GetField("EmployeeID").GetValue(e), employeeID));
                    values = values.Concat(employeeFields.Select(name => employee == null ? null : employee.GetType().GetField(name).GetValue(employee)));
                }

                lines.Add(String.Join(",", values.Select(ToText)));
            }
            return lines;
        }

        private static string ToText(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
