using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Workforce.LorlaTor.Services.PayrollInterfaces.Xero
{
    /// <summary>
    /// Xero's payroll service as WorkforceManagement's Xero screens use it: its employees (added or updated), its pay
    /// items, and a timesheet posted a week and employee. The service's address is the XeroPayrollUrl setting of
    /// the program's .config (on this machine the stand-in stubs/XeroPayroll).
    /// </summary>
    public class XeroPayrollClient
    {
        private readonly JavaScriptSerializer m_json = new JavaScriptSerializer();

        public string BaseUrl
        {
            get { return (ConfigurationManager.AppSettings["XeroPayrollUrl"] ?? "http://127.0.0.1:8790/").TrimEnd('/') + "/"; }
        }

        /// <summary>Xero's employees: id, first and last name.</summary>
        public IList<string[]> RetrieveEmployees()
        {
            return List("employees", "Employees").Select(o => new[] { Convert.ToString(o["EmployeeID"]), Convert.ToString(o["FirstName"]), Convert.ToString(o["LastName"]) }).ToList();
        }

        /// <summary>Xero's pay items: code and name.</summary>
        public IList<string[]> RetrievePayItems()
        {
            return List("payitems", "PayItems").Select(o => new[] { Convert.ToString(o["Code"]), Convert.ToString(o["Name"]) }).ToList();
        }

        /// <summary>Posts the employee's timesheet of the week; the service's refusal, or null.</summary>
        public string PostTimesheet(string employeeId, DateTime periodEnd, IEnumerable<PayrollLine> lines)
        {
            Dictionary<string, object> answer;
            return Post("timesheets", new Dictionary<string, object>
            {
                { "EmployeeID", employeeId },
                { "PeriodEndDate", periodEnd.ToString("yyyy-MM-dd") },
                { "Lines", lines.Select(o => new Dictionary<string, object> { { "PayItemCode", o.ItemCode }, { "Date", o.Date.ToString("yyyy-MM-dd") }, { "Units", o.Units } }).ToList() }
            }, out answer);
        }

        /// <summary>
        /// Adds an employee to Xero (employeeId null) or updates the one given; the service's
        /// refusal, or null with the employee's Xero id.
        /// </summary>
        public string PostEmployee(string employeeId, string firstName, string lastName, DateTime startDate, DateTime? terminationDate, out string id)
        {
            Dictionary<string, object> employee = new Dictionary<string, object> { { "FirstName", firstName }, { "LastName", lastName } };
            if (employeeId != null) employee["EmployeeID"] = employeeId;
            if (startDate != DateTime.MinValue) employee["StartDate"] = startDate.ToString("yyyy-MM-dd");
            if (terminationDate.HasValue) employee["TerminationDate"] = terminationDate.Value.ToString("yyyy-MM-dd");
            Dictionary<string, object> answer;
            string error = Post("employees", employee, out answer);
            id = error == null ? Convert.ToString(answer["EmployeeID"]) : null;
            return error;
        }

        private string Post(string route, Dictionary<string, object> data, out Dictionary<string, object> answer)
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    answer = m_json.Deserialize<Dictionary<string, object>>(client.UploadString(BaseUrl + route, m_json.Serialize(data)));
                }
                return null;
            }
            catch (WebException e) when (e.Response != null)
            {
                answer = null;
                using (StreamReader reader = new StreamReader(e.Response.GetResponseStream()))
                    return Convert.ToString(m_json.Deserialize<Dictionary<string, object>>(reader.ReadToEnd())["Message"]);
            }
        }

        private IEnumerable<Dictionary<string, object>> List(string route, string name)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                return ((ArrayList)m_json.Deserialize<Dictionary<string, object>>(client.DownloadString(BaseUrl + route))[name]).Cast<Dictionary<string, object>>();
        }
    }
}
