// Stands in for Xero's payroll service, which can't be had here: an HTTP server on this machine
// with its own data (a JSON file of employees, pay items and the timesheets posted to it), serving
// only what WorkforceManagement's Xero Payroll Import, Export and Link Employees call:
//   GET  /employees   {"Employees":[{"EmployeeID","FirstName","LastName"}]}
//   GET  /payitems    {"PayItems":[{"Code","Name"}]}
//   POST /employees   {"EmployeeID"?, "FirstName", "LastName", "StartDate"?, "TerminationDate"?}: adds the
//                     employee (a new EmployeeID) or updates the one named; {"EmployeeID"}, or 400
//                     with {"Message"} for an unknown EmployeeID or no last name.
//   POST /timesheets  {"EmployeeID","PeriodEndDate","Lines":[{"PayItemCode","Date","Units"}]}: 200, or
//                     400 with {"Message"} for an unknown employee or pay item code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace XeroPayroll
{
    /// <summary>
    /// Each request is answered on one background thread under a lock. The data file is read
    /// afresh, the route is matched on method and on lower-cased path without a trailing slash, and
    /// a successful post writes all the data back, so edits made to the file between requests are
    /// seen. A missing file or list starts empty, and an unknown route gives 404.
    /// </summary>
    public class XeroPayrollServer : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_dataFile;
        private readonly JavaScriptSerializer m_json = new JavaScriptSerializer();
        private readonly object m_lock = new object();

        /// <summary>Serves the data file's data at the prefix (e.g. http://127.0.0.1:8790/).</summary>
        public XeroPayrollServer(string prefix, string dataFile)
        {
            m_dataFile = dataFile;
            m_listener.Prefixes.Add(prefix);
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            string port = "8790", data = "xero-payroll.json";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = args[i + 1];
                if (args[i] == "--data") data = args[i + 1];
            }
            using (new XeroPayrollServer("http://127.0.0.1:" + port + "/", data))
            {
                Console.WriteLine("Xero payroll stand-in on port " + port + ", data " + data);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private Dictionary<string, object> Load()
        {
            Dictionary<string, object> data = File.Exists(m_dataFile) ? m_json.Deserialize<Dictionary<string, object>>(File.ReadAllText(m_dataFile)) : new Dictionary<string, object>();
            foreach (string list in new[] { "Employees", "PayItems", "Timesheets" })
                if (!data.ContainsKey(list)) data[list] = new ArrayList();
            return data;
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                int status = 200;
                object answer;
                lock (m_lock)
                {
                    Dictionary<string, object> data = Load();
                    // No authorization header is looked at, whereas Xero's API refuses calls
                    // without an OAuth access token.
                    string route = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                    if (route == "GET /employees")
                        answer = new Dictionary<string, object> { { "Employees", data["Employees"] } };
                    else if (route == "GET /payitems")
                        answer = new Dictionary<string, object> { { "PayItems", data["PayItems"] } };
                    else if (route == "POST /employees")
                    {
                        Dictionary<string, object> employee = m_json.Deserialize<Dictionary<string, object>>(new StreamReader(context.Request.InputStream).ReadToEnd());
                        ArrayList employees = (ArrayList)data["Employees"];
                        object id;
                        Dictionary<string, object> existing = employee.TryGetValue("EmployeeID", out id) ? employees.Cast<Dictionary<string, object>>().FirstOrDefault(o => Equals(o["EmployeeID"], id)) : null;
                        string error = id != null && existing == null ? "Unknown employee " + id : string.IsNullOrEmpty(Convert.ToString(employee.ContainsKey("LastName") ? employee["LastName"] : null)) ? "The employee has no last name." : null;
                        if (error == null)
                        {
                            if (existing == null)
                            {
                                employee["EmployeeID"] = id = Guid.NewGuid().ToString();
                                employees.Add(employee);
                            }
                            else
                                foreach (var field in employee) existing[field.Key] = field.Value;
                            File.WriteAllText(m_dataFile, m_json.Serialize(data));
                        }
                        status = error == null ? 200 : 400;
                        answer = error == null ? new Dictionary<string, object> { { "EmployeeID", id } } : new Dictionary<string, object> { { "Message", error } };
                    }
                    else if (route == "POST /timesheets")
                    {
                        Dictionary<string, object> timesheet = m_json.Deserialize<Dictionary<string, object>>(new StreamReader(context.Request.InputStream).ReadToEnd());
                        string error = Check(data, timesheet);
                        if (error == null)
                        {
                            ((ArrayList)data["Timesheets"]).Add(timesheet);
                            File.WriteAllText(m_dataFile, m_json.Serialize(data));
                        }
                        status = error == null ? 200 : 400;
                        answer = new Dictionary<string, object> { { "Message", error ?? "OK" } };
                    }
                    else
                    {
                        status = 404;
                        answer = new Dictionary<string, object> { { "Message", "No route " + route } };
                    }
                }
                byte[] body = Encoding.UTF8.GetBytes(m_json.Serialize(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Check(Dictionary<string, object> data, Dictionary<string, object> timesheet)
        {
            object employee;
            if (!timesheet.TryGetValue("EmployeeID", out employee) || !((ArrayList)data["Employees"]).Cast<Dictionary<string, object>>().Any(o => Equals(o["EmployeeID"], employee)))
                return "Unknown employee " + employee;
            IEnumerable<string> codes = ((ArrayList)data["PayItems"]).Cast<Dictionary<string, object>>().Select(o => Convert.ToString(o["Code"]));
            foreach (Dictionary<string, object> line in ((ArrayList)timesheet["Lines"]).Cast<Dictionary<string, object>>())
                if (!codes.Contains(Convert.ToString(line["PayItemCode"])))
                    return "Unknown pay item " + line["PayItemCode"];
            return null;
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
